/*
 * Shows one maintenance item in a dialog. The constructor lays out a machine panel, an item panel
 * and an inspection list. Init fills them from a machine, its image, the item, and the inspections
 * whose scheduled date falls in the given period. The only button returns DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    /// <summary>The progress of a maintenance item: its machine, the item and its completed inspections of the period.</summary>
    public class McMaintenanceProgressForm : KmDialogBase
    {
        readonly McMaintenanceInfoCtrl ctrlMcMaintenanceInfo = new McMaintenanceInfoCtrl { Dock = DockStyle.Top, Height = 100 };
        readonly McMaintenanceItemCtrl ctrlItem = new McMaintenanceItemCtrl { Dock = DockStyle.Top };
        readonly ListView lvInspections = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public bool IsForLogger { get; set; }

        public McMaintenanceProgressForm()
        {
            Text = App.ResStr.Get(nameof(McMaintenanceProgressForm), 1);
            Width = 800;
            Height = 700;
            // The column headers are the property names themselves, not resource strings.
            lvInspections.Columns.Add(nameof(McInspection.ScheduledDate), 150);
            lvInspections.Columns.Add(nameof(McInspection.Type), 150);
            lvInspections.Columns.Add(nameof(McInspection.State), 150);
            // With docking, the control added last is laid out first, so the machine panel takes
            // the very top, the item control sits under it and the list fills what is left; the
            // Fill control has to stay first in this array.
            pnlMain.Controls.AddRange(new Control[] { lvInspections, ctrlItem, ctrlMcMaintenanceInfo });
            pnlMenu.Controls.Add(new Button { Dock = DockStyle.Right, Text = "OK", DialogResult = DialogResult.OK });
        }

        public void Init(MachineInfo mc, Bitmap mcImg, McMaintenanceItem item, List<McInspection> inspections, Range<DateTime> period)
        {
            ctrlMcMaintenanceInfo.Visible = mc != null;
            ctrlMcMaintenanceInfo.Draw(mc, mcImg);
            ctrlItem.Init(McMaintenanceItemCtrlMode.Short, item);
            // Only inspections whose ScheduledDate the period contains become rows, with cells in
            // column order (date, type name, state); inspections must not be null, and rows are
            // added after any already in the list.
            foreach (var ins in inspections.FindAll(x => period.Contains(x.ScheduledDate)))
                lvInspections.Items.Add(new ListViewItem(new[] { ins.ScheduledDate.ToShortDateString(), ins.Type.Name(), ins.State.ToString() }));
        }
    }
}
