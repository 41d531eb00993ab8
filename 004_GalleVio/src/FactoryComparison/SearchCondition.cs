using System;
using System.Collections.Generic;

namespace GalleVio.FactoryComparison
{
    /// <summary>Which machines and which span the factory comparison aggregates, and how it groups and sorts them.</summary>
    public class SearchCondition : PropertiesConfigBase
    {
        public DateTime SpanStart { get; set; }
        public DateTime SpanEnd { get; set; }
        public List<string> TargetIds { get; set; } = new List<string>();
        public GroupType GroupType { get; set; }
        public GroupType GraphGroupType { get; set; }
        public SortType SortType { get; set; }
        /// <summary>Rates count only the time the machines were powered on.</summary>
        public bool PowerOnOnly { get; set; }
    }
}
