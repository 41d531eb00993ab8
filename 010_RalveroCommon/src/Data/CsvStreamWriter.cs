/*
 * Writes delimited rows in SJis.Encoding and puts the newline before each row rather than after
 * it, so the file does not end with a line break. NewLineReq records whether a row already
 * precedes; in append mode it starts true so the first new row begins on a fresh line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ralvero.Common.Data
{
	public class CsvStreamWriter : IDisposable
	{
		public CsvStreamWriter(string path, bool append = false)
		{
			this.Stream = new StreamWriter(path, append, SJis.Encoding);
			this.NewLineReq = append;
		}

		public CsvStreamWriter(FileInfo file, bool append = false)
			: this(file.FullName, append)
		{}

		public string Separator = ",";

		private readonly StreamWriter Stream;

		private bool NewLineReq;


		public void Dispose()
		{
			this.Stream.Dispose();
		}

		public void WriteLine(IList<string> line)
		{
			if (this.NewLineReq) {
				this.Stream.WriteLine();
			}
			this.Stream.Write(line.JoinStr(this.Separator));
			this.NewLineReq = true;
		}

		public void WriteLine(params string[] fields)
		{
			this.WriteLine((IList<string>)fields);
		}

		public void WriteLines<T>(IList<T> lines)
			where T : IList<string>
		{
			foreach (T line in lines) {
				this.WriteLine(line);
			}
		}

		public void NextLine()
		{
			// Between rows this leaves an empty row; called before any row, it only arms the next
			// newline.
			if (this.NewLineReq) {
				this.Stream.WriteLine();
			}
			this.NewLineReq = true;
		}
	}
}
