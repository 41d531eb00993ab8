using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms;
using Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin
{
    /// <summary>ViewerPluginメインクラス: one menu item opening the WBGT andon.</summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

        internal static Config Config { get; } = new Config();

        /// <summary>Folder of the generated marker images.</summary>
        public static string TempFolder => System.IO.Path.Combine(System.IO.Path.GetTempPath(), nameof(WorkEnvironmentAndonPlugin));

        public override string Name => GetType().GetAssemblyName();

        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
        {
            new MenuItem(GetResStr(1), () => new AndonSeq().Show(), null, 30000, MenuCategory.ProductionStatus, GetResStr(2)),
        };

        public override bool Init() => true;

        public override bool Term() => true;

        public override ConfigBase GetConfig() => Config;

        private static string GetResStr(int no) => ResStr.Get(nameof(ViewerPlugin), no);
    }
}
