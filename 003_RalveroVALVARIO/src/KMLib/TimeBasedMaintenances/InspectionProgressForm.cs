/*
 * Lets the user pick a new state for one inspection. Init stores the caller's McInspection object
 * and preselects its state. OK's Click handler writes the chosen state into that same object,
 * while Cancel leaves it untouched.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    /// <summary>
    /// Enters the progress of an inspection: its state. OK sets it on the inspection (the service has no
    /// call that stores inspections, so it stays in the loaded result).
    /// </summary>
    public class InspectionProgressForm : KmDialogBase
    {
        readonly McMaintenanceInfoCtrl ctrlMcMaintenanceInfo = new McMaintenanceInfoCtrl { Dock = DockStyle.Top, Height = 100 };
        readonly McMaintenanceItemCtrl ctrlItem = new McMaintenanceItemCtrl { Dock = DockStyle.Top };
        readonly Label lblInspection = new Label { Dock = DockStyle.Top };
        readonly ComboBox cbxState = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        McInspection Inspection { get; set; } = new McInspection();

        public bool IsForLogger { get; set; }

        public InspectionProgressForm()
        {
            Text = App.ResStr.Get(nameof(InspectionProgressForm), 1);
            Width = 800;
            Height = 600;
            // Every state except None is offered, so None can never be chosen here.
            cbxState.Items.AddRange(EnumMixIn.GetAll<McInspectionsState>().Where(x => x != McInspectionsState.None).Cast<object>().ToArray());
            // Top-docked controls added later dock first. From the top this gives the machine
            // header, the item, the inspection label and the state box.
            pnlMain.Controls.AddRange(new Control[] { cbxState, lblInspection, ctrlItem, ctrlMcMaintenanceInfo });
            var btnOk = new Button { Dock = DockStyle.Right, Text = "OK", DialogResult = DialogResult.OK };
            pnlMenu.Controls.AddRange(new Control[] { btnOk, new Button { Dock = DockStyle.Right, Text = "Cancel", DialogResult = DialogResult.Cancel } });
            // Click runs before the modal loop closes the dialog, so when ShowDialog returns OK
            // the caller's inspection already holds the new state.
            btnOk.Click += (s, e) => Inspection.State = (McInspectionsState)cbxState.SelectedItem;
        }

        public void Init(MachineInfo mc, Bitmap mcImg, McMaintenanceItem item, McInspection inspection)
        {
            Inspection = inspection;
            ctrlMcMaintenanceInfo.Visible = mc != null;
            ctrlMcMaintenanceInfo.Draw(mc, mcImg);
            // Short mode hides the detail panels and the documents, and makes every input
            // read-only.
            ctrlItem.Init(McMaintenanceItemCtrlMode.Short, item);
            lblInspection.Text = $"{inspection.ScheduledDate.ToShortDateString()}  {inspection.Type.Name()}";
            cbxState.SelectedItem = inspection.State;
        }
    }
}
