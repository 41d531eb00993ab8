using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.KMV.Controls.VolumeViews
{
    /// <summary>
    /// 操作量の情報: the parts made in each graph period, read from the machine's stored operation records.
    /// </summary>
    public class VolumeViewData
    {
        /// <summary>The volumes counted last, by period begin and process.</summary>
        public Dictionary<DateTime, Dictionary<string, VolumeCount>> Volumes { get; private set; } = new Dictionary<DateTime, Dictionary<string, VolumeCount>>();

        /// <summary>
        /// Reads the target machine's operation records of the config's range and counts them into the periods
        /// that begin at dates; the last period ends at the day after config.EndDate (at the same time of day).
        /// </summary>
        public Dictionary<DateTime, Dictionary<string, VolumeCount>> Read(LoadResultConfig config, IList<DateTime> dates)
        {
            var endDate = config.EnableDayNightShiftTime ? config.EndDate.AddDays(1) : config.EndDate;
            var operations = new Operations();
            operations.Read(config.TargetMc, config.BeginDate.Date, endDate);
            var ops = operations.PathItems.Values.SelectMany(x => x.Values).SelectMany(x => x);
            var periodEnd = config.EndDate.Date.AddDays(1) + dates.FirstOrDefault().TimeOfDay;
            this.Volumes = Count(ops, dates, periodEnd);
            return this.Volumes;
        }

        /// <summary>
        /// A record whose parts counter went up (ValueCountUp) adds its VolumeCount to the period its BeginDate
        /// falls in ([dates[i], dates[i + 1]), the last up to periodEnd), under its process string (ProcessStr:
        /// the main program name when it has none). Every period gets an entry, empty when nothing was made.
        /// </summary>
        public static Dictionary<DateTime, Dictionary<string, VolumeCount>> Count(IEnumerable<Operation> ops, IList<DateTime> dates, DateTime periodEnd)
        {
            var ret = dates.ToDictionary(x => x, x => new Dictionary<string, VolumeCount>());
            foreach (var op in ops.Where(x => x.ValueCountUp))
            {
                var index = dates.Count - 1;
                while (index >= 0 && op.BeginDate < dates[index]) index--;
                if (index < 0 || op.BeginDate >= periodEnd) continue;

                var name = op.ProcessStr ?? "";
                var counts = ret[dates[index]];
                if (!counts.ContainsKey(name)) counts.Add(name, new VolumeCount());
                counts[name].Count += op.VolumeCount;
            }
            return ret;
        }
    }
}
