/*
 * Builds C# source line by line, indenting four spaces per level, and generates table wrappers
 * from data-model source text. AddTableClassCode scans each comment-stripped line for Table,
 * PartialTable and Column attributes and takes the next declaration line as the class or property
 * name. For each class it emits a Table class with one Column property per column, plus a
 * TableNames class that returns the names as strings. The getters contain nameof references to the
 * model, so renaming a model member breaks compilation of the generated code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Ralvero.Common;

namespace Ralvero.Common.Data
{
	public class CsCode
	{
		private class DataModelClassInfo
		{
			public string Name { get; private set; } = "";
			public string Table { get; private set; } = "";
			public bool IsPartial { get; private set; }
			public List<DataModelColumnInfo> Columns { get; } = new List<DataModelColumnInfo>();

			public static List<DataModelClassInfo> Create(string code)
			{
				// Group 2 tells Table from PartialTable and group 4 captures the Name value; the
				// Column pattern without Name only detects the attribute, while the one with Name
				// captures it in group 3.
				var matchRegClassName = new Regex(@"\[\s*(|.*\.)(Table|PartialTable)(|Attribute)\s*\(Name\s*=\s*""([^""]*)""");
				var matchRegColumnName = new Regex(@"\[\s*(|.*\.)Column(|Attribute)\s*\(");
				var matchRegColumnAttr = new Regex(@"\[\s*(|.*\.)Column(|Attribute)\s*\(Name\s*=\s*""([^""]*)""");
				var classes = new List<DataModelClassInfo>();
				DataModelClassInfo cls = null;
				DataModelColumnInfo column = null;
				foreach (var row in DeleteComment(code.SplitCRLF())) {
					// class名発見
					if (cls != null) {
						// This runs before the row is matched for a new attribute, so the
						// attribute line itself is never read as the name. DeleteAttribute blanks
						// stacked attribute lines so they are skipped. The name is the last word
						// before "{" or ":": "public partial class Foo : Bar {" gives "Foo", and
						// Table falls back to it.
						if (cls.Name == "" && !DeleteAttribute(row).IsNullOrWhiteSpace()) {
							cls.Name = row.DeleteAfter("{").DeleteAfter(":").Split(' ').RemoveNullOrWhiteSpace().LastOrDefault("");
							if (cls.Table == "") {
								cls.Table = cls.Name;
							}
						}
					}

					var matchClass = matchRegClassName.Match(row);
					if (matchClass.Success) {
						string table = matchClass.Groups[4].Value.DeleteBefore(".").RemoveBracket("[");
						cls = new DataModelClassInfo { Table = table, };
						cls.IsPartial = matchClass.Groups[2].Value == "PartialTable";
						classes.Add(cls);
					}

					// column名取得
					if (column != null) {
						if (column.Name == "" && !DeleteAttribute(row).IsNullOrWhiteSpace()) {
							// "public string Code { get; set; }" gives "Code".
							column.Name = row.DeleteAfter("{").Split(' ').RemoveNullOrWhiteSpace().LastOrDefault("");
							if (column.Column == "") {
								column.Column = column.Name;
							}
						}
					}

					var matchColumnName = matchRegColumnName.Match(row);
					// Columns found before any table attribute are ignored. When the attribute has
					// no Name, Column is filled later from the property name.
					if (matchColumnName.Success && cls != null) {
						column = new DataModelColumnInfo();
						cls.Columns.Add(column);

						var matchColumnAttr = matchRegColumnAttr.Match(row);
						if (matchColumnAttr.Success) {
							column.Column = matchColumnAttr.Groups[3].Value.RemoveBracket("[");
						}
					}
				}
				return classes;
			}
		}

		private class DataModelColumnInfo
		{
			public string Name { get; set; } = "";
			public string Column { get; set; } = "";
		}

		private int IndentCount { get; set; }

		private string IndentString {
			get {
				// Level 2 gives 8 spaces.
				return new string(' ', this.IndentCount * 4);
			}
		}

		public void Add()
		{
			this.Rows.Add(this.IndentString ?? "");
		}

		public void Add(string row)
		{
			this.Rows.Add(this.IndentString + row);
		}

		public void AddRange(IEnumerable<string> rows)
		{
			this.Rows.AddRange(
				rows.Select(x => this.IndentString + x));
		}

		public void AddIndent(Action body)
		{
			this.IndentCount++;
			body();
			this.IndentCount--;
			// The extra level applies only to rows added inside body; the count is then passed
			// through ToOver(0).
			this.IndentCount = this.IndentCount.ToOver(0);
		}

		public void AddTableClassCode(string code)
		{
			var classes = DataModelClassInfo.Create(code);
			foreach (var cls in classes) {
				this.Add();
				// Partial tables get no base class, no DataModel field and no constructors, so
				// another part of the partial class must declare DataModel for the column getters
				// to compile.
				string baseStr = cls.IsPartial ? "" : ": ConcreteTable ";
				this.Add( "public partial class " + cls.Table + "Table " + baseStr + "{");

				this.AddIndent(
					() => {
						if (!cls.IsPartial) {
							this.Add("private readonly " + cls.Name + " DataModel = new " + cls.Name + "();");
							this.Add("public " + cls.Table + "Table() : base(\"" + cls.Table + "\") { var _ = nameof(" + cls.Name + "); }");
							this.Add("public " + cls.Table + "Table(string tableName) : base(tableName) {}");
						}
						foreach (var col in cls.Columns) {
							// Only a column named Name gets the new modifier. The indexer lookup
							// uses the column name, while nameof ties the property to the model
							// member.
							this.Add("public " + ((col.Column == "Name") ? "new " : "") + "Column " + col.Column + $" {{ get{{ var _ = nameof(DataModel.{col.Name}); return this[\"" + col.Column + "\"]; }}");
						}
					}
				);

				this.Add("}");
				this.Add();
				this.Add("public partial class " + cls.Table + "TableNames {");

				this.AddIndent(
					() => {
						if (!cls.IsPartial) {
							this.Add("private readonly " + cls.Name + " DataModel = new " + cls.Name + "();");
							this.Add($"public string Table {{ get{{ var _ = nameof({ cls.Name}); return \"" + cls.Table + "\"; }}");
						}
						foreach (var col in cls.Columns) {
							this.Add("public string " + col.Column + $" {{ get{{ var _ = nameof(DataModel.{col.Name}); return \"" + col.Column + "\"; }}");
						}
					}
				);

				this.Add("}");
			}
		}

		private static string DeleteComment(string row)
		{
			return row.DeleteAfter("//");
		}

		private static IList<string> DeleteComment(IEnumerable<string> rows)
		{
			return rows.Select(x => DeleteComment(x)).ToList();
		}

		private static string DeleteAttribute(string row)
		{
			// Removes each bracketed span that holds no nested "[", leaving only the declaration
			// text.
			return row.ReplaceByRegex(@"\[[^\[]*\]", "");
		}

		public override string ToString()
		{
			return this.Rows.JoinStr("\n");
		}

		public int Count {
			get { return this.Rows.Count; }
		}

		public string this[int index] {
			get { return this.Rows[index]; }
		}

		public void Clear()
		{
			this.Rows.Clear();
		}

		private List<string> Rows { get; } = new List<string>();
	}
}
