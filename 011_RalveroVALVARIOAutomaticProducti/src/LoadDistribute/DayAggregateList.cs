using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute
{
    /// <summary>The day aggregates per machine id and day, and their monthly sums.</summary>
    internal class DayAggregateList : Dictionary<string, Dictionary<DateTime, DayAggregateInfo>>
    {
        /// <summary>Processed hours per machine id and month (first day).</summary>
        public Dictionary<string, Dictionary<DateTime, double>> MonthlyProcessTime { get; } = new Dictionary<string, Dictionary<DateTime, double>>();

        /// <summary>Takes the aggregates of the shown months; a machine's month without days sums to 0.</summary>
        public void SetData(List<IAggregate> aggregates, List<DateTime> months)
        {
            Clear();
            MonthlyProcessTime.Clear();
            foreach (var group in aggregates.GroupBy(x => x.McId))
            {
                this[group.Key] = group.GroupBy(x => x.AggregateFrom.Date).ToDictionary(x => x.Key, x => new DayAggregateInfo { ProcessTime = x.Sum(y => y.OperationTime) });
                MonthlyProcessTime[group.Key] = months.ToDictionary(m => m, m => this[group.Key].Where(x => x.Key.Year == m.Year && x.Key.Month == m.Month).Sum(x => x.Value.ProcessTime));
            }
        }
    }

    internal class DayAggregateInfo
    {
        public double ProcessTime { get; set; }
    }
}
