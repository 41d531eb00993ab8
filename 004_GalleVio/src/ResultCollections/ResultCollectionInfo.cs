/*
 * A class with no members, so it carries no data.
 */
namespace GalleVio.ResultCollections
{
    public class ResultCollectionInfo
    {
    }
}
