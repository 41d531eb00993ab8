/*
 * Reads delimited text line by line from a file or a byte array, splitting each line literally on
 * Separator; the constructors that take only a path default to SJis.Encoding. Enumeration,
 * ReadLine and SkipLine all share one stream position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ralvero.Common.Data
{
	public class CsvStreamReader: IDisposable, IEnumerable<IList<string>>
	{
		public CsvStreamReader(string path)
			: this(@path, SJis.Encoding)
		{}

		public CsvStreamReader(FileInfo file)
			: this(file.FullName)
		{}

		public CsvStreamReader(FileInfo file, Encoding encoding)
			: this(file.FullName, encoding)
		{}

		public string Separator = ",";

		private readonly StreamReader Stream;

		public CsvStreamReader(string path, Encoding encoding)
		{
			this.Stream = new StreamReader(@path, encoding);
		}

		public CsvStreamReader(byte[] bytes, Encoding encoding)
		{
			this.Stream = new StreamReader(new MemoryStream(bytes), encoding);
		}

		public void Dispose()
		{
			this.Stream.Dispose();
		}

		public bool EndOfStream {
			get { return this.Stream.EndOfStream; }
		}

		public IList<string> ReadLine()
		{
			// StringSplitOptions.None keeps empty fields, so "a,,b" gives three fields with an
			// empty middle one.
			return this.Stream.ReadLine().Split(new[] { this.Separator }, StringSplitOptions.None);
		}

		public void SkipLine(int count = 1)
		{
			// Stops at the end of the stream, so a count larger than the lines left just reads to
			// the end.
			for (int i = 0; i < count; i++) {
				if (this.EndOfStream) {
					break;
				}
				this.Stream.ReadLine();
			}
		}

		public IEnumerator<IList<string>> GetEnumerator()
		{
			while (!this.EndOfStream) {
				yield return this.ReadLine();
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
