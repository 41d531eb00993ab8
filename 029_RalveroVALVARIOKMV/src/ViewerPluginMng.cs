using System.Collections.Generic;
using System.IO;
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

        /// <summary>Loads the plug-ins and reads each one's settings (GetConfig) from its file beside the viewer's Config.ini.</summary>
        public override void Init(string folder, string authenticationKey)
        {
            base.Init(folder, authenticationKey);
            foreach (var (path, config) in Configs)
                if (File.Exists(path)) config.Read(path);
        }

        /// <summary>Writes each plug-in's settings beside the viewer's Config.ini, then ends the plug-ins.</summary>
        public override void Term()
        {
            if (Directory.Exists(Program.AppDataPath))
                foreach (var (path, config) in Configs) config.Write(path);
            base.Term();
        }

        /// <summary>The plug-ins' settings, each with its file (&lt;AppDataPath&gt;/&lt;plug-in name&gt;.ini).</summary>
        private IEnumerable<(string path, ConfigBase config)> Configs =>
            ViewerPlugins.Where(x => x.GetConfig() != null).Select(x => (Path.Combine(Program.AppDataPath, x.Name + ".ini"), x.GetConfig())).ToList();

        private List<MenuItem> Collect(System.Func<ViewerPlugin, IList<MenuItem>> get) =>
            ViewerPlugins.SelectMany(x => get(x) ?? new List<MenuItem>()).ToList();
    }
}
