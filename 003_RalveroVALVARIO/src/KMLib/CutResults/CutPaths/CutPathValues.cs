/*
 * Turns one path of a cut result into drawable segments for a path graph. The constructor first
 * builds a CutPathTimeSeries and splits its samples into CutPathValue segments wherever the
 * operation, tool or program span changes. It then splits those segments again wherever a step
 * jumps further than a share of DifMax, and finally computes X, Y and Z bounds over every kept
 * point. The order matters, because the second split reads the DifMax that the first one sets.
 * Range, Min, Max, Center, Width and WidthMost all read those bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    public class CutPathValues : List<CutPathValue>
    {
        public const int AllViewsBValue = int.MinValue;

        public CutPathValues()
        {
        }

        public CutPathValues(ICutResult result, int pathIndex, CutPathGraphConfig config)
            : this()
        {
            // With no result or no such path, the list stays empty, TimeSeries stays null and all
            // bounds stay 0.
            if (result == null)
            {
                return;
            }

            if (!result.PathResults.ContainsKey(pathIndex))
            {
                return;
            }

            TimeSeries = CutPathTimeSeries.CreateValuesFromResult(result, pathIndex, config);

            var values = CreateValuesFromTimeSeries(TimeSeries, result, pathIndex);

            values = RemoveDifBigValue(values, config);

            AddRange(values);

            // Bounds use only the points left after both splits, so points in segments dropped for
            // having fewer than two points do not count.
            var xs = this.Select(x => x.Xs).Flat().ToList();

            var ys = this.Select(x => x.Ys).Flat().ToList();

            var zs = this.Select(x => x.Zs).Flat().ToList();

            XMin = xs.MinOrDefault(0);

            XMax = xs.MaxOrDefault(0);

            // A flat or empty axis would have zero width, so it is widened by 1 on each side. For
            // example, all X at 5 gives 4 to 6, and no points, read as 0, give -1 to 1.
            if (XMin.NearlyEquals(XMax))
            {
                XMin -= 1;

                XMax += 1;
            }

            YMin = ys.MinOrDefault(0);

            YMax = ys.MaxOrDefault(0);

            if (YMin.NearlyEquals(YMax))
            {
                YMin -= 1;

                YMax += 1;
            }

            ZMin = zs.MinOrDefault(0);

            ZMax = zs.MaxOrDefault(0);

            if (ZMin.NearlyEquals(ZMax))
            {
                ZMin -= 1;

                ZMax += 1;
            }
        }

        public float DifMax { get; set; }
        public CutPathTimeSeries TimeSeries { get; }
        public float XMax { get; set; }
        public float XMin { get; set; }
        public float YMax { get; set; }
        public float YMin { get; set; }
        public float ZMax { get; set; }
        public float ZMin { get; set; }

        public float WidthMost => new List<float>
                                  {
                                      Width(McAxisType.X),
                                      Width(McAxisType.Y),
                                      Width(McAxisType.Z)
                                  }.Max();

        public float Center(McAxisType type)
        {
            return Range(type).Center;
        }

        /// <summary>
        /// Walks the series with a stride. Each visited sample is appended to the open segment
        /// unless all six axes nearly equal the previous visited sample. The segment closes when
        /// the operation type, tool number or program span changes, and segments with fewer than
        /// two points are dropped.
        /// </summary>
        private List<CutPathValue> CreateValuesFromTimeSeries(CutPathTimeSeries ts, ICutResult result, int pathIndex)
        {
            var xs = ts.Xs;

            var ys = ts.Ys;

            var zs = ts.Zs;

            // Z is corrected with AxisZ_AddValues into a new list. ts.Zs itself keeps the
            // uncorrected values, while the segments, DifMax and the bounds use the corrected
            // ones.
            var addedValZs = new List<float>();

            for (var i = 0; i < zs.Count; i++)
            {
                addedValZs.Add(zs[i] + ts.AxisZ_AddValues[i]);
            }

            zs = addedValZs;
            var dbs = ts.Bs;

            var das = ts.As;

            var dcs = ts.Cs;

            // The stride keeps the visited samples to at most 20000. It is 1 below 20000 samples;
            // for example, 45000 samples give 45000 / 20000 + 1 = 3, so every third sample is
            // visited.
            var grIdWidth = (ts.Count / 20000 + 1).ToOver(1);

            DifMax = 0;

            CutPathValue currentValue = null;

            var result2 = new List<CutPathValue>();

            for (var i = 0; i < ts.Count; i += grIdWidth)
            {
                if (i != 0)
                {
                    // DifMax tracks the largest absolute X, Y or Z step between consecutive
                    // visited samples, including steps that fall at segment breaks.
                    DifMax = (xs[i] - xs[i - grIdWidth]).Abs().ToOver(DifMax);

                    DifMax = (ys[i] - ys[i - grIdWidth]).Abs().ToOver(DifMax);

                    DifMax = (zs[i] - zs[i - grIdWidth]).Abs().ToOver(DifMax);
                }

                if (i != 0)
                {
                    var valEquals = xs[i].NearlyEquals(xs[i - grIdWidth])
                                    && ys[i].NearlyEquals(ys[i - grIdWidth])
                                    && zs[i].NearlyEquals(zs[i - grIdWidth])
                                    && dbs[i].NearlyEquals(dbs[i - grIdWidth])
                                    && das[i].NearlyEquals(das[i - grIdWidth])
                                    && dcs[i].NearlyEquals(dcs[i - grIdWidth]);

                    // A sample equal on all six axes to the previous visited one is not added, and
                    // its index is not recorded in TsIndexs.
                    if (!valEquals)
                    {
                        currentValue.Xs.Add(xs[i]);

                        currentValue.Ys.Add(ys[i]);

                        currentValue.Zs.Add(zs[i]);

                        currentValue.Bs.Add(dbs[i]);

                        currentValue.As.Add(das[i]);

                        currentValue.Cs.Add(dcs[i]);

                        currentValue.TsIndexs.Add(i);
                    }
                }

                var ct          = ts.TimeStamps[i];
                var opType      = ts.OperationTypes[i];
                var tNo         = ts.ToolNos[i];
                var spBeforeCut = result.PathResults[pathIndex].PrgSpans.FindByBinarySearch(ct);

                if (i != 0)
                {
                    // A sample that differed from the previous one was already appended above. At
                    // a break, that point therefore ends the old segment and also starts the new
                    // one, which keeps adjacent segments joined.
                    if (currentValue.OperationType != opType || currentValue.ToolNo != tNo || currentValue.PrgSpan != spBeforeCut)
                    {
                        if (currentValue.Xs.Count >= 2)
                        {
                            result2.Add(currentValue);
                        }

                        currentValue = null;
                    }
                }

                // Reached on the first sample and after every break; the new segment takes its
                // operation, tool and span from this sample.
                if (currentValue == null)
                {
                    currentValue         = new CutPathValue();
                    currentValue.PrgSpan = spBeforeCut;
                    currentValue.OperationType = opType;
                    currentValue.ToolNo        = tNo;
                    currentValue.Xs.Add(xs[i]);
                    currentValue.Ys.Add(ys[i]);
                    currentValue.Zs.Add(zs[i]);
                    currentValue.Bs.Add(dbs[i]);
                    currentValue.As.Add(das[i]);
                    currentValue.Cs.Add(dcs[i]);
                    currentValue.TsIndexs.Add(i);
                }
            }

            if (currentValue != null && currentValue.Xs.Count >= 2)
            {
                result2.Add(currentValue);
            }

            return result2;
        }

        public float Max(McAxisType type)
        {
            return Range(type).Max;
        }

        public float Min(McAxisType type)
        {
            return Range(type).Min;
        }

        /// <summary>
        /// Axes other than X, Y and Z get a fixed range of 0 to 1.
        /// </summary>
        public Range<float> Range(McAxisType type)
        {
            switch (type)
            {
                case McAxisType.X:
                    return Ralvero.Common.Data.Range.New(XMin, XMax);

                case McAxisType.Y:
                    return Ralvero.Common.Data.Range.New(YMin, YMax);

                case McAxisType.Z:
                    return Ralvero.Common.Data.Range.New(ZMin, ZMax);

                default:
                    return Ralvero.Common.Data.Range.New(0f, 1f);
            }
        }

        /// <summary>
        /// 差分が最大値から一定比率以上はなれた値を除く
        /// </summary>
        private List<CutPathValue> RemoveDifBigValue(IEnumerable<CutPathValue> srcs, CutPathGraphConfig config)
        {
            // The split threshold is a percentage of DifMax. For example, DifMax 10 with
            // DifThresholdPer 50 gives 5, so any X, Y or Z step above 5 starts a new piece.
            var dif = DifMax * config.DifThresholdPer / 100;

            var result = new List<CutPathValue>();

            foreach (var src in srcs)
            {
                CutPathValue curr = null;

                for (var i = 0; i < src.Xs.Count; i++)
                {
                    if (i != 0)
                    {
                        // The point after a jump does not join the previous piece; it becomes the
                        // first point of the next piece, which copies the source's span, operation
                        // and tool.
                        if ((src.Xs[i] - src.Xs[i - 1]).Abs() > dif || (src.Ys[i] - src.Ys[i - 1]).Abs() > dif || (src.Zs[i] - src.Zs[i - 1]).Abs() > dif)
                        {
                            if (curr.Xs.Count >= 2)
                            {
                                result.Add(curr);
                            }

                            curr = null;
                        }
                    }

                    if (curr == null)
                    {
                        curr               = new CutPathValue();
                        curr.PrgSpan       = src.PrgSpan;
                        curr.OperationType = src.OperationType;
                        curr.ToolNo        = src.ToolNo;
                    }

                    curr.Xs.Add(src.Xs[i]);
                    curr.Ys.Add(src.Ys[i]);
                    curr.Zs.Add(src.Zs[i]);
                    curr.Bs.Add(src.Bs[i]);
                    curr.As.Add(src.As[i]);
                    curr.Cs.Add(src.Cs[i]);
                    curr.TsIndexs.Add(src.TsIndexs[i]);
                }

                // Pieces with fewer than two points, such as a single point isolated between two
                // jumps, are dropped.
                if (curr.Xs.Count >= 2)
                {
                    result.Add(curr);
                }
            }

            return result;
        }

        public float Width(McAxisType type)
        {
            return Range(type).Width;
        }
    }
}
