/*
 * Holds what the dashboard draws for one trend or machine: a warning per day, the day list, the
 * range of abnormal differences, and points split by abnormal level into older and newest-day
 * sets. Each point keeps the weld it came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Dashboards
{
    /// <summary>Graph data of one trend (or one machine) on the andon dashboard.</summary>
    public class DashboardGraphData
    {
        public MachineInfo McInfo { get; set; }
        public GraphValueType GraphValueType { get; set; }
        /// <summary>Day (as a chart value) and its warning.</summary>
        public KeyValueList<double, WelderAbnormalWarningType> WarningList { get; } = new KeyValueList<double, WelderAbnormalWarningType>();
        public WelderAbnormalWarningType NewestWarningType { get; set; }
        public List<DateTime> DayList { get; set; } = new List<DateTime>();
        public double AbnormalDifMin { get; set; }
        public double AbnormalDifMax { get; set; }
        /// <summary>
        /// Both dictionaries get an empty GraphValues for every WelderAbnormalLvType value at
        /// construction, so any level can be indexed without a missing-key check.
        /// </summary>
        public Dictionary<WelderAbnormalLvType, GraphValues> LvValues { get; } = NewLvValues();
        /// <summary>The welds of the latest day, drawn apart from the older ones.</summary>
        public Dictionary<WelderAbnormalLvType, GraphValues> NewestLvValues { get; } = NewLvValues();

        /// <summary>
        /// Enum.GetValues lists every defined level, so a new enum member gets its own bucket
        /// without any change here.
        /// </summary>
        static Dictionary<WelderAbnormalLvType, GraphValues> NewLvValues() =>
            Enum.GetValues(typeof(WelderAbnormalLvType)).Cast<WelderAbnormalLvType>().ToDictionary(x => x, x => new GraphValues());
    }

    public class GraphValues
    {
        public List<double> XValues { get; } = new List<double>();
        public List<double> YValues { get; } = new List<double>();
        public List<GraphValueInfo> ValueInfoList { get; } = new List<GraphValueInfo>();
    }

    /// <summary>One weld behind a graph point.</summary>
    public class GraphValueInfo
    {
        public DateTime StartDate { get; }
        public DateTime EndDate { get; }
        public string PartsName { get; }
        /// <summary>
        /// XValue, YValue and AbnormalLv can be set after construction, while the weld's dates and
        /// part name are fixed when it is created.
        /// </summary>
        public double XValue { get; set; }
        public double YValue { get; set; }
        public WelderAbnormalLvType AbnormalLv { get; set; }

        public GraphValueInfo(DateTime startDate, DateTime endDate, string partsName)
        {
            StartDate = startDate;
            EndDate = endDate;
            PartsName = partsName;
        }
    }
}
