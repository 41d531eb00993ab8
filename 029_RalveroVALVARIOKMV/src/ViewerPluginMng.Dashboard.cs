using System;
using System.Linq;

namespace Ralvero.VALVARIO.KMV
{
    public partial class ViewerPluginMng
    {
        /// <summary>The first plug-in that has a dashboard places the app (named by its menu id) on it.</summary>
        public void AddDashboardApp(Enum appType) => ViewerPlugins.Any(x => x.AddDashboardApp(new DashboardAppType(appType).GetMenuId()));
    }
}
