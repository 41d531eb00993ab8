/*
 * Output formats of a chip fragmentation program; FormatOut is the zero default.
 */
namespace GalleVio.ChipFragmentationPrgs
{
    public enum OutFormatType
    {
        FormatOut,
        CustomMacro,
        AutoTuneCustomMacro,
    }
}
