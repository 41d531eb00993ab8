/*
 * Settings for dropping measured values outside a limit band. IsEnabled and ExcludeType choose
 * which of LowerLimit and UpperLimit apply, and the settings are read from and written to an INI
 * source through an IniFlow.
 */
using System;
using Ralvero.Common.Data;
using GalleVio.McIndicators;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.KMLib.McIndicators
{
    /// <summary>インジケータ細分化除外判定設定クラス</summary>
    public class McIndicatorExcludeConfig : ConfigBase
    {
        /// <summary>除外判定が有効か</summary>
        public bool IsEnabled { get; set; }

        /// <summary>除外判定タイプ</summary>
        public IndicatorExcludeType ExcludeType { get; set; }

        /// <summary>上限値</summary>
        public double UpperLimit { get; set; } = 100;

        /// <summary>下限値</summary>
        public double LowerLimit { get; set; }

        /// <summary>
        /// Returns a new fixed Range on each access and does not depend on LowerLimit or
        /// UpperLimit.
        /// </summary>
        public Range<double> ValueRange => new Range<double>(-999999999.999, 999999999.999, 0.0001);

        #region 入出力

        /// <summary>入出力フロー</summary>
        IniFlow<McIndicatorExcludeConfig> Flow
        {
            get
            {
                // The flow is rebuilt on every read or write. Each Add pairs a property with a
                // default that matches the initializers above: false, None, 0 and 100.
                var flow = new IniFlow<McIndicatorExcludeConfig>(this);

                flow.Add(t => t.IsEnabled, false);
                flow.Add(t => t.ExcludeType, IndicatorExcludeType.None);
                flow.Add(t => t.LowerLimit, 0d);
                flow.Add(t => t.UpperLimit, 100d);

                return flow;
            }
        }

        // 実装

        /// <summary>計測値が範囲内にあるか</summary>
        public bool MeasValueIsValid(double value)
        {
            // 上下限初期値
            var upper = double.MaxValue;
            // MaxValue and MinValue stand in for an absent bound. When ExcludeType selects neither
            // side, only NaN and values at or beyond the double extremes fail.
            var lower = double.MinValue;

            // 無効なら常にtrue
            if (IsEnabled.Not()) { return true; }

            // 上下限値取得
            if (ExcludeType.IsUpper()) { upper = UpperLimit; }
            // Both checks can apply, giving a two-sided band. The bounds are exclusive: with
            // LowerLimit 0 and UpperLimit 100, both 0 and 100 are rejected and 50 passes.
            if (ExcludeType.IsLower()) { lower = LowerLimit; }

            // 計測値が上下限内にあればtrue
            return (value < upper) && (value > lower);
        }

        /// <summary>読み込み処理</summary>
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        /// <summary>書き出し処理</summary>
        protected override bool WriteInner(IniBase ini, bool all = false) => Flow.Write(ini, all);

        #endregion
    }
}
