/*
 * Entry class of the object AI learning plug-in. It registers one menu item in the AI category
 * that opens MenuForm.ShowMenu. The same MenuId is used by the plug-in's forms. It also holds the
 * shared Config returned by GetConfig and the string resources.
 */
using System.Collections.Generic;
using System.IO;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ObjectAiLearnPlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    /// <summary>ViewerPluginメインクラス: one menu item opening the start screen.</summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

        /// <summary>
        /// This evaluates to "ObjectAiLearnPlugin". LearningForm and ResultForm return it as their
        /// MenuId.
        /// </summary>
        public static string MenuId => nameof(ObjectAiLearnPlugin);

        public static Config Config { get; } = new Config();

        /// <summary>Work folder for extracted frames and downloaded models.</summary>
        public static string TempFolder => Path.Combine(Path.GetTempPath(), nameof(ObjectAiLearnPlugin));

        /// <summary>
        /// A new list is built on each call, with exactly one item.
        /// </summary>
        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
        {
            new MenuItem(ResStr.Get(nameof(ViewerPlugin), 1), MenuForm.ShowMenu, null, 0, MenuCategory.Ai, "", MenuId),
        };

        public override ConfigBase GetConfig() => Config;
    }
}
