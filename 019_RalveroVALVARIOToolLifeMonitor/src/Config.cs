/*
 * Holds the tool-life monitor's settings as an ini-backed config with two child sections, the
 * machine selection and the chart window. Reading, writing and validating all pass through one
 * IniFlow or straight to those children.
 */
using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.ToolLifeMonitor
{
    /// <summary>The monitor's settings: machines shown and the chart window.</summary>
    internal class Config : ConfigBase
    {
        IniFlow<Config> Flow { get; }
        public SearchConfig Search { get; } = new SearchConfig();
        public ChartConfig ChartConfig { get; } = new ChartConfig();

        public Config()
        {
            Flow = new IniFlow<Config>(this);
            // The section names come from nameof, so renaming Search or ChartConfig changes which
            // ini section the saved values are read from.
            Flow.AddChildConfig(Search, nameof(Search));
            Flow.AddChildConfig(ChartConfig, nameof(ChartConfig));
            Clear();
        }

        protected override string DefaultFilePath => "";
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
        public override void Validate() { Search.Validate(); ChartConfig.Validate(); }
    }

    /// <summary>The chart window: hours before and after now.</summary>
    internal class ChartConfig : PropertiesConfigBase
    {
        /// <summary>
        /// With the defaults the chart spans 12 hours back and 24 hours ahead.
        /// </summary>
        public double ChartMinHour { get; set; } = 12;
        public double ChartMaxHour { get; set; } = 24;
    }
}
