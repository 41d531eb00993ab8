/*
 * Shows one inspection's result without editing. It holds the machine header, the item in Short
 * mode, and a label joining the scheduled date, type name and state.
 */
using System.Drawing;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    /// <summary>The result of a completed inspection: machine, item, date, type and state (read only).</summary>
    public class InspectionResultForm : KmDialogBase
    {
        readonly McMaintenanceInfoCtrl ctrlMcMaintenanceInfo = new McMaintenanceInfoCtrl { Dock = DockStyle.Top, Height = 100 };
        readonly McMaintenanceItemCtrl ctrlItem = new McMaintenanceItemCtrl { Dock = DockStyle.Top };
        readonly Label lblInspection = new Label { Dock = DockStyle.Fill };

        public bool IsForLogger { get; set; }

        public InspectionResultForm()
        {
            Text = App.ResStr.Get(nameof(InspectionResultForm), 1);
            Width = 800;
            Height = 600;
            pnlMain.Controls.AddRange(new Control[] { lblInspection, ctrlItem, ctrlMcMaintenanceInfo });
            // The only button closes with Cancel, so ShowDialog never reports an edit from this
            // form.
            pnlMenu.Controls.Add(new Button { Dock = DockStyle.Right, Text = "Close", DialogResult = DialogResult.Cancel });
        }

        /// <summary>The result is shown only; the dialog reports no edit (Cancel).</summary>
        public void Init(MachineInfo mc, Bitmap mcImg, McMaintenanceItem item, McInspection inspection, bool isViewer)
        {
            // Without a machine the header is hidden, though Draw still runs and clears its label.
            ctrlMcMaintenanceInfo.Visible = mc != null;
            ctrlMcMaintenanceInfo.Draw(mc, mcImg);
            ctrlItem.Init(McMaintenanceItemCtrlMode.Short, item);
            lblInspection.Text = $"{inspection.ScheduledDate.ToShortDateString()}  {inspection.Type.Name()}  {inspection.State}";
        }
    }
}
