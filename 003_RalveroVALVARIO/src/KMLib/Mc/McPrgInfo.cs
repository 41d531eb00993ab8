/*
 * Holds the part, process, material and tool details recorded for one machining program, and saves
 * and loads them through an ini store in the ConfigBase ReadInner and WriteInner overrides. The
 * instance constructor fills the two per-type maps with every enum key before anything is read.
 * The static constructor builds DefaultProcessList from GetPartNumCandiDefaultProcess and
 * DefaultProcessName. Static helpers join part code, part name and process into display strings,
 * and Validate can fill in a missing process name for welders. PartNumberCandidateStr and
 * ExistPartNumberCandidate are not written by WriteInner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using GalleVio.AutomaticProductionLoads;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.Mc
{
	/// <summary>
	/// このソフトから見えているMCに入っている加工プログラムの情報です
	/// </summary>
	[TypeConverter( typeof( CommentPropertyConverter ) )]
	public class McPrgInfo : ConfigBase, GalleVio.AutomaticProductionLoads.IProcessInfo
	{
		/// <summary>
		/// Written under the No key when WriteInner cannot parse a number from Name; when ReadInner
		/// reads this value it leaves Name untouched.
		/// </summary>
		public const int InvalidNo = -1;
		/// <summary>
		/// A Name equal to this alone makes Enabled false; ReadInner also uses it as the PrgName
		/// default.
		/// </summary>
		public const string InvalidName = "-";

		public string Name { get; set; } = "";
		public string PartName { get; set; }
		public string PartCode { get; set; }
		public string ProcessName { get; set; }
		/// <summary>
		/// Alias of Name, so writing either one changes both.
		/// </summary>
		public string MainProgramName { get => Name; set => Name = value; }
		public string Material { get; set; }
		/// <summary>
		/// Alias of PartCode, so writing either one changes both.
		/// </summary>
		public string PartsNum { get => PartCode; set => PartCode = value; }
		public string HeatTreatmentSymbol { get; set; }
		public double WorkLength { get; set; }
		public double WorkDiameter { get; set; }
		/// <summary>
		/// Tools keyed by block number; ReadInner keeps the first tool for a block number and skips
		/// later entries with the same number.
		/// </summary>
		public Dictionary<int, Tool> BlockTools { get; set; }
		public bool VolumeCommentEnabled { get; set; } = false;
		public int VolumeCount { get; set; }


		/// <summary>
		/// Starts with every key from CommentToInfoTypeMixin.GetAll() mapped to an empty string,
		/// set in the constructor.
		/// </summary>
		public Dictionary<CommentToInfoType, string> CommentToInfoStr { get; } = new Dictionary<CommentToInfoType, string>();

		/// <summary>
		/// Starts with every key from PrgCodeInfoTypeMixin.GetAll() mapped to false;
		/// ClonePrgCodeInfoExists replaces the whole map.
		/// </summary>
		public Dictionary<PrgCodeInfoType, bool> PrgCodeInfoExists { get; private set; }

		public bool PauseCommentEnabled { get; set; }



		public static List<string> DefaultProcessList { get; }

		/// <summary>
		/// Used as the welder process name by Validate and, with "##" appended, as the welder
		/// candidate pattern.
		/// </summary>
		public static string WelderProcessStr = "WELD";

		public string PartNumberCandidateStr { get; set; }

		public bool ExistPartNumberCandidate { get; set; }

		public McPrgInfo()
		{
			this.BlockTools = new Dictionary<int, Tool>();
			this.PrgCodeInfoExists = new Dictionary<PrgCodeInfoType, bool>();
			this.PrgCodeInfoExists.Initialize( PrgCodeInfoTypeMixin.GetAll(), x => false );
			this.CommentToInfoStr.Initialize( CommentToInfoTypeMixin.GetAll(), x => "" );
			this.Clear();
		}

		/// <summary>
		/// Builds a new dictionary on every access, so a caller that changes the result does not
		/// affect later reads.
		/// </summary>
		public static Dictionary<MtType, string> DefaultProcessName
		{
			get
			{
				return new Dictionary<MtType, string>{
					{ MtType.M, "MC#0" },
					{ MtType.T, "LATHE#0" }
				};
			}
		}

		/// <summary>
		/// Returns the part-number candidate pattern for a machine type: machining gives "HMC##",
		/// lathe "LNC##", Welder "WELD##", and any other type an empty string; the machining check
		/// wins if a type passes more than one test.
		/// </summary>
		public static string GetPartNumCandiDefaultProcess( MtType mtType )
		{
			if( mtType.IsMachining() )
			{
				return "HMC##";
			}
			else if( mtType.IsLathe() )
			{
				return "LNC##";
			}
			else if( mtType == MtType.Welder )
			{
				return WelderProcessStr + "##";
			}

			return "";
		}

		static McPrgInfo()
		{
			// 代表工程名の生成
			{
				// WelderProcessStr has a static field initializer, so it is already set when this
				// body calls GetPartNumCandiDefaultProcess.
				var all = DefaultProcessName.Values.ToList();
				var defProcess = new List<string>();
				MtTypeMixin.GetAll( true ).ForEach( x => defProcess.Add( GetPartNumCandiDefaultProcess( x ) ) );
				// Types with no pattern return an empty string and are dropped here.
				defProcess = defProcess.Where( x => x.IsNullOrEmpty().Not() ).ToList();
				// Union already removes duplicates and keeps the candidate patterns first,
				// followed by "MC#0" and "LATHE#0".
				DefaultProcessList = defProcess.Union( all ).Distinct().ToList();
			}
		}

		public static bool IsDefaultProcess(string processName)
		{
			// Exact, case-sensitive string match against DefaultProcessList.
			return DefaultProcessList.Contains(processName);
		}

		/// <summary>
		/// Joins the non-empty parts in the order code, name, process, which is not the parameter
		/// order; e.g. process "P2", code "A100", empty name and separator ":" give "A100:P2".
		/// </summary>
		public static string GetProcessStr( string processName, string partsCode, string partsName, string sepaStr = "\n" )
		{
			if( processName.IsNullOrEmpty() && partsCode.IsNullOrEmpty() && partsName.IsNullOrEmpty() )
			{
				return "";
			}
			var strList = new List<string>();
			if( partsCode.IsNullOrEmpty().Not() )
			{
				strList.Add( partsCode );
			}
			if( partsName.IsNullOrEmpty().Not() )
			{
				strList.Add( partsName );
			}
			if( processName.IsNullOrEmpty().Not() )
			{
				strList.Add( processName );
			}
			return strList.JoinStr( sepaStr );
		}

		/// <summary>
		/// プログラムインフォタイプを新規作成します
		/// </summary>
		/// <param name="cloneBase"></param>
		public void ClonePrgCodeInfoExists( Dictionary<PrgCodeInfoType, bool> cloneBase )
		{
			// Copies the entries, so later changes to cloneBase do not reach this object; only the
			// keys present in cloneBase remain.
			this.PrgCodeInfoExists = new Dictionary<PrgCodeInfoType, bool>( cloneBase );
		}

		protected override string DefaultFilePath
		{
			get
			{
				return "";
			}
		}

		public static Range<int> NoRange
		{
			get
			{
				return Range.New( 0, 100000, 1 );
			}
		}

		public string PrgInfoToStr
		{
			get
			{
				// Colon-joined Name, PartCode and ProcessName; an empty part still keeps its
				// colons, e.g. "N", "" and "P" give "N::P".
				return "{0}:{1}:{2}".FormatStr( this.Name, this.PartCode, this.ProcessName );
			}
		}

		public string ToLogStr()
		{
			// Labels come from each PrgCodeInfoType's Name(); the pairs are joined by commas with
			// no spaces.
			var strList = new List<string>()
			{
				PrgCodeInfoType.PartName.Name() + ":" + this.PartName,
				PrgCodeInfoType.PartCode.Name() + ":" + this.PartCode,
				PrgCodeInfoType.ProcessName.Name() + ":" + this.ProcessName,
				PrgCodeInfoType.Material.Name() + ":" + this.Material
			};
			return strList.JoinStr( "," );
		}

		public bool Enabled
		{
			get
			{
				if( this.Name == InvalidName )
				{
					return false;
				}

				// At least one of part name, part code, process name or material must be
				// non-empty; work sizes, tools and the heat-treatment symbol do not count.
				if( this.PartName.IsNullOrEmpty() && this.PartCode.IsNullOrEmpty() && this.ProcessName.IsNullOrEmpty() && this.Material.IsNullOrEmpty() )
				{
					return false;
				}

				return true;
			}
		}

		protected override bool ReadInner( IniBase ini )
		{
			// No is read first so that a saved PrgName, checked at the end, can override the name
			// built from it.
			var no = ini.GetValue( "No", InvalidNo );
			if( no.Equals( InvalidNo ).Not() )
			{
				this.Name = McPrgFuncs.PrgNoToStr( no );
			}

			// 品番など
			this.PartName = ini.GetValue( "PartName", "" );
			this.PartCode = ini.GetValue( "PartCode", "" );
			this.ProcessName = ini.GetValue( "ProcessName", "" );
			this.Material = ini.GetValue( "Material", "" );
			this.HeatTreatmentSymbol = ini.GetValue( "HeatTreatmentSymbol", "" );
			this.WorkLength = ini.GetValue( "WorkLength", 0.0 );
			this.WorkDiameter = ini.GetValue( "WorkDiameter", 0.0 );

			this.VolumeCommentEnabled = ini.GetValue( "VolumeCommentEnabled", false );
			// A missing VolumeCount key gives 1, not 0.
			this.VolumeCount = ini.GetValue( "VolumeCount", 1 );

			// 工具情報
			this.BlockTools.Clear();
			int toolCount = ini.GetValue( "ToolCount", 0 );
			for( var i = 0; i < toolCount; i++ )
			{
				Tool tool = new Tool();
				var blockNum = ini.GetValue( "BlockNum{0}".FormatStr( i ), 0 );
				// A repeated block number is skipped without reading its Tool section, so the
				// first entry for that block wins.
				if( !this.BlockTools.ContainsKey( blockNum ) )
				{
					// A failed tool read returns false at once, leaving BlockTools holding only
					// the tools read before it.
					if( !tool.ReadChild( ini, "Tool{0}".FormatStr( i ) ) )
					{
						return false;
					}
					this.BlockTools.Add( blockNum, tool );
				}
			}

			// プロプラ情報
			string prgName = ini.GetValue( "PrgName", InvalidName );
			// The lowercase key must match the one WriteInner writes.
			var prgNameEnabled = ini.GetValue( "prgNameEnabled", false );
			// WriteInner always writes this flag as true, so for its files Name comes from
			// PrgName; the number read above decides Name only when the flag is false or missing.
			if( prgNameEnabled )
			{
				this.Name = prgName;
			}

			return true;
		}

		protected override bool WriteInner( IniBase ini, bool all )
		{
			// No is taken from Name via Mid from position 1 and parsed with ToInt, falling back to
			// InvalidNo when that text is not a number.
			var no = StringMixIn.ToInt( StringMixIn.Mid( Name, 1 ), InvalidNo );
			ini.SetValue( "No", no );

			ini.SetValue( "PartName", this.PartName );
			ini.SetValue( "PartCode", this.PartCode );
			ini.SetValue( "ProcessName", this.ProcessName );
			ini.SetValue( "Material", this.Material );
			ini.SetValue( "HeatTreatmentSymbol", this.HeatTreatmentSymbol );
			ini.SetValue( "WorkLength", this.WorkLength );
			ini.SetValue( "WorkDiameter", this.WorkDiameter );

			ini.SetValue("VolumeCommentEnabled", this.VolumeCommentEnabled);
			ini.SetValue("VolumeCount", this.VolumeCount);

			ini.SetValue( "ToolCount", this.BlockTools.Count );
			// Index i pairs each BlockNum{i} with Tool{i}, matching ReadInner; the key list is
			// rebuilt each pass but keeps its order because the dictionary is not changed in the
			// loop.
			for( var i = 0; i < this.BlockTools.Count; i++ )
			{
				var blockNum = this.BlockTools.Keys.ToList()[i];
				ini.SetValue( "BlockNum{0}".FormatStr( i ), blockNum );
				if( !this.BlockTools[blockNum].WriteChild( ini, all, "Tool{0}".FormatStr( i ) ) )
				{
					return false;
				}
			}

			// PrgName and its flag are always written, so a reload restores Name even when it
			// holds no number.
			ini.SetValue( "PrgName", Name );
			ini.SetValue( "prgNameEnabled", true );

			return true;
		}

		/// <summary>
		/// Does nothing; the overload taking MachineMajorType is the one that fills in data.
		/// </summary>
		public override void Validate()
		{
		}

		public void Validate( MachineMajorType majorType )
		{
			// Only a blank or whitespace ProcessName is replaced, and only for the welder group;
			// e.g. an empty name on a welder becomes "WELD".
			if( this.ProcessName.IsNullOrWhiteSpace() )
			{
				if( majorType.IsWelderGroup() )
				{
					this.ProcessName = WelderProcessStr;
				}
			}
		}

		public string ProcessStr
		{
			get
			{
				// Uses ":" as the separator, e.g. code "A100", name "Shaft" and process "P2" give
				// "A100:Shaft:P2".
				if( this.ProcessName.IsNullOrEmpty() && this.PartCode.IsNullOrEmpty() && this.PartName.IsNullOrEmpty() )
				{
					return "";
				}
				else
				{
					return GetProcessStr( this.ProcessName, this.PartCode, this.PartName, ":" );
				}
			}
		}

		public void ResetTempInfo()
		{
			// Clears the part-number candidate fields, which are not saved by WriteInner.
			this.PartNumberCandidateStr = "";
			this.ExistPartNumberCandidate = false;
		}
	}
}
