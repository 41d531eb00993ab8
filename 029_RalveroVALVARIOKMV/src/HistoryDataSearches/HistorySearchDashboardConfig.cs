using GalleVio.AzureDb;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV.Configs;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMV.HistoryDataSearches
{
    /// <summary>
    /// What a history search placed on a dashboard keeps: its conditions, graph scales, shown
    /// columns and window values.
    /// </summary>
    public class HistorySearchDashboardConfig : ConfigBase
    {
        private IniFlow<HistorySearchDashboardConfig> Flow { get; }

        public Dictionary<MessageType, ConfigBase> Conditions { get; }

        public GraphScaleConfigs GraphConfig { get; } = new GraphScaleConfigs();

        public ColumnVisibilityConfig ColumnVisibilityConfig { get; } = new ColumnVisibilityConfig();

        public AppValuesConfig AppValues { get; } = new AppValuesConfig();

        public HistorySearchDashboardConfig(List<MessageType> types)
        {
            Conditions = types.ToDictionary(x => x, x => x.NewCondition());
            Flow = new IniFlow<HistorySearchDashboardConfig>(this);
            foreach (var item in Conditions)
                Flow.AddChildConfig(item.Value, "Conditions." + item.Key);
            Flow.AddChildConfig(GraphConfig, nameof(GraphConfig));
            Flow.AddChildConfig(ColumnVisibilityConfig, nameof(ColumnVisibilityConfig));
            Flow.AddChildConfig(AppValues, nameof(AppValues));
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        public override void Validate()
        {
            foreach (var condition in Conditions.Values)
                condition.Validate();
        }
    }
}
