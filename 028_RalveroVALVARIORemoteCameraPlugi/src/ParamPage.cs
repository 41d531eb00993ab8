/*
 * Final wizard page: on load it puts the sequence's Config into a PropertyGrid, which edits that
 * object directly, and Next calls Complete on the ConfigEditSeqBase held in Tag.
 */
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    /// <summary>Last page of every setting: all its values in a property grid; next saves the setting.</summary>
    internal class ParamPage : KmNavigationPage
    {
        readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };

        /// <summary>
        /// Null when Tag is not a ConfigEditSeqBase, and then Load and GoForward throw.
        /// </summary>
        ConfigEditSeqBase Seq => Tag as ConfigEditSeqBase;

        public ParamPage()
        {
            pnlMain.Controls.Add(grid);
            Load += (_, _) =>
            {
                if (Program.IsDesignMode) return;
                grid.SelectedObject = Seq.Config;
            };
        }

        public override bool CanUsePrevButton => true;
        public override bool CanUseNextButton => true;

        public override void GoForward() => Seq.Complete();
    }
}
