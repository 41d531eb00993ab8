using System;

namespace Ralvero.VALVARIO.KMV.HistoryDataSearches
{
    /// <summary>The period of the search a history row came from.</summary>
    public class HistorySearchCondition
    {
        public DateTime BeginDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
