/*
 * Registers the production plan plug-in with the viewer. It adds one menu item that opens a
 * ProductionPlanForm as a child form, reads its strings from CommonResString, and returns a static
 * Config as the plug-in's settings. Init and Term do nothing and report success.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ProductionPlanPlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.ProductionPlanPlugin
{
    /// <summary>ViewerPluginメインクラス: one menu item opening the production plan Excel in/output.</summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

        internal static Config Config { get; } = new Config();

        public override string Name => GetType().GetAssemblyName();

        /// <summary>
        /// Entry 1 of the ViewerPlugin section is both this menu text and the title
        /// ProductionPlanForm sets.
        /// </summary>
        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
        {
            new MenuItem(ResStr.Get(nameof(ViewerPlugin), 1), () => ViBa.Program.Viewer.AddChildForm(new ProductionPlanForm()), null, 30000, MenuCategory.ProductionStatus, ResStr.Get(nameof(ViewerPlugin), 2)),
        };

        public override bool Init() => true;

        public override bool Term() => true;

        public override ConfigBase GetConfig() => Config;
    }
}
