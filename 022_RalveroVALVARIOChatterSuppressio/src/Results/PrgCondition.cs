using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs;

namespace Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Results
{
    /// <summary>Conditions a spindle speed variation program is made with.</summary>
    public class PrgCondition
    {
        public List<PrgSpan> ValidSpans { get; set; } = new List<PrgSpan>();
        public MtType MtType { get; set; }
        public bool OmRpmIs10 { get; set; }
        public FeedUnitType FeedUnit { get; set; }
        /// <summary>Seconds a speed wave takes (the A word).</summary>
        public double Period { get; set; }
        /// <summary>Swing of the speed in % of the commanded speed (the B word).</summary>
        public double FluctuationRate { get; set; }
        /// <summary>Speed steps a wave (the C word).</summary>
        public int Points { get; set; }
        public string SubCallFormat { get; set; } = "";
        public string SubProgramNo { get; set; } = "";
        public int MacroNo { get; set; }
        public bool FixedCycleEnable { get; set; }
        public int FixedCycleMacroNo { get; set; }

        public bool IsLathe() => MtType is MtType.T or MtType.TT;
    }
}
