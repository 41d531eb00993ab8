using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.KMV
{
    using ViewerPlugin = Ralvero.VALVARIO.ViewerPluginBase.ViewerPluginBase;

    /// <summary>
    /// The viewer's plug-ins (Program.PluginMng): the ViewerPluginBase classes of the DLLs in the
    /// plug-in folder whose AuthenticationKey is the viewer's.
    /// </summary>
    public partial class ViewerPluginMng : PluginMng
    {
        public IEnumerable<ViewerPlugin> ViewerPlugins => Plugins.OfType<ViewerPlugin>();

        /// <summary>Every plug-in's menu items.</summary>
        public List<MenuItem> GetMenuItems() => Collect(x => x.GetMenuItems());

        public List<MenuItem> GetDefaultFavoriteMenuItems() => Collect(x => x.GetDefaultFavoriteMenuItems());

        public List<MenuItem> GetExperimentalMenuItems() => Collect(x => x.GetExperimentalMenuItems());

        /// <summary>The plug-ins by name, for the debug form's object list.</summary>
        public IEnumerable<Nameable<object>> GetPluginsForDebug() => Plugins.Select(x => new Nameable<object>(x.Name, x));

        /// <summary>The first plug-in that has a bulletin board shows it.</summary>
        public void ShowBbs(string url) => ViewerPlugins.Any(x => x.ShowBbs(url));

        public void ShowNonAcceptTerms() => ViewerPlugins.Any(x => x.ShowNonAcceptTerms());

        public void ShowUpdateInfoTerms(bool forceShow) => ViewerPlugins.Any(x => x.ShowUpdateInfoTerms(forceShow));

        private List<MenuItem> Collect(System.Func<ViewerPlugin, IList<MenuItem>> get) =>
            ViewerPlugins.SelectMany(x => get(x) ?? new List<MenuItem>()).ToList();
    }
}
