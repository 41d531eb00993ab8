/*
 * Holds the basic data of one tool: number, T/H kind, geometry, categories, life values, makers,
 * model numbers and life macro numbers. ReadInner and WriteInner persist every field to an ini
 * section, one key per property under the property's name. Static helpers format and parse tool
 * numbers such as "T12" or "H3" and clean strings for writing to a machine. Others supply the
 * allowed input ranges.
 */
using System.Text.RegularExpressions;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具の基本情報 (what Tool shares with search results and imports)
    /// </summary>
    public class ToolBase : ConfigBase
    {
        /// <summary>DB項目の未設定値</summary>
        public const int DbItemDefault = 0;

        /// <summary>直径の未設定値</summary>
        public const double DiaDefault = 0;

        /// <summary>型番に使えない文字 (StrToMcValidStr が置き換える文字)</summary>
        public const string NotValidStrRegexPattern = "[^a-zA-Z0-9.-/]";

        /// <summary>
        /// These range properties are expression-bodied, so every read creates a new Range
        /// instance.
        /// </summary>
        public static Range<int> NoRange => new Range<int>(0, 9999);
        public static Range<double> DiaRange => new Range<double>(0, 10000);
        public static Range<double> LengthRange => new Range<double>(0, 10000);
        public static Range<int> CutterCountRange => new Range<int>(0, 1000);
        public static Range<int> LifeCountRange => new Range<int>(0, 99999999);
        public static Range<double> LifeTimeRange => new Range<double>(0, 99999999);
        public static Range<double> WearDistRange => new Range<double>(0, 99999999);
        public static Range<double> CutForceSumRange => new Range<double>(0, 1e41);

        /// <summary>
        /// No together with IsH forms the displayed tool number; ToolNoStr of a new ToolBase is
        /// "T0".
        /// </summary>
        public int No { get; set; }
        public bool IsH { get; set; }
        /// <summary>
        /// Name and the model-number strings start as "" rather than null.
        /// </summary>
        public string Name { get; set; } = "";
        public double Dia { get; set; } = DiaDefault;
        public double Length { get; set; }
        public int CutterCount { get; set; }
        public double EdgeR { get; set; }
        public int ToolCategory { get; set; } = DbItemDefault;
        public int ToolSubcategory { get; set; } = DbItemDefault;
        public int Substrate { get; set; } = DbItemDefault;
        /// <summary>
        /// ProcessType.None equals ProcessType.Invalid, so an unset process type and an invalid one
        /// are the same value.
        /// </summary>
        public ProcessType ProcessType { get; set; } = ProcessType.None;
        public ToolHeadType ToolHeadType { get; set; } = ToolHeadType.None;
        public bool AngleHeadEnabled { get; set; }
        public double LifeTime { get; set; }
        public int LifeCount { get; set; }
        public double LifeCutForceSum { get; set; }
        public double LifeCutForceDistSum { get; set; }
        /// <summary>
        /// The maker fields default to -1, not to DbItemDefault (0) like the category and substrate
        /// fields; ReadInner uses the same -1 when the key is missing.
        /// </summary>
        public int Tool_ChipMaker { get; set; } = -1;
        public string ModelNo1 { get; set; } = "";
        public int CutterHeadMaker { get; set; } = -1;
        public string CutterHeadNum { get; set; } = "";
        public string HolderNum { get; set; } = "";
        public string ArborNum { get; set; } = "";
        public double ConnectionArborDia { get; set; }
        /// <summary>
        /// Both macro numbers start at -1, which ToolLifeMacroNo.InputRangeCheck accepts while
        /// IsValid does not.
        /// </summary>
        public ToolLifeMacroNo ToolLifeMacroNo { get; set; } = new ToolLifeMacroNo(-1);
        public ToolLifeMacroNo ToolLifeResetMacroNo { get; set; } = new ToolLifeMacroNo(-1);

        /// <summary>工具番号の表示文字列 (T1, H1)</summary>
        public string ToolNoStr => NoToStr(No, IsH);

        /// <summary>T または H</summary>
        public static string ToolHeadStr(bool isH) => isH ? "H" : "T";

        /// <summary>工具番号の表示文字列。無効番号は空文字</summary>
        public static string NoToStr(int no, bool isH = false) => no < 0 ? "" : ToolHeadStr(isH) + no;

        /// <summary>"12", "T12", "H12" を番号と H 指定に分ける</summary>
        public static (bool, bool, int) ConvertToolNo(string text)
        {
            // Matches an optional T or H in either case, then digits, with spaces allowed around
            // and between them; a null text is matched as empty and so fails.
            var m = Regex.Match(text ?? "", @"^\s*([TtHh]?)\s*(\d+)\s*$");
            // Failure gives (false, false, 0): no match, too many digits for int, or a number
            // outside NoRange. For example, " h 12 " gives (true, true, 12), "T 5" gives (true,
            // false, 5) and "X5" fails.
            if (!m.Success || !int.TryParse(m.Groups[2].Value, out var no) || !NoRange.Contains(no)) return (false, false, 0);
            return (true, m.Groups[1].Value.ToUpper() == "H", no);
        }

        /// <summary>機械に書ける文字だけにする。空なら defaultValue</summary>
        public static string StrToMcValidStr(string src, string defaultValue)
            => src.IsNullOrWhiteSpace() ? defaultValue : Regex.Replace(src, "[^a-zA-Z0-9.-/]", "-");

        /// <summary>
        /// Reads each key with the property's initial value as fallback, so a missing key restores
        /// the default; the two macro numbers are rebuilt as new ToolLifeMacroNo objects from their
        /// stored ints. Always returns true.
        /// </summary>
        protected override bool ReadInner(IniBase ini)
        {
            No = ini.GetValue("No", 0);
            IsH = ini.GetValue("IsH", false);
            Name = ini.GetValue("Name", "");
            // Dia falls back to DiaDefault (0), the value marking an unset diameter.
            Dia = ini.GetValue("Dia", DiaDefault);
            Length = ini.GetValue("Length", 0d);
            CutterCount = ini.GetValue("CutterCount", 0);
            EdgeR = ini.GetValue("EdgeR", 0d);
            ToolCategory = ini.GetValue("ToolCategory", DbItemDefault);
            ToolSubcategory = ini.GetValue("ToolSubcategory", DbItemDefault);
            Substrate = ini.GetValue("Substrate", DbItemDefault);
            ProcessType = ini.GetValue("ProcessType", ProcessType.None);
            ToolHeadType = ini.GetValue("ToolHeadType", ToolHeadType.None);
            AngleHeadEnabled = ini.GetValue("AngleHeadEnabled", false);
            LifeTime = ini.GetValue("LifeTime", 0d);
            LifeCount = ini.GetValue("LifeCount", 0);
            LifeCutForceSum = ini.GetValue("LifeCutForceSum", 0d);
            LifeCutForceDistSum = ini.GetValue("LifeCutForceDistSum", 0d);
            Tool_ChipMaker = ini.GetValue("Tool_ChipMaker", -1);
            ModelNo1 = ini.GetValue("ModelNo1", "");
            CutterHeadMaker = ini.GetValue("CutterHeadMaker", -1);
            CutterHeadNum = ini.GetValue("CutterHeadNum", "");
            HolderNum = ini.GetValue("HolderNum", "");
            ArborNum = ini.GetValue("ArborNum", "");
            ConnectionArborDia = ini.GetValue("ConnectionArborDia", 0d);
            ToolLifeMacroNo = new ToolLifeMacroNo(ini.GetValue("ToolLifeMacroNo", -1));
            ToolLifeResetMacroNo = new ToolLifeMacroNo(ini.GetValue("ToolLifeResetMacroNo", -1));
            return true;
        }

        /// <summary>
        /// Uses the same keys as ReadInner, writing the macro numbers as their int Value, so a key
        /// added to one method must be added to the other. The all flag is not consulted and the
        /// result is always true.
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue("No", No);
            ini.SetValue("IsH", IsH);
            ini.SetValue("Name", Name);
            ini.SetValue("Dia", Dia);
            ini.SetValue("Length", Length);
            ini.SetValue("CutterCount", CutterCount);
            ini.SetValue("EdgeR", EdgeR);
            ini.SetValue("ToolCategory", ToolCategory);
            ini.SetValue("ToolSubcategory", ToolSubcategory);
            ini.SetValue("Substrate", Substrate);
            ini.SetValue("ProcessType", ProcessType);
            ini.SetValue("ToolHeadType", ToolHeadType);
            ini.SetValue("AngleHeadEnabled", AngleHeadEnabled);
            ini.SetValue("LifeTime", LifeTime);
            ini.SetValue("LifeCount", LifeCount);
            ini.SetValue("LifeCutForceSum", LifeCutForceSum);
            ini.SetValue("LifeCutForceDistSum", LifeCutForceDistSum);
            ini.SetValue("Tool_ChipMaker", Tool_ChipMaker);
            ini.SetValue("ModelNo1", ModelNo1);
            ini.SetValue("CutterHeadMaker", CutterHeadMaker);
            ini.SetValue("CutterHeadNum", CutterHeadNum);
            ini.SetValue("HolderNum", HolderNum);
            ini.SetValue("ArborNum", ArborNum);
            ini.SetValue("ConnectionArborDia", ConnectionArborDia);
            ini.SetValue("ToolLifeMacroNo", ToolLifeMacroNo.Value);
            ini.SetValue("ToolLifeResetMacroNo", ToolLifeResetMacroNo.Value);
            return true;
        }
    }
}
