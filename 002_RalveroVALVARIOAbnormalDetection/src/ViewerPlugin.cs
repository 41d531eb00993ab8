/*
 * Plugin entry point that adds two AI menu items to the viewer, each opening a child form on a
 * fresh sequence. It also provides the shared resource strings that all pages read.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>ViewerPluginメインクラス: the learning wizard and the multi-machine auto learning.</summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        /// <summary>
        /// Static, so every page and helper reads its texts through this one instance.
        /// </summary>
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

        /// <summary>
        /// Fixed identifiers, so the menu entries keep the same ids across runs.
        /// </summary>
        public static string LearningMenuId => "5C0E5B0A-3D67-4F0B-9A51-2E7C1B8D4A10";
        public static string AutoLearningMenuId => "A4F2C7D1-86B3-4E29-B0D5-7F1E9C3A6B22";

        public override string Name => GetType().GetAssemblyName();

        /// <summary>
        /// A new sequence is made on each click, so separate windows never share learning state.
        /// </summary>
        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
        {
            new MenuItem(GetResStr(1), () => ViBa.Program.Viewer.AddChildForm(new LearningForm(new LearningSeq())), null, 30000, MenuCategory.Ai, GetResStr(2), LearningMenuId),
            new MenuItem(GetResStr(3), () => ViBa.Program.Viewer.AddChildForm(new MultiAutoLearningForm(new MultiAutoLearningSeq())), null, 30001, MenuCategory.Ai, GetResStr(4), AutoLearningMenuId),
        };

        public override bool Init() => true;

        public override bool Term() => true;

        private static string GetResStr(int no) => ResStr.Get(nameof(ViewerPlugin), no);
    }
}
