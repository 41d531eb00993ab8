using System.Drawing;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.Properties
{
    /// <summary>The plug-in's images (a blank placeholder icon stands for the menu image).</summary>
    internal static class Resources
    {
        internal static Icon h_navi_DistributeTheProductionLoad =>
            new Icon(typeof(Resources).Assembly.GetManifestResourceStream("Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.Properties.h_navi_DistributeTheProductionLoad.ico"));
    }
}
