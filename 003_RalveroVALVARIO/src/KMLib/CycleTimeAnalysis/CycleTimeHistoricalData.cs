/*
 * Holds past process-time or cycle-time values for one item and compares them with its current
 * value. The constructor fixes the set of months to fill. CalcData must then be called with the
 * history rows and the current times. It fills the 1, 6 and 12 month lookbacks, relative to the
 * current UTC date, and a value for each fixed month. Each ratio is current divided by past times
 * 100, and missing or non-finite results are stored as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using GalleVio.AzureDb;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis {
    public class CycleTimeHistoricalData {
        public double? OneMonthLater { get; set; }

        public double? OneMonthLaterRatio { get; set; }

        public double? SixMonthLater { get; set; }

        public double? SixMonthLaterRatio { get; set; }

        public double? OneYearLater { get; set; }

        public double? OneYearLaterRatio { get; set; }

        /// <summary>
        /// Keys are set once in the constructor from the target month list. Only their values
        /// change later, in CalcData.
        /// </summary>
        public FixedDictionary<DateTime, double?> MonthValues { get; }

        /// <summary>
        /// Chooses whether values come from the CycleTime or the ProcessTimeMid column of the
        /// history rows.
        /// </summary>
        private HistoricalDataType DataType { get; }

        private double CycleTime { get; set; }

        private double ProcessTimeMid { get; set; }

        /// <summary>
        /// Duplicate months in targetMonthList make ToDictionary throw.
        /// </summary>
        public CycleTimeHistoricalData(List<DateTime> targetMonthList, HistoricalDataType type) {
            MonthValues
                = targetMonthList.ToDictionary(_ => _, _ => default(double?))
                    .AsFixed();
            DataType = type;
        }

        public void CalcData(List<CycleTimeAnalysisHistoryData> histList, double processTime, double cycleTime) {
            // The current times are stored before the empty check, so later calls see them even
            // when no history exists.
            ProcessTimeMid = processTime;
            CycleTime = cycleTime;
            // With no history every lookback and month value stays at its previous value, null
            // after construction.
            if (histList.Count <= 0) {
                return;
            }

            var (value1, ratio1) = GetData(1, histList);
            OneMonthLater = ToValidDouble(value1);
            OneMonthLaterRatio = ToValidDouble(ratio1);
            var (value6, ratio6) = GetData(6, histList);
            SixMonthLater = ToValidDouble(value6);
            SixMonthLaterRatio = ToValidDouble(ratio6);
            var (value12, ratio12) = GetData(12, histList);
            OneYearLater = ToValidDouble(value12);
            OneYearLaterRatio = ToValidDouble(ratio12);

            // Keys are copied first because the loop writes into the same dictionary it iterates.
            foreach (var key in MonthValues.Keys.ToList()) {
                var (value, _) = GetTargetMonthData(key, histList);
                MonthValues[key] = ToValidDouble(value);
            }
        }

        private (double Value, double Ratio) GetData(int beforeMonthCount,
            List<CycleTimeAnalysisHistoryData> histList) {
            var targetDate = DateTime.UtcNow.AddMonths(-beforeMonthCount);
            return GetTargetMonthData(targetDate, histList);
        }

        private (double Value, double Ratio) GetTargetMonthData(DateTime month,
            List<CycleTimeAnalysisHistoryData> histList) {
            var start = month.ToFirstDayOfMonth();
            // The range runs from the first instant of the month to one millisecond before the
            // next month starts.
            var end = month.ToFirstDayOfMonth().AddMonths(1).AddMilliseconds(-1);
            var target = histList.Where(_ => _.AggregateMonth.IsBetween(start, end)).ToList();
            if (target.Count <= 0) {
                return (double.NaN, double.NaN);
            }

            if (DataType == HistoricalDataType.CycleTime) {
                // When several rows fall in the month, the first in list order wins. A current
                // time of 50 against a past 40 gives a ratio of 125.
                var val = target.First().CycleTime;
                return (val, CycleTime / val * 100);
            } else {
                var val = target.First().ProcessTimeMid;
                return (val, ProcessTimeMid / val * 100);
            }
        }

        /// <summary>
        /// NaN, Infinity等を無効値として、nullに変換して返す
        /// </summary>
        private double? ToValidDouble(double value) {
            // A past value of 0 yields an infinite ratio, which becomes null here, as does the NaN
            // from a month with no rows.
            return value.IsValue().Not() ? null : value;
        }
    }
}
