/*
 * Root settings object of the plug-in. Its only registered child is the load distribution
 * settings, added under that name so IniFlow reads and writes it along with the parent. Clear runs
 * after the child is registered, and validation is handed straight to the child.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin
{
    /// <summary>The plug-in's settings: the load distribution's last search and rates.</summary>
    internal class Config : ConfigBase
    {
        IniFlow<Config> Flow { get; }
        public LoadDistributeConfig LoadDistribute { get; } = new LoadDistributeConfig();

        public Config()
        {
            Flow = new IniFlow<Config>(this);
            Flow.AddChildConfig(LoadDistribute, nameof(LoadDistribute));
            Clear();
        }

        protected override string DefaultFilePath => "";
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
        public override void Validate() => LoadDistribute.Validate();
    }
}
