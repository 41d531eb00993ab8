/*
 * Extension methods that set up and convert a factory comparison SearchCondition. SetDefault fills
 * it with fixed starting values and the caller's target ids. CopyFromShareConfig, CopyFrom and
 * ToShareConfig move its values to and from a FactoriesComparisonShareConfig through
 * ToSearchCondition and the config's CopyFrom.
 */
using System;
using System.Collections.Generic;

using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ShareConfigs;

namespace Ralvero.VALVARIO.FactoriesComparisonPlugin
{
    /// <summary>
    /// mixin
    /// </summary>
    public static class SearchConditionMixin
    {
        /// <summary>
        /// 初期値を設定する
        /// </summary>
        public static void SetDefault(this GalleVio.FactoryComparison.SearchCondition cond, List<string> myMcIds)
        {
            cond.AggregateType = GalleVio.AzureDb.AggregateType.syain;
            // The start is one month before the clock at call time, passed through
            // ToFirstDayOfMonth, so the result depends on when SetDefault runs.
            cond.SpanStart = DateTime.Now.AddMonths(-1).ToFirstDayOfMonth();
            cond.GroupType = GalleVio.FactoryComparison.GroupType.None;

            // Clear comes before AddRange so the existing targets are replaced rather than
            // appended to.
            cond.TargetIds.Clear();
            cond.TargetIds.AddRange(myMcIds);

            cond.PowerOnOnly = true;
            // Validate runs last so it sees every value set above.
            cond.Validate();
        }

        /// <summary>
        /// ｺﾝﾌｨｸﾞ値を複写する
        /// </summary>
        public static void CopyFromShareConfig(this GalleVio.FactoryComparison.SearchCondition cond, FactoriesComparisonShareConfig shareConfig)
        {
            cond.CopyFrom(shareConfig);
        }

        /// <summary>
        /// ｺﾝﾌｨｸﾞ値を複写する
        /// </summary>
        public static void CopyFrom(this GalleVio.FactoryComparison.SearchCondition cond, FactoriesComparisonShareConfig shareConfig)
        {
            // The config is first turned into a new condition, which is then copied into cond in
            // place, so callers keep their own cond instance.
            var newCond = shareConfig.ToSearchCondition();
            cond.CopyFrom(newCond);
        }

        /// <summary>
        /// ｺﾝﾌｨｸﾞ値を返す
        /// </summary>
        public static FactoriesComparisonShareConfig ToShareConfig(this GalleVio.FactoryComparison.SearchCondition cond)
        {
            var config = new FactoriesComparisonShareConfig();
            config.CopyFrom(cond);
            return config;
        }
    }
}
