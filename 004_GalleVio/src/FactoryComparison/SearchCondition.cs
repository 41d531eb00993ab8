using System;
using System.Collections.Generic;
using GalleVio.AzureDb;
using Ralvero.Common.Data;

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
        public AggregateType AggregateType { get; set; }
        /// <summary>The values a dashboard app of the comparison holds (the standalone screen uses the application's).</summary>
        public AppValuesConfig AppValues { get; } = new AppValuesConfig();
        /// <summary>The grouping the labels show: the graph's when it groups by date, else the place grouping.</summary>
        public GroupType DisplayGroupType => GraphGroupType.IsOperatingRatioType() ? GraphGroupType : GroupType;
    }
}
