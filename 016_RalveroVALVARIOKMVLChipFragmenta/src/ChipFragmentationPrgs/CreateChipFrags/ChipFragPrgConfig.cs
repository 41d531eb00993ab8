/*
 * Holds what is needed to rewrite one NC program block. The chip-fragmentation condition comes in
 * through CopyFromPrgCondition; the block's own data (spindle, feed, axes, modal G codes) is set
 * through the properties. The derived members test the block, and the string members format its
 * words. Each F, S or end word is written as its MC variable when one is set, and as a formatted
 * number otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;

namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.CreateChipFrags
{
    /// <summary>Everything needed to rewrite one block: the condition and what the cut result says.</summary>
    public class ChipFragPrgConfig
    {
        public bool IsOsp { get; set; }
        public bool IsLathe { get; set; }
        public RotationType RotationType { get; set; }
        public FeedUnitType FeedUnit { get; set; }
        /// <summary>
        /// FreqRate, Amplitude and DivisionCount are the source of KStr, IStr and QStr.
        /// </summary>
        public double FreqRate { get; set; }
        public double Amplitude { get; set; }
        public int DivisionCount { get; set; }
        public string PrgName { get; set; } = "";
        public int BlockNo { get; set; }
        public DateTime PrgBeginDate { get; set; }
        public DateTime PrgEndDate { get; set; }
        public bool XPtIsRadius { get; set; }
        public float S { get; set; }
        public float MaxS { get; set; }
        public string SMcVar { get; set; } = "";
        public bool OMIs10 { get; set; }
        public float F { get; set; }
        public string FMcVar { get; set; } = "";
        public TargetAxis TargetAxis { get; set; }
        /// <summary>
        /// Starts and Ends are get-only; their dictionaries are created once and filled in place.
        /// </summary>
        public Dictionary<McAxisType, float> Starts { get; } = new Dictionary<McAxisType, float>();
        public Dictionary<McAxisType, float> Ends { get; } = new Dictionary<McAxisType, float>();
        public McAxisType Axis { get; set; }
        public float Start { get; set; }
        public float End { get; set; }
        public float X { get; set; }
        public string GxxBlock { get; set; } = "";
        public string ValueMcVar { get; set; } = "";
        /// <summary>
        /// Starts at -1.
        /// </summary>
        public int SeqNo { get; set; } = -1;
        /// <summary>
        /// TargetIsFixedCycle reads this list.
        /// </summary>
        public List<float> ModalGList { get; set; } = new List<float>();
        public List<McPrgBlockVariableInfo> BlockVarInfos { get; set; } = new List<McPrgBlockVariableInfo>();

        /// <summary>
        /// Formatted with at least one and up to four decimals: 2 gives "2.0", and 1.23456 gives
        /// "1.2346".
        /// </summary>
        public string IStr => Amplitude.ToString("0.0###");
        public string KStr => FreqRate.ToString("0.0###");
        public string QStr => DivisionCount.ToString();

        /// <summary>F or S given by an MC variable: the values to draw are not known.</summary>
        public bool HasMcVarValue => SMcVar != "" || FMcVar != "";

        /// <summary>G73, G81 or G83 modal: the block is a drilling cycle.</summary>
        public bool TargetIsFixedCycle => ModalGList.Any(x => x == 73 || x == 81 || x == 83);

        /// <summary>
        /// Copies only these five fields; all other properties keep their values.
        /// </summary>
        public void CopyFromPrgCondition(PrgCondition cond)
        {
            RotationType = cond.RotationType;
            FeedUnit = cond.FeedUnit;
            FreqRate = cond.FreqRate;
            Amplitude = cond.Amplitude;
            DivisionCount = cond.DivisionCount;
        }

        /// <summary>
        /// XZ is tested first, so a list with X, Z and Y still gives XZ. Otherwise only a
        /// single-axis list maps to X, Y or Z, and an empty or longer list gives Other.
        /// </summary>
        public ChipFragAxisType GetChipFragAxis()
        {
            var axes = TargetAxis.AxisList;
            if (axes.Contains(McAxisType.X) && axes.Contains(McAxisType.Z)) return ChipFragAxisType.XZ;
            return axes.Count != 1 ? ChipFragAxisType.Other : axes[0] switch
            {
                McAxisType.X => ChipFragAxisType.X,
                McAxisType.Y => ChipFragAxisType.Y,
                McAxisType.Z => ChipFragAxisType.Z,
                _ => ChipFragAxisType.Other,
            };
        }

        /// <summary>The S word: the variable, or the value (OM machines show rpm in tens).</summary>
        public string GetSStr() => SMcVar != "" ? SMcVar : (OMIs10 ? S / 10 : S).ToString("0");

        /// <summary>
        /// Uses the same format as IStr: 120 gives "120.0".
        /// </summary>
        public string GetFStr() => FMcVar != "" ? FMcVar : F.ToString("0.0###");

        /// <summary>
        /// At most three decimals: 12.34567 gives "12.346".
        /// </summary>
        public string GetEndStr() => ValueMcVar != "" ? ValueMcVar : End.ToString("0.0##");
    }
}
