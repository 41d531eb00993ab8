/*
 * Registers the indicator-editor plug-in with a single menu item in the EditSetting category. Each
 * click creates a new McIndicatorMakeSeq, so every editor that opens starts from a fresh
 * McIndicatorManageConfig.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.McIndicatorMakePlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.McIndicatorMakePlugin
{
    /// <summary>ViewerPluginメインクラス: one menu item opening the indicator editor.</summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

        public override string Name => GetType().GetAssemblyName();

        /// <summary>
        /// The label and description are resource numbers 1 and 2 under this class's name.
        /// </summary>
        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
        {
            new MenuItem(GetResStr(1), () => new McIndicatorMakeSeq().ShowForm(), null, 30000, MenuCategory.EditSetting, GetResStr(2)),
        };

        public override bool Init() => true;

        public override bool Term() => true;

        private static string GetResStr(int no) => ResStr.Get(nameof(ViewerPlugin), no);
    }
}
