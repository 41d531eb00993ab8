/*
 * Builds per-machine timeline rows for a man–machine chart from median results, in one of two
 * modes: a simple mode that keeps elements per type and a detailed mode that keeps them per area.
 * The first pass places every worker stop and process item end to end on one shared time offset.
 * The second pass runs after that, so that multi-work items can find their anchor in any machine's
 * already placed rows. Process and unknown rows are then filled into the gaps that the placed
 * items leave open, through the mask-aware period builder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;
using GalleVio.Repository;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    public static class ManMachineGraphSeq
    {
        public static List<ManMachineGraphData> CreateGraphData(this ManMachineAllResult result, bool isSimple)
        {
            // Sorting by Duration ascending fixes McIndex, so the shortest machine gets index 0
            // and is laid out first.
            var sortedResult = result.MedianResult.OrderBy(x => x.Value.Duration).ToList();
            var resultDic = sortedResult
                .ToDictionary(x => x.Key, x => isSimple ? x.Value.Simple : x.Value.Detail);
            var graphDataDic = sortedResult
                .Select((x, i) => new
                {
                    Index = i,
                    x.Key,
                    x.Value,
                })
                .ToDictionary(x => x.Key, x => new ManMachineGraphData()
                    {
                        McIndex = x.Index,
                        McId = x.Key,
                        McName = result.Mcs.ValueOrDefault(x.Key).Name,
                        Duration = x.Value.Duration,
                    });
            // The offset is not reset per machine, so each machine's man items continue on the
            // time axis where the previous machine's items ended.
            TimeSpan offset = TimeSpan.Zero;

            foreach (var (mcid, graphData) in graphDataDic)
            {

                // These sorted area id lists give each element a position within its work type,
                // which the detailed mode turns into a shade of the type's colour.
                var insideWorks = resultDic[mcid]
                    .Select(x => x.Key.AreaInfo)
                    .Where(x => x?.WorkType == AreaWorkType.InsideWork)
                    .Select(x => x.AreaId)
                    .OrderBy()
                    .ToList();
                var outsideWorks = resultDic[mcid]
                    .Select(x => x.Key.AreaInfo)
                    .Where(x => x?.WorkType == AreaWorkType.OutsideWork)
                    .Select(x => x.AreaId)
                    .OrderBy()
                    .ToList();
                var otherWorks = resultDic[mcid]
                    .Select(x => x.Key.AreaInfo)
                    .Where(x => x?.WorkType == AreaWorkType.None)
                    .Select(x => x.AreaId)
                    .OrderBy()
                    .ToList();

                // Stops go before processes, and within each type SelectElement puts the longest
                // element first, so this call order sets the left-to-right order on the timeline.
                SelectElement(resultDic[mcid], ManMachineType.Stop_InsideWork)
                    .ForEach(e =>
                    {
                        graphData.Man.Add(CreateManItem(e, ref offset, isSimple, insideWorks.IndexOf(e.Key.AreaInfo.AreaId), insideWorks.LastIndex()));
                    });
                SelectElement(resultDic[mcid], ManMachineType.Stop_OutsideWork)
                    .ForEach(e =>
                    {
                        graphData.Man.Add(CreateManItem(e, ref offset, isSimple, outsideWorks.IndexOf(e.Key.AreaInfo.AreaId), outsideWorks.LastIndex()));
                    });
                SelectElement(resultDic[mcid], ManMachineType.Stop_Other)
                    .ForEach(e =>
                    {
                        graphData.Man.Add(CreateManItem(e, ref offset, isSimple, otherWorks.IndexOf(e.Key.AreaInfo.AreaId), otherWorks.LastIndex()));
                    });
                SelectElement(resultDic[mcid], ManMachineType.Process_InsideWork)
                    .ForEach(e =>
                    {
                        graphData.Man.Add(CreateManItem(e, ref offset, isSimple, insideWorks.IndexOf(e.Key.AreaInfo.AreaId), insideWorks.LastIndex()));
                    });
                SelectElement(resultDic[mcid], ManMachineType.Process_OutsideWork)
                    .ForEach(e =>
                    {
                        graphData.Man.Add(CreateManItem(e, ref offset, isSimple, outsideWorks.IndexOf(e.Key.AreaInfo.AreaId), outsideWorks.LastIndex()));
                    });
                SelectElement(resultDic[mcid], ManMachineType.Process_Other)
                    .ForEach(e =>
                    {
                        graphData.Man.Add(CreateManItem(e, ref offset, isSimple, otherWorks.IndexOf(e.Key.AreaInfo.AreaId), otherWorks.LastIndex()));
                    });
            }

            // This has to be a separate pass because a multi-work element points at another
            // machine through AreaMcId, and that machine's Man row must already be complete.
            foreach (var (mcid, graphData) in graphDataDic)
            {
                SelectElement(resultDic[mcid], ManMachineType.Stop_MultiWork)
                    .ForEach(e =>
                    {
                        // The anchor is the first period of the target machine's first man item
                        // with the same processing flag that matches on work type (simple) or area
                        // id (detail); First throws if no such item exists.
                        var targets = graphDataDic[e.Key.AreaMcId].Man
                            .Where(t => t.Key.McIsProcessing == e.Key.McIsProcessing);
                        var period = isSimple
                            ? targets.First(t => t.Key.AreaInfo.WorkType == e.Key.AreaInfo.WorkType).Items.First()
                            : targets.First(t => t.Key.AreaInfo.AreaId == e.Key.AreaInfo.AreaId).Items.First();
                        graphData.Multi.Add(new ManMachineGraphItem(
                            e.Key,
                            e.ManMachineType.GraphLegendName(),
                            e.ManMachineType.Color(),
                            new[] { new TimePeriod(period.Start, period.Start + e.Duration) }
                        ));
                    });

                // The process row has to cover the total length of all process elements, but it
                // may not overlap this machine's stop items or its multi-work items.
                TimeSpan manDuration = resultDic[mcid].Where(e => e.Key.ManMachineType.IsProcess()).Sum(e => e.Duration);
                var manMaskPeriods = graphData.Man
                    .Where(x => x.Key.ManMachineType.IsProcess().Not())
                    .SelectMany(x => x.Items);
                var machineMaskPeriods = graphData.Multi.SelectMany(x => x.Items);
                // Periods are built from zero, so the process time fills the earliest gaps between
                // the masks.
                var maskPeroids = CreateTimePeriods(manDuration, manMaskPeriods.Concat(machineMaskPeriods).ToList(), TimeSpan.Zero)
                    .Where(x => x.Duration > TimeSpan.Zero)
                    .ToArray();
                graphData.Process.Add(new ManMachineGraphItem(
                    default(ManMachineElementKey),
                    ResStr(1),
                    ManMachineType.Process_Unknown.Color(),
                    maskPeroids)
                );

                var processDuration = SelectElement(resultDic[mcid], ManMachineType.Stop_Unknown)
                    .Sum(x => x.Duration);
                var processMaskPeriods = graphData.Multi.SelectMany(x => x.Items);
                // Unknown time begins where the last process period ends, or at zero when there
                // are none, and it is masked only by multi-work periods.
                var processEnd = graphData.Process.First().Items.LastOrDefault()?.End ?? TimeSpan.Zero;
                var processPeroids = CreateTimePeriods(processDuration, processMaskPeriods.ToList(), processEnd)
                    .Where(x => x.Duration > TimeSpan.Zero)
                    .ToArray();
                graphData.Unknown.Add(new ManMachineGraphItem(
                    default(ManMachineElementKey),
                    ManMachineType.Stop_Unknown.GraphLegendName(),
                    ManMachineType.Stop_Unknown.Color(),
                    processPeroids)
                );
            }

            return graphDataDic.Values.ToList();
        }
        /// <summary>
        /// Returns the elements of one type that have a positive duration, longest first;
        /// zero-length elements never reach the graph.
        /// </summary>
        private static List<ManMachineElement> SelectElement(List<ManMachineElement> source, ManMachineType type)
        {
            return source
                .Where(e => e.ManMachineType == type)
                .Where(e => e.Duration > TimeSpan.Zero)
                .OrderByDescending(e => e.Duration)
                .ToList();
        }

        /// <summary>
        /// Places the element at the current offset and then advances that offset through ref, so
        /// consecutive calls stack their items without gaps.
        /// </summary>
        private static ManMachineGraphItem CreateManItem(ManMachineElement e, ref TimeSpan offset, bool isSimple, int colorIndex, int maxColorIndex)
        {
            Color color = isSimple
                ? e.ManMachineType.Color()
                : GradualColor(e.ManMachineType.Color(), colorIndex, maxColorIndex);
            var result = new ManMachineGraphItem(e.Key, GraphLegend(e, isSimple), color, new[] { new TimePeriod(offset, offset + e.Duration) });
            offset = offset + e.Duration;
            return result;
        }
        /// <summary>
        /// Scales the colour with a factor that falls linearly from 1 at index 0 to 0.5 at
        /// maxIndex; for example, index 1 of maxIndex 2 gives 1 - 1*0.5/2 = 0.75. When maxIndex is
        /// 0 or less the factor stays 1, which also avoids dividing by zero.
        /// </summary>
        private static Color GradualColor(Color color, int index, int maxIndex)
        {
            double min = 0.5;
            double max = 1;
            double v = maxIndex > 0 ? max - (index * (max - min) / maxIndex) : max;
            return color.MulV(v);
        }

        /// <summary>
        /// The simple mode labels an item by its type alone, while the detailed mode labels it from
        /// the element key.
        /// </summary>
        private static string GraphLegend(ManMachineElement e, bool isSimple)
        {
            if (isSimple)
            {
                return e.ManMachineType.GraphLegendName();
            }
            else
            {
                return e.Key.ToGraphLegendName();
            }
        }

        /// <summary>
        /// Lays out duration worth of time starting at start, splitting it around the masks. For
        /// example, duration 10 from 0 with mask [3,5) gives [0,3), then a recursive call with 7
        /// starting at 5 gives [5,12).
        /// </summary>
        private static IEnumerable<TimePeriod> CreateTimePeriods(TimeSpan duration, IList<TimePeriod> maskTimes, TimeSpan start)
        {
            var masks = maskTimes
                .Where(x => x.Duration > TimeSpan.Zero)
                .OrderBy(x => x.Start)
                .ToList();
            var validStart = start;
            // When start falls inside a mask, the layout begins at the end of that mask instead.
            var mask1 = masks.FirstOrDefault(x => x.Start <= start && start < x.End);
            if (mask1 != null)
            {
                validStart = mask1.End;
            }

            // The duration check comes after the start adjustment, but because this is an
            // iterator, nothing runs until the result is enumerated.
            if (duration <= TimeSpan.Zero) { yield break; }

            var end = validStart + duration;
            var mask = masks.FirstOrDefault(x => x.Start >= validStart);
            if (mask == null)
            {
                yield return new TimePeriod(validStart, end);
                yield break;
            }

            // The remaining time would run into the next mask, so the period is cut at the mask's
            // start and the rest continues from the mask's end. The masks passed on are already
            // filtered and sorted.
            if (end > mask.Start)
            {
                end = mask.Start;
                var period = new TimePeriod(validStart, end);
                yield return period;
                foreach (var p in CreateTimePeriods(duration - period.Duration, masks, mask.End))
                {
                    yield return p;
                }
            }
            else
            {
                yield return new TimePeriod(validStart, end);
            }
        }

        /// <summary>
        /// Looks up a localised string by number within the ManMachineGraphSeq section.
        /// </summary>
        private static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get("ManMachineGraphSeq", no);
        }
    }

}
