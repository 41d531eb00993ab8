/*
 * Settings of the maintenance history plug-in, holding the last search condition as one child ini
 * section; reading, writing and validation all pass through to it.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin
{
    /// <summary>The plug-in's settings: the last search condition, kept as its own ini section.</summary>
    internal class Config : ConfigBase
    {
        IniFlow<Config> Flow { get; }
        public SearchCondition SearchCondition { get; } = new SearchCondition();

        public Config()
        {
            Flow = new IniFlow<Config>(this);
            // The section name comes from nameof, so renaming the property moves the saved
            // condition to another section.
            Flow.AddChildConfig(SearchCondition, nameof(SearchCondition));
            Clear();
        }

        protected override string DefaultFilePath => "";
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
        public override void Validate() => SearchCondition.Validate();
    }
}
