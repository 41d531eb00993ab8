using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Work
{
    /// <summary>
    /// 工具使用区間: one tool's span with its load statistics and the cut spans inside it
    /// </summary>
    public class ToolSpan : IDateTimeRange
    {
        public int ToolNo { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public Statistics Load { get; } = new Statistics();
        public Statistics CutRate { get; } = new Statistics();
        public Statistics FeedRate { get; } = new Statistics();
        public Statistics RawCutForce { get; } = new Statistics();
        public bool ToolIsH { get; set; }
        public List<CutSpan> CutSpans { get; } = new List<CutSpan>();

        /// <summary>切削時間 (sum of the cut spans)</summary>
        public TimeSpan CutSpan => new TimeSpan(CutSpans.Sum(x => (x.EndDate - x.BeginDate).Ticks));

        /// <summary>非切削時間 (the rest of the span)</summary>
        public TimeSpan NoCutSpan => EndDate - BeginDate - CutSpan;

        /// <summary>BeginDate から EndDate まで interval [ms] ごとの時刻</summary>
        public List<DateTime> GetDates(int interval)
        {
            var ret = new List<DateTime>();
            for (var d = BeginDate; d < EndDate; d = d.AddMilliseconds(interval)) ret.Add(d);
            return ret;
        }
    }
}
