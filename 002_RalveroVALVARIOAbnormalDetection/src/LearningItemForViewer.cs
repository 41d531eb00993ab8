/*
 * Extends LearningItem with viewer data: file column count, colour, maximum width, process trends
 * and a refresh key, all persisted through the extended Flow. An item is built either from a CSV
 * file, taking the field count of its first row, or from a ProcessEnd, optionally split into
 * hour-long date ranges. SetXys turns a list of trends into one evenly spaced sample series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.Ai;
using GalleVio.AzureDb;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>表示用</summary>
    public class LearningItemForViewer : LearningItem
    {
        /// <summary>
        /// Field count of the CSV's first row, or 0 for an empty file.
        /// </summary>
        public int FileColCount { get; set; }
        public Color Color { get; set; }
        /// <summary>-1:指定なし。すべて描く場合</summary>
        public int MaxWidth { get; set; } = -1;
        public List<ProcessTrend> ProcessTrends { get; } = new List<ProcessTrend>();

        public string ItemsValueRefreshKey { get; set; } = "";
        public LearningItemForViewer()
        {
        }
        /// <summary>
        /// Copies the process end into the item's own ProcessEnd and leaves File null, so these
        /// items carry no source file.
        /// </summary>
        private LearningItemForViewer(ProcessEnd processEnd, DateTimeRange targetDateRange)
        {
            this.ProcessEnd.CopyFrom(processEnd);
            this.File = null;
            this.TargetDateRange = targetDateRange;
        }
        public LearningItemForViewer(FileInfo file)
        {
            this.File = file;
            using (var reader = new CsvStreamReader(File.FullName))
            {
                FileColCount = reader.EndOfStream ? 0 : reader.ReadLine().Count;
            }
        }
        public static List<LearningItemForViewer> NewItems(ProcessEnd processEnd, SearchConfig config)
        {
            // Without hourly splitting, or with no end date set, one item with an empty date range
            // is returned.
            if (!config.CanDividByHour || processEnd.EndDate == default(DateTime))
                return new List<LearningItemForViewer>{new LearningItemForViewer(processEnd, new DateTimeRange())};
            // The hour count is rounded up and every range is capped at EndDate; a 10:00–12:30
            // span gives 3 items, 10–11, 11–12 and 12–12:30.
            return processEnd.Span.TotalHours.Ceiling().ToInt().Times()
                .ToList(new Func<int, LearningItemForViewer>((i) =>
                {
                    var dateRange = new DateTimeRange
                    {
                        BeginDate = (processEnd.StartDate.AddHours(i), processEnd.EndDate).Min(),
                        EndDate = (processEnd.StartDate.AddHours(i + 1), processEnd.EndDate).Min(),
                    };
                    return new LearningItemForViewer(processEnd, dateRange);
                }));
        }

        /// <summary>
        /// Adds the viewer properties and their defaults to the base flow so they are read and
        /// written with the item.
        /// </summary>
        protected override IniFlow<LearningItem> Flow
        {
            get
            {
                var flow = base.Flow;
                flow.Add(x => FileColCount, 0);
                flow.Add(x => Color, Color.Black);
                flow.Add(x => MaxWidth, -1);
                flow.AddChildConfigList(ProcessTrends, "ProcessTrends");
                flow.Add(x => ItemsValueRefreshKey, "");

                return flow;
            }
        }

        public void SetXys(IList<ProcessTrend> trends)
        {
            // Values of all trends are concatenated in list order, and the spacing comes from the
            // first trend's interval only (0 if the list is empty); two trends of 3 values at 0.5
            // s give x = 0, 0.5, …, 2.5.
            var items = trends.SelectMany(x => x.Values).ToList();
            var sec = trends.FirstOrDefault()?.Interval.TotalSeconds ?? 0;
            var xs = Enumerable.Range(0, items.Count)
                .Select(x => x * sec).ToFloats().ToList();
            base.SetXys(xs, items);
            this.ProcessTrends.Initialize(trends);
        }
    }
}
