/*
 * Builds, for one machining path of a cut result, a set of equal-length per-sample series: trend
 * values keyed by CutResultTrendType, time stamps, operation types, tool numbers, tool lengths and
 * a Z correction. CreateValuesFromResult is the only code here that fills Trends and sets Count.
 * The axis properties and the indexer therefore work only on an instance it returned; on one built
 * by the constructor alone, Trends is empty and they throw KeyNotFoundException. Every series is
 * cut or zero-padded to Count, so any index below Count is valid in all of them. GetAngle and
 * GetIndex read the filled series back by sample index or by time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Manuals;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    public class CutPathTimeSeries : IAxisValues
    {
        /// <summary>
        /// Sets Coordinate and empty lists only; Trends stays empty and Count stays 0 until
        /// CreateValuesFromResult fills them.
        /// </summary>
        public CutPathTimeSeries(McAxisCoordinate coor)
        {
            TimeStamps = new List<DateTime>();
            OperationTypes = new List<OperationType>();
            ToolNos = new List<int>();
            Coordinate = coor;
            CalcToolLength = new List<double>();
        }

        public int Count { get; private set; }
        public List<OperationType> OperationTypes { get; }
        public List<DateTime> TimeStamps { get; }
        public List<int> ToolNos { get; }
        public List<double> CalcToolLength { get; set; }

        /// <summary>
        /// Holds one list per loaded trend type; once CreateValuesFromResult fills it, each list
        /// has Count entries.
        /// </summary>
        public Dictionary<CutResultTrendType, List<float>> Trends { get; set; }            = new Dictionary<CutResultTrendType, List<float>>();

        public McAxisCoordinate Coordinate { get; set; }

        /// <summary>
        /// These properties read Trends directly, so they return the stored list itself rather than
        /// a new one, and they throw KeyNotFoundException for a trend type that was not loaded.
        /// </summary>
        public List<float> AbsoluteXs => Trends[CutResultTrendType.AbsolutaX];
        public List<float> AbsoluteYs => Trends[CutResultTrendType.AbsolutaY];
        public List<float> AbsoluteZs => Trends[CutResultTrendType.AbsolutaZ];
        public List<float> AbsoluteAs => Trends[CutResultTrendType.AbsolutaA];
        public List<float> AbsoluteBs => Trends[CutResultTrendType.AbsolutaB];
        public List<float> AbsoluteCs => Trends[CutResultTrendType.AbsolutaC];
        /// <summary>
        /// The coordinate-dependent axes look up the key McAxisCoordinateMixIn derives from
        /// Coordinate and the axis; if Coordinate is later set to one whose keys were not loaded,
        /// the lookup throws.
        /// </summary>
        public List<float> As => Trends[McAxisCoordinateMixIn.CutResultTrendType(Coordinate, McAxisType.A)];
        public List<float> Bs => Trends[McAxisCoordinateMixIn.CutResultTrendType(Coordinate, McAxisType.B)];
        public List<float> Cs => Trends[McAxisCoordinateMixIn.CutResultTrendType(Coordinate, McAxisType.C)];
        public List<float> FeedRates => Trends[CutResultTrendType.FeedRate];
        public List<float> LoadPercentData => Trends[CutResultTrendType.MainAxisLoadPer];
        public List<float> MainAxisRevs => Trends[CutResultTrendType.MainAxisRev];
        public List<float> ModalFs => Trends[CutResultTrendType.ModalF];
        public List<float> ModalSs => Trends[CutResultTrendType.ModalS];
        public List<float> TOffsetMachineXs => Trends[CutResultTrendType.TOffsetMachineX];
        public List<float> TOffsetMachineYs => Trends[CutResultTrendType.TOffsetMachineY];
        public List<float> TOffsetMachineZs => Trends[CutResultTrendType.TOffsetMachineZ];
        public List<float> TOffsetMachineAs => Trends[CutResultTrendType.TOffsetMachineA];
        public List<float> TOffsetMachineBs => Trends[CutResultTrendType.TOffsetMachineB];
        public List<float> TOffsetMachineCs => Trends[CutResultTrendType.TOffsetMachineC];
        public List<float> Xs => Trends[McAxisCoordinateMixIn.CutResultTrendType(Coordinate, McAxisType.X)];
        public List<float> Ys => Trends[McAxisCoordinateMixIn.CutResultTrendType(Coordinate, McAxisType.Y)];
        public List<float> Zs => Trends[McAxisCoordinateMixIn.CutResultTrendType(Coordinate, McAxisType.Z)];

        /// <summary>
        /// CutPathValues adds each entry to the Z value with the same index, so this list must be
        /// at least as long as Zs; CreateValuesFromResult fits it to Count.
        /// </summary>
        public List<float> AxisZ_AddValues { get; set; }                        = new List<float>();

        /// <summary>
        /// Lists every trend CreateValuesFromResult loads: the six axes in the given coordinate,
        /// then the absolute axes, the machine tool offsets, and the feed and spindle values.
        /// Distinct drops a repeat when the coordinate's mapping yields one of the fixed types.
        /// </summary>
        public static List<CutResultTrendType> GetTargetTrendType(McAxisCoordinate type)
        {
            return new List<CutResultTrendType>
                   {
                       McAxisCoordinateMixIn.CutResultTrendType(type, McAxisType.X),
                       McAxisCoordinateMixIn.CutResultTrendType(type, McAxisType.Y),
                       McAxisCoordinateMixIn.CutResultTrendType(type, McAxisType.Z),
                       McAxisCoordinateMixIn.CutResultTrendType(type, McAxisType.A),
                       McAxisCoordinateMixIn.CutResultTrendType(type, McAxisType.B),
                       McAxisCoordinateMixIn.CutResultTrendType(type, McAxisType.C),
                       CutResultTrendType.AbsolutaX,
                       CutResultTrendType.AbsolutaY,
                       CutResultTrendType.AbsolutaZ,
                       CutResultTrendType.AbsolutaA,
                       CutResultTrendType.AbsolutaB,
                       CutResultTrendType.AbsolutaC,
                       CutResultTrendType.TOffsetMachineX,
                       CutResultTrendType.TOffsetMachineY,
                       CutResultTrendType.TOffsetMachineZ,
                       CutResultTrendType.TOffsetMachineA,
                       CutResultTrendType.TOffsetMachineB,
                       CutResultTrendType.TOffsetMachineC,
                       CutResultTrendType.FeedRate,
                       CutResultTrendType.ModalF,
                       CutResultTrendType.MainAxisRev,
                       CutResultTrendType.ModalS,
                       CutResultTrendType.MainAxisLoadPer
                   }.Distinct().ToList();
        }

        /// <summary>
        /// One sample per trend date of the path, as many as the coordinate's X series holds: the
        /// target trends (a missing or short series reads as 0), the operation and tool at each
        /// time, the tool length from the tool length offset series, the spindle load percent from
        /// the raw spindle meter, and as Z correction the added axis whose axis name is
        /// config.AddValueInfo.TargetAxis, negated when ValueIsPlus is false (0 when none).
        /// </summary>
        public static CutPathTimeSeries CreateValuesFromResult(ICutResult result, int pathIndex, CutPathGraphConfig config)
        {
            var path = result.PathResults[pathIndex];
            var ts = new CutPathTimeSeries(config.Coordinate);
            var dates = path.GetTrendDates();
            // The sample count is limited by both the dates and the coordinate's X trend; with no
            // X trend it is 0 and every series comes out empty. For example, 120 dates and 100 X
            // values give 100 samples.
            var count = Math.Min(dates.Count, path.GetTrend(McAxisCoordinateMixIn.CutResultTrendType(config.Coordinate, McAxisType.X))?.Count ?? 0);
            // Pads with zeros and then truncates, so every result has exactly count entries: with
            // count 5, [1,2,3] becomes [1,2,3,0,0], seven values keep the first five, and null
            // gives five zeros.
            List<float> Fit(IEnumerable<float> src) => (src ?? new List<float>()).Concat(Enumerable.Repeat(0f, count)).Take(count).ToList();

            foreach (var type in GetTargetTrendType(config.Coordinate))
            {
                ts.Trends[type] = Fit(path.GetTrend(type));
            }
            // Must run after the loop, which also stores MainAxisLoadPer from the path's own
            // trend; this line replaces that series with the percent derived from Spmeter.
            ts.Trends[CutResultTrendType.MainAxisLoadPer] = Fit(path.GetTrend(CutResultTrendType.Spmeter)?.Select(RawDataToPercent));
            ts.CalcToolLength = Fit(path.GetTrend(CutResultTrendType.ToolLengthOffset)).Select(x => (double)x).ToList();

            var add = config.AddValueInfo;
            // The position found in AddAxisInfos picks the matching series from AddAxisTrends. No
            // match (-1) or an empty TargetAxis sends null to Fit, which gives all zeros.
            var addIndex = path.AddAxisInfos.FindIndex(x => x.IsAxisPt && x.OnlyAxisName == add.TargetAxis);
            var sign = add.ValueIsPlus ? 1 : -1;
            ts.AxisZ_AddValues = Fit(add.TargetAxis.IsNullOrEmpty() || addIndex < 0 ? null : path.AddAxisTrends.ValueOrDefault(addIndex)?.Select(x => x * sign));

            // Only the first count dates are kept, so the time stamps line up index by index with
            // the trend series.
            ts.TimeStamps.AddRange(dates.Take(count));
            var opes = result.GetOperations();
            // Operations are looked up per time stamp; a time with no operation on this path is
            // marked Nodata.
            ts.OperationTypes.AddRange(ts.TimeStamps.Select(x => opes.GetOperation(x, pathIndex)?.Type ?? OperationType.Nodata));
            ts.ToolNos.AddRange(path.GetToolNos(ts.TimeStamps));
            // Count is set last, after every series has its final length.
            ts.Count = count;
            return ts;
        }

        /// <summary>
        /// Returns the stored coordinate-axis list for X to C. Any other axis type gets a new empty
        /// list that is not kept, so adding to it changes nothing here.
        /// </summary>
        public List<float> this[McAxisType type]
        {
            get
            {
                switch (type)
                {
                    case McAxisType.X:
                        return Xs;

                    case McAxisType.Y:
                        return Ys;

                    case McAxisType.Z:
                        return Zs;

                    case McAxisType.B:
                        return Bs;

                    case McAxisType.A:
                        return As;

                    case McAxisType.C:
                        return Cs;

                    default:
                        return new List<float>();
                }
            }
        }

        /// <summary>
        /// Scales a raw spindle meter reading so that 16384 maps to 100. For example, 8192 gives
        /// 50, and 20000 gives about 122 because no clamp is applied.
        /// </summary>
        private static float RawDataToPercent(float rawData)
        {
            return rawData / 16384 * 100;
        }

        /// <summary>
        /// Reads A, B and C at the index, using 0 as the ValueOrDefault default, and rounds each to
        /// an integer; for example, 44.6 becomes 45.
        /// </summary>
        public AngleAxisValue GetAngle(int index)
        {
            var a = As.ValueOrDefault(index, 0).Round(0).ToInt();

            var b = Bs.ValueOrDefault(index, 0).Round(0).ToInt();

            var c = Cs.ValueOrDefault(index, 0).Round(0).ToInt();

            return new AngleAxisValue(a, b, c);
        }

        /// <summary>
        /// Searches linearly for the first sample whose ToTimeSpan seconds reach sec and returns -1
        /// when none does. Because the first match wins, ascending time stamps give the sample at
        /// or just after sec.
        /// </summary>
        public int GetIndex(double sec)
        {
            return TimeStamps.FindIndex(0, x => x.ToTimeSpan().TotalSeconds >= sec);
        }

        /// <summary>
        /// Converts with the same ToTimeSpan as the other overload, so both overloads compare on
        /// the same scale.
        /// </summary>
        public int GetIndex(DateTime timeStamp)
        {
            return GetIndex(timeStamp.ToTimeSpan().TotalSeconds);
        }
    }
}
