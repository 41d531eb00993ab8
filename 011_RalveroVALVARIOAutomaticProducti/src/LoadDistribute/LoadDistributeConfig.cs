/*
 * Holds the load distribution's search values and operation rates, which IniFlow reads and writes
 * as two child sections. The flat properties McIds, SpanStart, SpanEnd, ScheduleId and
 * ScheduleName pass straight through to the Search child, so a form can change the search without
 * reaching into it. CopyFromLoadConfig takes the machines and months from a saved edit file but
 * leaves the schedule id and name as they are.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute
{
    /// <summary>The search (schedule, machines, months) and the operation rates of the load distribution.</summary>
    public class LoadDistributeConfig : ConfigBase
    {
        public LoadSearchConfig Search { get; } = new LoadSearchConfig();
        public LoadOperationRateConfig RateConfig { get; } = new LoadOperationRateConfig();
        IniFlow<LoadDistributeConfig> Flow { get; }

        public List<string> McIds { get => Search.McIds; set => Search.McIds = value; }
        public DateTime SpanStart { get => Search.SpanStart; set => Search.SpanStart = value; }
        public DateTime SpanEnd { get => Search.SpanEnd; set => Search.SpanEnd = value; }
        public string ScheduleId { get => Search.ScheduleId; set => Search.ScheduleId = value; }
        public string ScheduleName { get => Search.ScheduleName; set => Search.ScheduleName = value; }

        public LoadDistributeConfig()
        {
            Flow = new IniFlow<LoadDistributeConfig>(this);
            Flow.AddChildConfig(Search, nameof(Search));
            Flow.AddChildConfig(RateConfig, nameof(RateConfig));
            Clear();
        }

        protected override string DefaultFilePath => "";
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
        public override void Validate() { Search.Validate(); RateConfig.Validate(); }

        /// <summary>Takes the search values of config; the rates stay.</summary>
        public void CopySearchData(LoadDistributeConfig config) => Search.CopyFrom(config.Search);

        /// <summary>Takes the machines and months of a saved edit file.</summary>
        public void CopyFromLoadConfig(ScheduleEditedDataList data)
        {
            // A new list is made here, so later changes to the edit file's list do not reach this
            // config.
            McIds = new List<string>(data.McIds);
            SpanStart = data.SpanStart;
            SpanEnd = data.SpanEnd;
        }
    }

    public class LoadSearchConfig : PropertiesConfigBase
    {
        public List<string> McIds { get; set; } = new List<string>();
        /// <summary>
        /// The default is the first day of the current month.
        /// </summary>
        public DateTime SpanStart { get; set; } = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        /// <summary>
        /// This default is five months after SpanStart's, so the default span covers the current
        /// month and the five after it.
        /// </summary>
        public DateTime SpanEnd { get; set; } = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(5);
        public string ScheduleId { get; set; } = "";
        public string ScheduleName { get; set; } = "";
    }
}
