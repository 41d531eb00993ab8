using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs
{
    /// <summary>What a condition means for reading the cut result and writing the program.</summary>
    public class PrgConditionSeq
    {
        private readonly PrgCondition cond;

        public PrgConditionSeq(PrgCondition cond)
        {
            this.cond = cond;
        }

        /// <summary>Surface speed conditions read S in m/min, the others in rpm.</summary>
        public CutResultTrendType GetModalSTrendType(MachineInfo mcInfo) =>
            cond.RotationType == RotationType.SurfaceSpeed ? CutResultTrendType.ModalSMPerMin : CutResultTrendType.ModalS;

        public CutResultTrendType GetModalFTrendType(MachineInfo mcInfo) =>
            cond.FeedUnit == FeedUnitType.PerRev ? CutResultTrendType.ModalFRev : CutResultTrendType.ModalF;

        public int GetMacroNoG1() => cond.MacroNoG1;
    }
}
