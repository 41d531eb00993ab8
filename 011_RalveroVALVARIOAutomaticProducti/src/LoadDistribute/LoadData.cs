using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute
{
    /// <summary>Load data per machine id.</summary>
    internal class LoadDataList : Dictionary<string, LoadData> { }

    /// <summary>Load percent per month of a machine, and its graph data.</summary>
    internal class LoadData : Dictionary<DateTime, double>
    {
        public LoadGraphData GraphData { get; } = new LoadGraphData();
    }

    /// <summary>Monthly hours of a machine: remaining and completed planned work, processed, potential.</summary>
    internal class LoadGraphData
    {
        public Dictionary<DateTime, double> MonthRemainCycleTime { get; set; } = new Dictionary<DateTime, double>();
        public Dictionary<DateTime, double> MonthCompCycleTime { get; set; } = new Dictionary<DateTime, double>();
        public Dictionary<DateTime, double> MonthProcessTime { get; set; } = new Dictionary<DateTime, double>();
        public Dictionary<DateTime, double> MonthPotential { get; set; } = new Dictionary<DateTime, double>();

        /// <summary>The hours the machine can work in each month: daily capacity times the operation days.</summary>
        public void CalcPotentialList(List<DateTime> months, double mcCapacity, LoadOperationRateConfig config)
        {
            MonthPotential = new Dictionary<DateTime, double>();
            foreach (var month in months) MonthPotential[month] = mcCapacity * config.GetOperationDays(month);
        }

        /// <summary>Gives every shown month an entry (0) in each series and drops the others.</summary>
        public void ValidateGraphData(List<DateTime> months)
        {
            Dictionary<DateTime, double> Valid(Dictionary<DateTime, double> dic)
            {
                var ret = new Dictionary<DateTime, double>();
                foreach (var month in months) ret[month] = dic.ValueOrDefault(month);
                return ret;
            }
            MonthRemainCycleTime = Valid(MonthRemainCycleTime);
            MonthCompCycleTime = Valid(MonthCompCycleTime);
            MonthProcessTime = Valid(MonthProcessTime);
            MonthPotential = Valid(MonthPotential);
        }
    }

    /// <summary>Operation-rate data per shift type.</summary>
    internal class OperationRateDataList : Dictionary<ShiftType, OperationRateData> { }

    /// <summary>Hours a day above the monthly capability per machine id and month, and the capabilities.</summary>
    internal class OperationRateData : Dictionary<string, Dictionary<DateTime, double>>
    {
        public Dictionary<DateTime, double> MonthlyCapabilities { get; set; } = new Dictionary<DateTime, double>();
    }

    /// <summary>Daily results of the month per machine id.</summary>
    internal class ResultGraphData
    {
        public Dictionary<string, ResultGraphChildData> GraphData { get; } = new Dictionary<string, ResultGraphChildData>();
    }

    /// <summary>A machine's days of the month, with its daily capacity and daily target.</summary>
    internal class ResultGraphChildData : Dictionary<DateTime, ResultGraphDailyData>
    {
        public double McCapacity { get; set; }
        public double TargetProcessTime { get; set; }
    }

    /// <summary>A day's processed time and the running sums from the first of the month.</summary>
    internal class ResultGraphDailyData
    {
        public double ProcessTime { get; set; }
        public double ProcessTimeSum { get; set; }
        public double LoadSum { get; set; }
        public double McCapacitySum { get; set; }
    }
}
