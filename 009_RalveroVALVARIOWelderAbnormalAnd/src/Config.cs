/*
 * Plugin settings whose only content is the dashboard config, read from and written to the ini as
 * a child section named DashboardConfig.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Dashboards;

namespace Ralvero.VALVARIO.WelderAbnormalAndonPlugin
{
    public class Config : ConfigBase
    {
        public DashboardConfig DashboardConfig { get; } = new DashboardConfig();

        protected override bool ReadInner(IniBase ini) => DashboardConfig.ReadChild(ini, nameof(DashboardConfig));

        protected override bool WriteInner(IniBase ini, bool all) => DashboardConfig.WriteChild(ini, all, nameof(DashboardConfig));
    }
}
