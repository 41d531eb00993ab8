/*
 * Rows of string fields that are read from and written to text files, by default in SJis.Encoding.
 * Input is split on NewLine, and SplitAndAdd parses each line according to BracketMode: Never
 * splits plainly on Separator, and any other mode parses double-quoted fields with doubled quotes
 * as escapes. Output quotes every field, only fields containing a quote or the separator under
 * Mix, or none under Never. Read and Write report failures to Err.Common.SetErr and return false,
 * or rethrow when ExceptionThrowEnabled is set.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace Ralvero.Common.Data
{
	public class Csv : List<List<string>>
	{
		public string Separator = ",";
		public string NewLine = "\r\n";
		private readonly char Bracket = '"';
		public Encoding Encoding { get; set; }
		public CsvBracketMode BracketMode { get; set; }

		public bool ExceptionThrowEnabled { get; set; }

		public Csv()
		{
			Program.Init();

			Encoding = SJis.Encoding;
		}

		public Csv( Csv src ) : this()
			=> CopyFrom( src );

		public bool Read( FileInfo file )
			=> Read( file.FullName );

		public bool Read( string path )
		{
			try
			{
				// Rows from an earlier read are dropped first; text ending in NewLine also yields
				// a final one-field empty row.
				this.Clear();

				foreach ( var line in new List<string>(
					File.ReadAllText( path, Encoding ).Split( new string[] { NewLine }, StringSplitOptions.None ) ) )
				{
					SplitAndAdd( line );
				}

				return true;
			}
			catch ( Exception ex )
			{
				if ( ExceptionThrowEnabled )
					throw;

				Err.Common.SetErr( ex );
				return false;
			}
		}

		public bool Write( FileInfo file, bool append = false )
			=> Write( file.FullName, append );

		public bool Write( string path, bool append = false )
		{
			try
			{
				// Appending puts NewLine first, since Join leaves no trailing line break.
				if ( append )
					File.AppendAllText( path, NewLine + Join(), Encoding );
				else
					File.WriteAllText( path, Join(), Encoding );

				return true;
			}
			catch ( Exception ex )
			{
				if ( ExceptionThrowEnabled )
					throw;

				Err.Common.SetErr( ex );
				return false;
			}
		}

		public string Join()
		{
			var lst = new List<string>();

			foreach ( var fields in this )
				lst.Add( Join( fields ) );

			return String.Join( NewLine, lst.ToArray() );
		}

		public List<string> Add()
		{
			var newFields = new List<string>();
			this.Add( newFields );

			return newFields;
		}

		public List<string> Add( params string[] cols )
		{
			var newFields = new List<string>( cols );
			Add( newFields );

			return newFields;
		}

		public List<string> Add( params object[] cols )
		{
			// Calls to Add with a List<string> inside this class resolve here, because
			// derived-class overloads win over List.Add. A lone List<string> is therefore stored
			// as that same instance rather than as a one-field row of its ToString().
			if ( cols.Length == 1 )
			{
				var lst = cols[ 0 ] as List<string>;

				if ( lst != null )
				{
					base.Add( lst );
					return lst;
				}
			}

			// Null values become empty fields.
			var newFields = new List<string>( cols.Select( x => x?.ToString() ?? "" ) );
			base.Add( newFields );

			return newFields;
		}

		public IList<string> ToStrings()
		{
			var lst = new List<string>();

			foreach ( var fields in this )
				lst.Add( Join( fields ) );

			return lst;
		}

		public byte[] ToBytes()
			=> ToStrings().JoinStr( NewLine ).EncodeToBytes( Encoding );

		private string Join( List<string> fields )
		{
			switch ( BracketMode )
			{
				case CsvBracketMode.Never: return String.Join( Separator, fields );
				default: return JoinForBracket( fields );
			}
		}

		private string JoinForBracket( List<string> fields )
		{
			var bfields = new List<string>();
			var bStr = Bracket.ToString();

			foreach ( var _field in fields )
			{
				var field = _field ?? "";

				var needBracket = true;

				if ( BracketMode == CsvBracketMode.Mix )
				{
					needBracket =
						field.Contains( Bracket ) ||
						field.Contains( Separator );
				}

				if ( needBracket )
				{
					// Inner quotes are doubled: a"b becomes "a""b".
					field = field.Replace( bStr, bStr + bStr );
					bfields.Add( bStr + field + bStr );
				}
				else
				{
					bfields.Add( field );
				}
			}

			return String.Join( Separator, bfields );
		}

		public void FromStrings( IList<string> lines )
		{
			this.Clear();

			foreach ( var line in lines )
				SplitAndAdd( line );
		}

		private void SplitAndAdd( string line )
		{
			switch ( BracketMode )
			{
				case CsvBracketMode.Never:
				{
					Add( line.Split( new string[] { Separator }, StringSplitOptions.None ) );
					break;
				}

				default:
				{
					Add( SplitForBracket( line ).ToArray() );
					break;
				}
			}
		}

		/// <summary>
		/// Only the first character of Separator is compared. For a,"b,""c""",d the fields are a,
		/// b,"c" and d: a quote opens a field only at line start or right after a separator, a
		/// doubled quote adds one quote, and any other quote closes the field.
		/// </summary>
		private List<string> SplitForBracket( string line )
		{
			var result = new List<string>();

			var field = new StringBuilder();

			var braketMark = false;
			var escapeFlag = false;

			for ( int i = 0; i < line.Length; i++ )
			{
				if ( escapeFlag )
				{
					escapeFlag = false;
					continue;
				}

				if ( line[ i ] == Bracket )
				{
					if ( !braketMark && ( i == 0 || line[ i - 1 ] == Separator[ 0 ] ) )
					{
						// 行頭、もしくは区切り文字の直後なら、開始扱い。
						braketMark = true;
						continue;
					}

					if ( braketMark )
					{
						if ( ( i + 1 < line.Length ) && ( line[ i + 1 ] == Bracket ) )
						{
							// 次の文字も閉じ括弧なら、エスケープと判断。
							field.Append( line[ i ] ); // 括弧は格納する。
							escapeFlag = true;
						}
						else
						{
							// エスケープでない閉じ括弧は対象外
							braketMark = false;
						}
					}
					else
					{
						// 始めの括弧が来る前の閉じ括弧かつフィールド先頭以外の場合は対象外。
						field.Append( line[ i ] );
					}
				}
				else if ( line[ i ] == Separator[ 0 ] )
				{
					if ( braketMark )
					{
						// 括弧の中なら対象文字。
						field.Append( line[ i ] );
					}
					else
					{
						// 区切り文字ならここで区切る。
						result.Add( field.ToString() );
						field.Clear();
					}
				}
				else
				{
					field.Append( line[ i ] );
				}
			}

			result.Add( field.ToString() );

			return result;
		}

		public void Set( int row, int col, string str )
		{
			// Set(2, 3, "x") on an empty Csv grows it to three rows and row 2 to four fields
			// before storing.
			if ( row > Count - 1 )
			{
				this.Resize(
					row + 1, () => new List<string>() );
			}

			if ( col > this[ row ].Count - 1 )
			{
				this[ row ].Resize( col + 1, "" );
			}

			this[ row ][ col ] = str;
		}

		public Csv Clone()
		{
			var clone = new Csv();
			clone.CopyFrom( this );

			return clone;
		}

		public void CopyFrom( Csv src )
		{
			this.Clear();
			// Each row is copied into a new list, so later edits do not reach src;
			// ExceptionThrowEnabled is not copied.
			foreach ( var v in src )
				this.Add().CopyFrom( v );

			this.Separator = src.Separator;
			this.NewLine = src.NewLine;
			this.BracketMode = src.BracketMode;
			this.Encoding = src.Encoding;
		}

		public bool ContainsIndex( int row, int col )
		{
			if ( !this.ContainsIndex( row ) )
				return false;

			if ( !this[ row ].ContainsIndex( col ) )
				return false;

			return true;
		}

		public string Get( int row, int col, string def="" )
		{
			if ( this.ContainsIndex( row, col ) )
				return this[ row ][ col ];

			return def;
		}

		public void ReplaceInvalidString( string replacedSeparator, string replacedNewLine )
		{
			for ( int row = 0; row < Count; row++ )
			{
				for ( int col = 0; col < this[ row ].Count; col++ )
				{
					// Separator, line breaks handled by ReplaceCRLF, and NewLine are replaced in
					// every field.
					this[ row ][ col ] = this[ row ][ col ].Replace( Separator, replacedSeparator )
						.ReplaceCRLF( replacedNewLine ).Replace( NewLine, replacedNewLine );
				}
			}
		}
	}
}
