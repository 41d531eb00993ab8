/*
 * Holds the program texts of one path by program name, each with its dates, info strings and the
 * tools used from given rows. They are stored in an SQLite-backed ini under a section named from
 * PathNo, with each program under a numeric SubKey. A program's lines are joined, UTF-8 encoded
 * and Base64 encoded into one Code value, and its row tools are written as child sections.
 * WriteInner always stores the name, so ReadInner rebuilds a name from the number only for entries
 * without it. FindRowTool finds the tool in use at a row, and RemoveOld filters Items by UsedDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.Mc
{
	/// <summary>
	/// プログラムコードの管理クラス
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class PathPrgCodes : ConfigBase
	{
		public int PathNo { get; set; }

		public Dictionary<string, McPrgCode> Items { get; }

		public bool MainUpdated { get; set; }

		public PathPrgCodes()
		{
			this.Items = new Dictionary<string, McPrgCode>();
			this.PathNo = 0;
		}

		protected override string DefaultFilePath
		{
			get
			{
				return "";
			}
		}

		public McPrgCode this[string name]
		{
			get
			{
				if( this.Items.ContainsKey( name ) )
				{
					return this.Items[name];
				}

				// A missing name returns a new empty program that is not added to Items, so
				// changes made to it are not kept.
				return new McPrgCode( new List<string>() );
			}
		}

		public bool ContainsPgName( string pgName )
		{
			return this.Items.ContainsKey( pgName );
		}

		protected override IniBase CreateIni( string path )
		{
			return new IniOnSQLite( path );
		}

		public Tool FindRowTool(string pgName, int tNum, int rowNum)
		{
			if (!this.Items.ContainsKey(pgName))
			{
				return null;
			}

			// RowTools is a SortedList, so the filtered rows stay in ascending order and the last
			// one is the nearest row at or before rowNum with tool tNum; e.g. with T1 at rows 10
			// and 70 and T2 at row 40, a lookup for T1 at row 60 returns the row 10 tool.
			var rowTools = this.Items[pgName].RowTools.Where(x => x.Key <= rowNum && x.Value.No == tNum).ToList();
			if (!rowTools.Any())
			{
				return null;
			}

			return rowTools.LastOrDefault().Value;
		}

		private string Section
		{
			get
			{
				// PathNo 0 uses the bare "McPrgCode" section; other paths get the number appended,
				// e.g. "McPrgCode2".
				if( this.PathNo != 0 )
				{
					return "McPrgCode{0}".FormatStr( this.PathNo.ToString() );
				}
				else
				{
					return "McPrgCode";
				}
			}
		}

		protected override bool ReadInner(IniBase ini)
		{
			ini.Section = this.Section;
			var count = ini.GetValue("Count", 0);

			this.Items.Clear();
			for (var i = 0; i < count; i++)
			{
				// Each program's keys sit under its loop index as SubKey, the same index that
				// WriteInner used.
				ini.SubKey = i.ToString();
				var prgNo = ini.GetValue("No", -1);
				var nameEnabled = ini.GetValue("NameEnabled", false);
				var prgName = ini.GetValue("PrgName", "");
				// プログラムコードを取得
				var prgCodeStr = ini.GetValue("Code", "");
				// Code must be valid Base64, because Convert.FromBase64String throws otherwise.
				var prgCode = this.DecodePrgCode(prgCodeStr);
				// その他
				prgCode.RowToolsFirstRefresh = ini.GetValue("RowToolsFirstRefresh", true);
				prgCode.Date = ini.GetValue("Date", new DateTime());
				prgCode.UsedDate = ini.GetValue("UsedDate", new DateTime());
				prgCode.IsMainPrg = ini.GetValue("IsMainPrg", false);
				// The info keys come from the program built by DecodePrgCode, and each is stored
				// under "info" plus the first comment string of its type.
				foreach ( var infoType in prgCode.PrgCodeInfos.Keys.ToList() )
				{
					prgCode.PrgCodeInfos[infoType] = ini.GetValue( "info{0}".FormatStr( infoType.CommentStr().First() ), "" );
				}
				foreach( var infoType in prgCode.MainPrgCodeInfos.Keys.ToList() )
				{
					prgCode.MainPrgCodeInfos[infoType] = ini.GetValue( "mainInfo{0}".FormatStr( infoType.CommentStr().First() ), "" );
				}
				// 工具情報
				var toolCount = ini.GetValue("ToolCount", 0);
				prgCode.RowTools = new SortedList<int, Tool>();
				for (var j = 0; j < toolCount; j++)
				{
					var rowNum = ini.GetValue("rowNum{0}".FormatStr(j), 0);
					var tool = new Tool();
					// The section name combines the program index and the tool index, e.g.
					// "2Tools0", and matches the name WriteInner uses.
					tool.ReadChild(ini, "{0}Tools{1}".FormatStr(i, j));
					// 重複した行番号は読み飛ばす
					if (!prgCode.RowTools.ContainsKey(rowNum))
					{
						// A repeated row number keeps the first tool read for it.
						prgCode.RowTools.Add(rowNum, tool);
					}
				}

				// 名称をNoから再生成
				if (!nameEnabled)
				{
					// Entries without NameEnabled get their name rebuilt from No.
					prgName = McPrgFuncs.PrgNoToStr(prgNo);
				}

				// Indexer assignment, so when two entries share a name the later one stays.
				this.Items[prgName] = prgCode;

			}
			return true;
		}

		protected override bool WriteInner(IniBase ini, bool all)
		{
			ini.Section = this.Section;
			var names = this.Items.Keys.ToList();
			ini.SetValue("Count", names.Count);
			var noList = new List<int>();
			for (var i = 0; i < names.Count; i++)
			{
				var item = this.Items[names[i]];
				ini.SubKey = i.ToString();
				// プログラム番号が同じでないことを確認
				var no = McPrgFuncs.PrgNameToNo(names[i]);
				// A number already used in this write is replaced by one more than the largest so
				// far; e.g. names giving 5, 5, 3 are stored as 5, 6, 3, while PrgName keeps the
				// real name.
				if (noList.Contains(no))
				{
					no = noList.Max() + 1;
				}
				noList.Add(no);
				ini.SetValue("No", no);
				ini.SetValue("NameEnabled", true);
				ini.SetValue("PrgName", names[i]);
				// その他
				ini.SetValue("Date", item.Date, false);
				ini.SetValue("UsedDate", item.UsedDate, false);
				ini.SetValue( "IsMainPrg", item.IsMainPrg );
				foreach( var infoType in item.PrgCodeInfos.Keys.ToList() )
				{
					ini.SetValue( "info{0}".FormatStr( infoType.CommentStr().First() ), item.PrgCodeInfos[infoType] );
				}
				foreach( var infoType in item.MainPrgCodeInfos.Keys.ToList() )
				{
					ini.SetValue( "mainInfo{0}".FormatStr( infoType.CommentStr().First() ), item.MainPrgCodeInfos[infoType] );
				}
				// プログラムコードをエンコード
				var prgCode = this.EncodePrgCode(item);
				ini.SetValue("Code", prgCode);
				ini.SetValue("RowToolsFirstRefresh", item.RowToolsFirstRefresh);
				ini.SetValue("ToolCount", item.RowTools.Count);
				for (var j = 0; j < item.RowTools.Count; j++)
				{
					// SortedList keys are in ascending row order, so the rowNum{j} values are
					// written sorted.
					var rowNum = item.RowTools.Keys[j];
					ini.SetValue("rowNum{0}".FormatStr(j), rowNum);
					var section = "{0}Tools{1}".FormatStr(i, j);
					item.RowTools[rowNum].WriteChild(ini, all, section);
				}
			}
			return true;
		}
		
		private string EncodePrgCode(McPrgCode code)
		{
			// Lines are joined with the two characters backslash and n, not a real line break,
			// before UTF-8 and Base64 encoding.
			return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(code.JoinStr("\\n")));
		}

		private McPrgCode DecodePrgCode(string code)
		{
			var bytes = System.Convert.FromBase64String(code);
			var srt = System.Text.Encoding.UTF8.GetString(bytes);
			// Splits on the same backslash-n pair; a single piece falls back to splitting on real
			// line breaks, so text stored with real line breaks still loads.
			var split = srt.Split( new[] { @"\n" }, System.StringSplitOptions.None );
			if ( split.Length <= 1 )
			{
				split = srt.SplitCRLF();
			}
			// Any line-break characters left inside a line are removed.
			split = split.ToArray( x => x.ReplaceCRLF( "" ) );
			return new McPrgCode( split );
		}

		/// <summary>
		/// 古いプログラムの情報をデータベースから削除
		/// </summary>
		public void RemoveOld()
		{
			// Keeps the entries whose UsedDate is no earlier than one week ago, by
			// TimeSpanMixIn.Ago; Items has no setter, so the filtered pairs are passed back
			// through Initialize.
			this.Items.Initialize( this.Items.Where( x => x.Value.UsedDate >= TimeSpanMixIn.Ago( IntMixIn.Week(1) ) ) );
		}
	}
}
