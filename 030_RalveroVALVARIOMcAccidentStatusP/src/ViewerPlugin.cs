/*
 * Registers the accident-status plug-in. It adds one menu item that opens a new
 * McAccidentStatusSeq form, and hands its single static Config to the host, which reads and writes
 * it as <Name>.ini.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin
{
    /// <summary>ViewerPluginメインクラス: one menu item opening the accident list.</summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

        internal static Config Config { get; } = new Config();

        /// <summary>
        /// The assembly name also serves as the name of the ini file that holds Config.
        /// </summary>
        public override string Name => GetType().GetAssemblyName();

        /// <summary>
        /// The label and description are resource numbers 1 and 2 of this class, and each click
        /// builds a fresh sequence.
        /// </summary>
        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
        {
            new MenuItem(GetResStr(1), () => new McAccidentStatusSeq().ShowForm(), null, 30000, MenuCategory.MachineryMaintenance, GetResStr(2)),
        };

        public override bool Init() => true;

        public override bool Term() => true;

        public override ConfigBase GetConfig() => Config;

        private static string GetResStr(int no) => ResStr.Get(nameof(ViewerPlugin), no);
    }
}
