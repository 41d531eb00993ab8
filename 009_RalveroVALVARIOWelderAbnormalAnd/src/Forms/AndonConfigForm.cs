/*
 * Shows the selected welders in a list on the left and the detection config of the highlighted one
 * in a property grid. The caller sets McInfoList and ConfigList before showing the form, and edits
 * go straight into those config objects.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Forms
{
    /// <summary>Edits the detection configs of the selected welders; OK keeps the edits in ConfigList.</summary>
    internal class AndonConfigForm : Form
    {
        private readonly ListBox lstMcs = new ListBox { Dock = DockStyle.Left, Width = 200 };
        private readonly PropertyGrid propertyGrid = new PropertyGrid { Dock = DockStyle.Fill };

        public List<MachineInfo> McInfoList { get; set; } = new List<MachineInfo>();

        public List<WelderAbnormalPreDetConfig> ConfigList { get; set; } = new List<WelderAbnormalPreDetConfig>();

        public AndonConfigForm()
        {
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOk });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Looks up the config by the machine id at the same index in McInfoList, which matches
            // because OnLoad fills the list in McInfoList order. When no config matches, the grid
            // shows nothing.
            lstMcs.SelectedIndexChanged += (s, e) =>
                propertyGrid.SelectedObject = ConfigList.FirstOrDefault(x => x.McId == McInfoList[lstMcs.SelectedIndex].McId);
            // The fill-docked grid is added first so that the list and button panel added after it
            // take their edges before the grid fills the rest.
            Controls.Add(propertyGrid);
            Controls.Add(lstMcs);
            Controls.Add(pnlButtons);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            lstMcs.Items.AddRange(McInfoList.Select(x => (object)x.Name).ToArray());
            if (McInfoList.Count > 0) lstMcs.SelectedIndex = 0;
        }
    }
}
