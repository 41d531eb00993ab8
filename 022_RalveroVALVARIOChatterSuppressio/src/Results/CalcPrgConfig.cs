/*
 * Carries what is needed to rewrite one NC block with a varying spindle speed. That includes the
 * calculation settings copied from a PrgCondition, the block's place in the program, its S and F
 * values or machine variables, and the start and end coordinates per axis. Helpers answer whether
 * the machine is a lathe and whether the block is a drilling cycle, and they format the S and F
 * words. NcNumberMixIn formats numbers for NC output with a decimal point.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.CreateChipFrags;

namespace Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Results
{
    /// <summary>One block to be rewritten with a varying spindle speed.</summary>
    public class CalcPrgConfig
    {
        public MtType MtType { get; set; }
        public bool OmRpmIs10 { get; set; }
        public FeedUnitType FeedUnit { get; set; }
        public double Period { get; set; }
        public double FluctuationRate { get; set; }
        public int Points { get; set; }
        public string PrgName { get; set; } = "";
        public int BlockNo { get; set; }
        public bool XPtIsRadius { get; set; }
        /// <summary>false: S is a surface speed in m/min (G96).</summary>
        public bool IsRpm { get; set; }
        public float SpindleSpeed { get; set; }
        public float FeedRate { get; set; }
        public string SMcVar { get; set; } = "";
        public string FMcVar { get; set; } = "";
        public TargetAxis TargetAxis { get; set; }
        public McAxisType Axis { get; set; }
        /// <summary>
        /// Start coordinate per axis. Ends needs an entry for every key here, because the move
        /// length is summed over these keys.
        /// </summary>
        public Dictionary<McAxisType, float> Starts { get; } = new Dictionary<McAxisType, float>();
        public Dictionary<McAxisType, float> Ends { get; } = new Dictionary<McAxisType, float>();
        public string GxxBlock { get; set; } = "";
        public int SeqNo { get; set; } = -1;
        public List<McPrgBlockVariableInfo> BlockVarInfos { get; set; } = new List<McPrgBlockVariableInfo>();
        public List<float> ModalGList { get; set; } = new List<float>();

        /// <summary>
        /// Only T and TT count as lathes.
        /// </summary>
        public bool IsLathe() => MtType is MtType.T or MtType.TT;

        /// <summary>
        /// True when either word is a variable, even if the other is a plain value.
        /// </summary>
        public bool HasMcVarValue => SMcVar != "" || FMcVar != "";

        /// <summary>G73, G81 or G83 modal: the block is a drilling cycle.</summary>
        public bool TargetIsFixedCycle => ModalGList.Any(x => x == 73 || x == 81 || x == 83);

        /// <summary>
        /// Copies only the six calculation settings; the block, axis and speed fields keep their
        /// values.
        /// </summary>
        public void CopyFromPrgCondition(PrgCondition cond)
        {
            MtType = cond.MtType;
            OmRpmIs10 = cond.OmRpmIs10;
            FeedUnit = cond.FeedUnit;
            Period = cond.Period;
            FluctuationRate = cond.FluctuationRate;
            Points = cond.Points;
        }

        public PrgAxisType GetTargetAxis() => CalcPrgSeq.GetAxisType(TargetAxis);

        /// <summary>The S word: the variable, or the value (OM machines show rpm in tens).</summary>
        public string GetSStr() => SMcVar != "" ? SMcVar : (OmRpmIs10 ? SpindleSpeed / 10 : SpindleSpeed).ToString("0");

        /// <summary>
        /// A plain feed keeps one to four decimals, so 100 gives "100.0" and 0.25 gives "0.25"; a
        /// set FMcVar is written instead of the value.
        /// </summary>
        public string GetFStr() => FMcVar != "" ? FMcVar : FeedRate.ToString("0.0###");
    }

    /// <summary>
    /// The double overload formats with the invariant culture, so the decimal mark is always a
    /// period, and it appends one only when the text has none.
    /// </summary>
    internal static class NcNumberMixIn
    {
        /// <summary>An NC number, always with a decimal point: 2 gives "2.", 1.5 gives "1.5".</summary>
        public static string GetDotString(this double value) => value.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture) is var s && s.Contains(".") ? s : s + ".";

        /// <summary>
        /// Integers always get a bare trailing point, so 3 gives "3.".
        /// </summary>
        public static string GetDotString(this int value) => value + ".";
    }
}
