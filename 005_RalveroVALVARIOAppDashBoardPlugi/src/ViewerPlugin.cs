using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.AppDashBoardPlugin
{
    /// <summary>ViewerPluginメインクラス: the app dashboard.</summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        public override string Name => GetType().GetAssemblyName();

        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>();

        /// <summary>The viewer's menu item of an app type that can show a dashboard form; null if none.</summary>
        public static MenuItem GetMenuItem(string appType) =>
            ViBa.Program.Viewer.GetMenuItems().FirstOrDefault(x => x.Identifier == appType && x.GetFormFunc != null);
    }
}
