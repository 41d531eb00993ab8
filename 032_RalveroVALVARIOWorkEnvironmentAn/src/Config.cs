/*
 * Saves and restores the andon's AppValues as a child section named AppValues, and both read and
 * write return that child's result.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin
{
    public class Config : ConfigBase
    {
        /// <summary>The andon's remembered machines and selected sensor.</summary>
        public AppValuesConfig AppValues { get; } = new AppValuesConfig();

        protected override bool ReadInner(IniBase ini) => AppValues.ReadChild(ini, nameof(AppValues));

        protected override bool WriteInner(IniBase ini, bool all) => AppValues.WriteChild(ini, all, nameof(AppValues));
    }
}
