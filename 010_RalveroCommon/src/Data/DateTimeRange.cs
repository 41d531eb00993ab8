using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Common.Data {
    /// <summary>A date-time span.</summary>
    public interface IDateTimeRange {
        DateTime BeginDate { get; }
        DateTime EndDate { get; }
    }

    public class DateTimeRange : IDateTimeRange {
        public DateTimeRange() { }

        public DateTimeRange(DateTime beginDate, DateTime endDate) {
            BeginDate = beginDate;
            EndDate = endDate;
        }

        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }

        public List<DateTime> GetDates(int intervalMsec) => GetDates(TimeSpan.FromMilliseconds(intervalMsec));

        /// <summary>BeginDate, BeginDate + interval, ... while not past EndDate.</summary>
        public List<DateTime> GetDates(TimeSpan interval) {
            var ret = new List<DateTime>();
            if (interval <= TimeSpan.Zero) return ret;
            for (var d = BeginDate; d <= EndDate; d += interval) ret.Add(d);
            return ret;
        }
    }

    public static partial class IDateTimeRangeMixIn {
        public static bool ContainsDate(this IDateTimeRange range, DateTime date) => range.BeginDate <= date && date <= range.EndDate;

        /// <summary>BeginDate, BeginDate + intervalMsec, ... while not past EndDate (intervalMsec may be below 1).</summary>
        public static List<DateTime> GetDates(this IDateTimeRange range, double intervalMsec) =>
            new DateTimeRange(range.BeginDate, range.EndDate).GetDates(TimeSpan.FromTicks((long)(intervalMsec * TimeSpan.TicksPerMillisecond)));

        public static TimeSpan Span(this IDateTimeRange range) => range.EndDate - range.BeginDate;

        /// <summary>The middle of the range.</summary>
        public static DateTime CenterDate(this IDateTimeRange range) => range.BeginDate + TimeSpan.FromTicks(range.Span().Ticks / 2);

        /// <summary>
        /// The item whose span holds date, found by binary search over items sorted by BeginDate;
        /// null (default) when none holds it.
        /// </summary>
        public static T FindByBinarySearch<T>(this IList<T> items, DateTime date) where T : IDateTimeRange {
            int lo = 0, hi = items.Count - 1;
            while (lo <= hi) {
                int mid = (lo + hi) / 2;
                var item = items[mid];
                if (date < item.BeginDate) hi = mid - 1;
                else if (date > item.EndDate) lo = mid + 1;
                else return item;
            }
            return default(T);
        }

        /// <summary>The first item whose span holds date; null (default) when none.</summary>
        public static T Find<T>(this IEnumerable<T> items, DateTime date) where T : IDateTimeRange => items.FirstOrDefault(x => x.ContainsDate(date));

        /// <summary>For each date, the items whose span holds it (an item may come more than once).</summary>
        public static IEnumerable<T> FindItems<T>(this IEnumerable<T> items, IEnumerable<DateTime> dates) where T : IDateTimeRange {
            var list = items.ToList();
            return dates.SelectMany(d => list.Where(x => x.ContainsDate(d)));
        }
    }
}
