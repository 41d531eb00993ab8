/*
 * Stores one high-speed sampling measurement's trends by axis index, along with their smoothed
 * versions and the display entries that select between them. Time is not stored per sample: sample
 * n sits at MeasStartDate plus n times TrendInterval milliseconds, and EndDate, GetTrendDates and
 * DateToTrendIndex all rely on this.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.Work
{
    public class HighSamplingResult : IDateTimeRange
    {
        #region Public Properties 

        public HighSamplingMeasInfo Info { get; set; } = new HighSamplingMeasInfo();

        public Dictionary<Int32, List<float>> Trends { get; set; } = new Dictionary<int, List<float>>();

        public Dictionary<Int32, List<float>> JudgeTrends { get; set; } = new Dictionary<int, List<float>>();

        public Dictionary<Int32, List<float>> NoiseFilterTrends { get; set; } = new Dictionary<int, List<float>>();

        public List<CutResultTrendInfo> CutResultTrendInfos { get; set; } = new List<CutResultTrendInfo>();

        public HighSpeedSamplingSetting TargetConfig { get; set; } = new HighSpeedSamplingSetting();

        /// <summary>
        /// Length of the longest trend list, or 0 when there are none.
        /// </summary>
        public int TrendCount => Trends.MaxOrDefault(x => x.Value.Count, 0);

        #endregion Public Properties 

        #region Public Methods (5) 

        public DateTime BeginDate
        {
            get => Info.MeasStartDate;
            set => Info.MeasStartDate = value;
        }

        /// <summary>
        /// Derived from the start, the interval and the sample count, so assignments are discarded.
        /// Interval 0.5 with 2000 samples ends 1000 ms after the start.
        /// </summary>
        public DateTime EndDate
        {
            get => Info.MeasStartDate + (Info.TrendInterval * TrendCount).MSec();
            set { }
        }

        /// <summary>
        /// Rebuilds the display entries from the axes of TargetConfig. Invalid axes are skipped,
        /// but each entry keeps its axis's position in AxisDetails as its index. An axis with noise
        /// filtering enabled adds a second entry flagged as filtered.
        /// </summary>
        public void RefreshHighSamplingTrendInfo()
        {
            CutResultTrendInfos.Clear();
            var config = TargetConfig;
            for (int i = 0; i < config.Detail.AxisDetails.Count; i++)
            {
                var axis = config.Detail.AxisDetails[i];
                if (axis.CheckValid(config.Detail.MeasDevice).Not())
                {
                    continue;
                }
                // トレンドデータ分
                var info = CutResultTrendInfo.CreateForHighSampling(axis.DisplayFullName(config.Detail.MeasDevice), i);
                CutResultTrendInfos.Add(info);
                
                // 電流平滑化も作る
                if(axis.NoiseFilterEnabled)
                {
                    var noiseInfo = CutResultTrendInfo.CreateForHighSampling(axis.DisplayFullName(config.Detail.MeasDevice, true), i, true);
                    CutResultTrendInfos.Add(noiseInfo);
                }
            }
        }
        /// <summary>
        /// Filtered entries read NoiseFilterTrends and all others read Trends, both keyed by the
        /// entry's axis index.
        /// </summary>
        public List<float> GetTrends(CutResultTrendInfo trendInfo)
        {
            if (trendInfo.IsHighSampNoiseFilter) 
            {
                // 平滑化したトレンド
                return NoiseFilterTrends.ValueOrDefault(trendInfo.HighSamplingIndex);
            }
            else
            {
                // 元のトレンドデータ
                return Trends.ValueOrDefault(trendInfo.HighSamplingIndex);
            }
        }
        public List<DateTime> GetTrendDates()
        {
            return this.GetDates(Info.TrendInterval);
        }
        /// <summary>
        /// NaN is the fallback value when the list has no sample at the computed index.
        /// </summary>
        public float GetTrend(CutResultTrendInfo trendInfo, DateTime date)
        {
            var index = DateToTrendIndex(date);
            return GetTrends(trendInfo).ValueOrDefault(index, float.NaN);
        }
        /// <summary>
        /// Elapsed milliseconds divided by the interval, then rounded; with interval 2, a time 10.8
        /// ms after the start gives 5.4, which rounds to 5.
        /// </summary>
        public int DateToTrendIndex(DateTime date)
        {
            return ((date - BeginDate).TotalMilliseconds / Info.TrendInterval).Round(0).ToInt();
        }
        #endregion Public Methods 
    }
}
