/*
 * One production plan: order data, dates, minute settings, a total item and a list of per-day
 * items. Add appends an item dated at midnight of the given day. The indexer returns the first
 * item whose Date equals the day's date, so the time of day is ignored: after Add at 10:30,
 * this[18:00 of the same day] finds that item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio.ProductionPlans
{
    public class ProductionPlan
    {
        public string Id { get; set; }
        public string OrderNo { get; set; }
        public string Client { get; set; }
        public string PartsName { get; set; }
        public string PartsNo { get; set; }
        public string ProcessName { get; set; }
        public string IntensityMode { get; set; }
        public DateTime DeliveryDate { get; set; }
        public DateTime FinishDate { get; set; }
        public DateTime ArrivalDate { get; set; }
        public DateTime StartDate { get; set; }
        public bool AutoExpirationDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string AutoProcessMinuteStr { get; set; }
        public string StopInPrgMinuteStr { get; set; }
        public double FirstSetupMinute { get; set; }
        public double LastSetupMinute { get; set; }
        public double SpareRate { get; set; }
        public string Comment { get; set; }
        /// <summary>The total of the plan (its count and comment).</summary>
        public ProductionPlanItem Sum { get; } = new ProductionPlanItem();
        public List<ProductionPlanItem> Days { get; } = new List<ProductionPlanItem>();

        /// <summary>
        /// Does not look for an existing item of the day. A second Add for the same day appends a
        /// duplicate, and the indexer never returns it because it stops at the first match.
        /// </summary>
        public ProductionPlanItem Add(DateTime day)
        {
            // .Date truncates to midnight, which lets the indexer match by day alone.
            var item = new ProductionPlanItem { Date = day.Date };
            Days.Add(item);
            return item;
        }

        /// <summary>The plan's entry of the day, null when it has none.</summary>
        public ProductionPlanItem this[DateTime day] => Days.FirstOrDefault(x => x.Date == day.Date);
    }
}
