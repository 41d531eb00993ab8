/*
 * Holds the andon dashboard's selected machines, current machine, date range and per-trend graph
 * style. It maps them to ini keys through one IniFlow, which reading and writing both use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Dashboards
{
    /// <summary>How the welds of a trend are drawn on the dashboard.</summary>
    public enum GraphValueType
    {
        Point,
        Line,
    }

    /// <summary>The andon dashboard's machines, date range and per-trend graph types.</summary>
    public class DashboardConfig : ConfigBase
    {
        public List<string> McIds { get; set; } = new List<string>();
        public string CurrentMcId { get; set; } = "";
        public DateTime StartDate { get; set; } = DateTime.Today.AddDays(-7);
        public DateTime EndDate { get; set; } = DateTime.Today;
        /// <summary>
        /// Starts with every trend in AbnormalLvTypes drawn as points.
        /// </summary>
        public Dictionary<CutResultTrendType, GraphValueType> GraphValueTypes { get; set; } =
            WelderAbnormalDetData.AbnormalLvTypes.ToDictionary(x => x, x => GraphValueType.Point);

        /// <summary>Every day from StartDate to EndDate, both included.</summary>
        public List<DateTime> DateList
        {
            get
            {
                var list = new List<DateTime>();
                // Only dates are compared, so times of day are ignored, and an EndDate before
                // StartDate gives an empty list. Example: a start on the 3rd and an end on the 5th
                // give the 3rd, 4th and 5th.
                for (var day = StartDate.Date; day <= EndDate.Date; day = day.AddDays(1)) list.Add(day);
                return list;
            }
        }

        IniFlow<DashboardConfig> Flow
        {
            get
            {
                // A new flow is built on each access and binds to the current list and dictionary
                // instances. The default values passed here match the property initializers.
                var flow = new IniFlow<DashboardConfig>(this);
                flow.AddList(McIds, nameof(McIds));
                flow.Add(x => x.CurrentMcId, "");
                flow.Add(x => x.StartDate, () => DateTime.Today.AddDays(-7));
                flow.Add(x => x.EndDate, () => DateTime.Today);
                flow.AddDictionary(GraphValueTypes, nameof(GraphValueTypes));
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
