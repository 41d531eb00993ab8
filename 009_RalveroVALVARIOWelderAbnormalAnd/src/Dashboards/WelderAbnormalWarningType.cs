using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib.Enums;
using GalleVio.Enums;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Dashboards
{
    /// <summary>A day's warning for one trend of a welder.</summary>
    public enum WelderAbnormalWarningType
    {
        NoData,
        Normal,
        Caution,
    }

    public static class WelderAbnormalWarningTypeMixin
    {
        /// <summary>
        /// No welds: NoData. Caution when the day's welds above Normal reach the config's
        /// WarningCount for the trend, Normal otherwise.
        /// </summary>
        public static WelderAbnormalWarningType CalcWarningType(CutResultTrendType type, WelderAbnormalPreDetConfig config,
            List<WelderAbnormalLvType> lvs)
        {
            if (lvs.Count == 0) return WelderAbnormalWarningType.NoData;
            var count = lvs.Count(x => x != WelderAbnormalLvType.Normal);
            return count > 0 && count >= config.WarningCount ? WelderAbnormalWarningType.Caution : WelderAbnormalWarningType.Normal;
        }
    }

    public static class WelderAbnormalDetDataMixin
    {
        /// <summary>The weld's end time as a chart value.</summary>
        public static double GetXValue(this WelderAbnormalDetData data, CutResultTrendType type, DashboardConfig config) =>
            Ralvero.Common.UI.TChartMixIn.ToDblForTChart(data.ProcessEndDate.DateTime);

        public static double GetYValue(this WelderAbnormalDetData data, CutResultTrendType type, DashboardConfig config) =>
            data.Values.TryGetValue(type, out var value) ? value : 0;
    }
}
