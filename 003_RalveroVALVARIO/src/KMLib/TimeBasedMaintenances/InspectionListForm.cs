/*
 * Lists the inspections passed to Draw, each with its scheduled date, type and state, under a
 * machine header. Draw can be called again with fresh data, and each time the row whose Id equals
 * LastSelectedId comes back selected. A double-click stores the row's Id before OnClicked runs, so
 * the selection survives a redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    /// <summary>
    /// The inspections of a date. Double-clicking one hands it to OnClicked; when that reports an edit the
    /// list closes (EditedItem) so the caller shows it again with the fresh data, on the same row.
    /// </summary>
    public class InspectionListForm : KmDialogBase
    {
        readonly McMaintenanceInfoCtrl ctrlMcMaintenanceInfo = new McMaintenanceInfoCtrl { Dock = DockStyle.Top, Height = 100 };
        readonly ListView lvInspections = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };

        public bool IsForLogger { get; set; }
        public Func<McInspection, IWin32Window, bool> OnClicked { get; set; }
        public string LastSelectedId { get; set; } = "";
        public bool EditedItem { get; private set; }

        public InspectionListForm()
        {
            Text = App.ResStr.Get(nameof(InspectionListForm), 1);
            Width = 600;
            Height = 500;
            lvInspections.Columns.Add(nameof(McInspection.ScheduledDate), 150);
            lvInspections.Columns.Add(nameof(McInspection.Type), 150);
            lvInspections.Columns.Add(nameof(McInspection.State), 150);
            // The Fill list is first in the collection, so the header docks to the top before the
            // list takes the remaining space.
            pnlMain.Controls.AddRange(new Control[] { lvInspections, ctrlMcMaintenanceInfo });
            pnlMenu.Controls.Add(new Button { Dock = DockStyle.Right, Text = "OK", DialogResult = DialogResult.OK });
            lvInspections.DoubleClick += (s, e) =>
            {
                // A double-click with no selected row, or on a row whose tag is not an inspection,
                // does nothing.
                if (lvInspections.SelectedItems.Count == 0 || !(lvInspections.SelectedItems[0].Tag is McInspection ins)) return;
                LastSelectedId = ins.Id ?? "";
                // A null OnClicked yields null, which is not true, so the list stays open, as it
                // does on false.
                if (OnClicked?.Invoke(ins, this) != true) return;
                EditedItem = true;
                // Close ends ShowDialog; EditedItem, not the dialog result, is what reports that
                // an edit happened.
                Close();
            };
        }

        public void Draw(MachineInfo mc, Bitmap mcImg, McMaintenanceItem item, List<McInspection> inspections)
        {
            ctrlMcMaintenanceInfo.Visible = mc != null;
            ctrlMcMaintenanceInfo.Draw(mc, mcImg);
            lvInspections.Items.Clear();
            foreach (var ins in inspections)
            {
                var lvi = new ListViewItem(new[] { ins.ScheduledDate.ToShortDateString(), ins.Type.Name(), ins.State.ToString() }) { Tag = ins };
                // An empty LastSelectedId selects nothing, so an inspection without an Id is never
                // matched against it.
                lvi.Selected = !string.IsNullOrEmpty(LastSelectedId) && ins.Id == LastSelectedId;
                lvInspections.Items.Add(lvi);
            }
        }
    }
}
