/*
 * Declared with no members; only its zero default value exists.
 */
namespace GalleVio.CutResults
{
    public enum CutResultTrendStrType
    {
    }
}
