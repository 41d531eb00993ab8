namespace GalleVio
{
    public class SearchResult<T>
    {
    }
}
