/*
 * Lets the user choose machines and a period, then lists the inspections and accidents found,
 * oldest first. The controls start from the condition held by DataSeq. Each search writes the
 * checked machines and dates back into that condition, copies it into the shared plug-in settings
 * and runs the search. The grid is refilled only when the search succeeds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin.ViewModels;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin
{
    /// <summary>Machines and period to search; the inspections and accidents found, by date.</summary>
    internal class McMaintenanceHistoryPlanForm : Form
    {
        readonly DataSeq Data;
        readonly CheckedListBox lstMcs = new CheckedListBox { Dock = DockStyle.Left, CheckOnClick = true };
        readonly DateTimePicker dtpFrom = new DateTimePicker();
        readonly DateTimePicker dtpTo = new DateTimePicker();
        readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public McMaintenanceHistoryPlanForm(McMaintenanceHistoryPlanSeq seq)
        {
            Data = new DataSeq(seq);
            Text = ViewerPlugin.ResStr.Get(nameof(ViewerPlugin), 1);
            var mcs = Program.Viewer.GetMachineInfos(true).ToList();
            lstMcs.DisplayMember = "Name";
            // Each machine is added as the object itself, shown by its Name, and is checked when
            // its ID is in the saved condition.
            foreach (var mc in mcs) lstMcs.Items.Add(mc, Data.Condition.SelectedMcIdList.Contains(mc.McId));
            dtpFrom.Value = Data.Condition.PeriodFrom;
            dtpTo.Value = Data.Condition.PeriodTo;
            var btnSearch = new Button { Text = "Search" };
            btnSearch.Click += (s, e) => Search();
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.AddRange(new Control[] { dtpFrom, dtpTo, btnSearch });
            dgv.Columns.Add("Date", "");
            dgv.Columns.Add("Mc", "");
            dgv.Columns.Add("Kind", "");
            // The grid is added first, so it is docked last and fills the space left by the top
            // bar and the left machine list.
            Controls.Add(dgv);
            Controls.Add(lstMcs);
            Controls.Add(bar);
        }

        void Search()
        {
            // The cast holds because the list items are the MachineInfo objects added in the
            // constructor.
            Data.Condition.SelectedMcIdList = lstMcs.CheckedItems.Cast<KMLib.MachineInfo>().Select(x => x.McId).ToList();
            // Date drops the picker's time of day, so the condition keeps whole days only.
            Data.Condition.PeriodFrom = dtpFrom.Value.Date;
            Data.Condition.PeriodTo = dtpTo.Value.Date;
            // The settings are saved before searching, so the condition is kept even when the
            // search fails.
            ViewerPlugin.Config.SearchCondition.CopyFrom(Data.Condition);
            // On failure the grid keeps its previous rows.
            if (!Data.SearchAndPrepare(true)) return;
            dgv.Rows.Clear();
            // Rows of all keys are flattened and sorted by date. A McAccidentColumns row is
            // labelled Accident and every other row Inspection.
            foreach (var row in Data.DisplayData.Values.SelectMany(x => x).OrderBy(x => x.OccuredOrScheduledDate))
                dgv.Rows.Add(row.OccuredOrScheduledDate.ToString("yyyy/MM/dd"), row.MachineInfo.Name, row is McAccidentColumns ? "Accident" : "Inspection");
        }
    }
}
