using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs
{
    /// <summary>
    /// Conditions a chip-fragmentation program is made with. The spans are chosen per run and are
    /// not stored; everything else goes to the "PrgCondition" section.
    /// </summary>
    public class PrgCondition
    {
        public List<PrgSpan> ValidSpans { get; set; } = new List<PrgSpan>();
        public MtType MtType { get; set; }
        public bool OmRpmIs10 { get; set; }
        public RotationType RotationType { get; set; }
        /// <summary>Vibrations per spindle revolution (the K word).</summary>
        public double FreqRate { get; set; }
        /// <summary>Vibration amplitude in mm (the I word).</summary>
        public double Amplitude { get; set; }
        /// <summary>Moves per vibration (the Q word).</summary>
        public int DivisionCount { get; set; }
        public FeedUnitType FeedUnit { get; set; }
        public string SubCallFormat { get; set; } = "";
        public string SubProgramNo { get; set; } = "";
        public int MacroNoG1 { get; set; }
        public bool FixedCycleEnable { get; set; }
        public int FixedCycleMacroNo { get; set; }
        public int TuneMacroNo { get; set; }
        public string TuneMacroNoStr => TuneMacroNo.ToString();
        public int AutoTuneMacroVarNo1ForEndTune { get; set; }
        public int AutoTuneMacroVarNo2ForEndWait { get; set; }

        public bool IsLathe() => MtType is MtType.T or MtType.TT;

        public IniFlow<PrgCondition> Flow
        {
            get
            {
                var flow = new IniFlow<PrgCondition>(this);
                flow.AddSection(nameof(PrgCondition));
                flow.Add(x => x.MtType);
                flow.Add(x => x.OmRpmIs10);
                flow.Add(x => x.RotationType);
                flow.Add(x => x.FreqRate);
                flow.Add(x => x.Amplitude);
                flow.Add(x => x.DivisionCount);
                flow.Add(x => x.FeedUnit);
                flow.Add(x => x.SubCallFormat, "");
                flow.Add(x => x.SubProgramNo, "");
                flow.Add(x => x.MacroNoG1);
                flow.Add(x => x.FixedCycleEnable);
                flow.Add(x => x.FixedCycleMacroNo);
                flow.Add(x => x.TuneMacroNo);
                flow.Add(x => x.AutoTuneMacroVarNo1ForEndTune);
                flow.Add(x => x.AutoTuneMacroVarNo2ForEndWait);
                return flow;
            }
        }

        public void Validate()
        {
            SubCallFormat ??= "";
            SubProgramNo ??= "";
        }

        /// <summary>Before a result is made: a vibration needs a frequency and at least two moves.</summary>
        public void ResultValidate()
        {
            (FreqRate > 0 && DivisionCount >= 2).IfFalseThenException();
        }
    }
}
