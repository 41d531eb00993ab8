using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>A filter of a search condition: when Enabled, only records whose field holds one of Info.</summary>
    public class SearchFilter<T>
    {
        public bool Enabled { get; set; }
        public List<T> Info { get; set; } = new List<T>();
    }
}
