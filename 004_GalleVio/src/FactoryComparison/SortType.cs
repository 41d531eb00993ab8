/*
 * Sort order of the factory comparison; only Name is declared.
 */
namespace GalleVio.FactoryComparison
{
    public enum SortType
    {
        Name,
    }
}
