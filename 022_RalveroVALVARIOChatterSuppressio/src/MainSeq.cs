using GalleVio.ChipFragmentationPrgs;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.ChatterSuppressionPrgPlugin
{
    /// <summary>State of the program maker: the chosen machine and the output form.</summary>
    public class MainSeq
    {
        public MachineInfo CurrentMcInfo { get; set; }
        public OutFormatType OutFormat { get; set; }
    }
}
