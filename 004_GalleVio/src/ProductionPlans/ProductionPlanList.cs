using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio.ProductionPlans
{
    /// <summary>The plans of one machine over a span of days, with the comments on the daily totals.</summary>
    public class ProductionPlanList
    {
        public ProductionPlanListConfig Config { get; } = new ProductionPlanListConfig();
        public List<ProductionPlan> Items { get; } = new List<ProductionPlan>();
        /// <summary>The total over the whole span (its comment).</summary>
        public ProductionPlanItem Sum { get; } = new ProductionPlanItem();
        /// <summary>The totals of the days, one a day.</summary>
        public List<ProductionPlanItem> Sums { get; } = new List<ProductionPlanItem>();

        public ProductionPlanItem AddSum(DateTime day)
        {
            var sum = new ProductionPlanItem { Date = day.Date };
            Sums.Add(sum);
            return sum;
        }

        /// <summary>The day's total, or a new empty one when the day has none.</summary>
        public ProductionPlanItem GetSum(DateTime day) => Sums.FirstOrDefault(x => x.Date == day.Date) ?? new ProductionPlanItem { Date = day.Date };
    }

    /// <summary>Machine and span of a plan list.</summary>
    public class ProductionPlanListConfig
    {
        public string McId { get; set; } = "";
        public DateTime DateMin { get; set; }
        public DateTime DateMax { get; set; }
        /// <summary>Days from DateMin to DateMax, both included.</summary>
        public int DayCount => DateMax < DateMin ? 0 : (DateMax.Date - DateMin.Date).Days + 1;
        public List<DateTime> GetDates() => Enumerable.Range(0, DayCount).Select(i => DateMin.Date.AddDays(i)).ToList();
    }

    /// <summary>The counts and minutes of a plan on one day (or its total).</summary>
    public class ProductionPlanItem
    {
        public DateTime Date { get; set; }
        public int PlanCount { get; set; }
        public int FinishCount { get; set; }
        public int NgCount { get; set; }
        public int CorrectCount { get; set; }
        public double PlanMinute { get; set; }
        public double FinishMinute { get; set; }
        public string PlanMinuteStr => PlanMinute.ToString();
        public string FinishMinuteStr => FinishMinute.ToString();
        public string Comment { get; set; } = "";
    }
}
