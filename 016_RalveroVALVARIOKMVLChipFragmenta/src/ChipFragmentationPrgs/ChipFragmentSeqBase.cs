using GalleVio.ChipFragmentationPrgs;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs
{
    /// <summary>What a chip-fragmentation run works on: the machine and the output form.</summary>
    public abstract class ChipFragmentSeqBase
    {
        public MachineInfo CurrentMcInfo { get; set; }

        public OutFormatType OutFormat { get; set; }

        /// <summary>An OSP-controlled lathe.</summary>
        public static bool IsOSP_T(MachineInfo mc) => mc.NcIsOsp && mc.GetMtType() is MtType.T or MtType.TT;
    }
}
