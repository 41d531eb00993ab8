/*
 * Tune axis of chip fragmentation: X, the zero default, Y or Z.
 */
namespace GalleVio.ChipFragmentationPrgs
{
    public enum TuneAxisType
    {
        X,
        Y,
        Z,
    }
}
