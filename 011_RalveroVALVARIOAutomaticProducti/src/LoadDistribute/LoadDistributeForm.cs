/*
 * Window where the user picks a month range and machines, runs the schedule search through
 * LoadDistributeSeq, and sees each machine's load per month in a read-only grid. The form keeps no
 * results of its own. Search writes the choices into the sequence's current config, asks the
 * sequence to search, and then rebuilds the grid's columns and rows from the sequence's months and
 * load data. When shown, the form fills its controls from that config; when closed, it tells the
 * sequence.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute
{
    /// <summary>Months and machines to distribute over, the schedule search, and the load (%) per machine and month.</summary>
    internal class LoadDistributeForm : Form
    {
        readonly LoadDistributeSeq Seq;
        readonly DateTimePicker dtpStart = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM" };
        readonly DateTimePicker dtpEnd = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM" };
        readonly CheckedListBox lstMcs = new CheckedListBox { Dock = DockStyle.Left, CheckOnClick = true, DisplayMember = "Name" };
        readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        /// <summary>Search with the current config as soon as the form is shown.</summary>
        public bool DoLoadSearch { get; set; }

        public LoadDistributeForm(LoadDistributeSeq seq)
        {
            Seq = seq;
            Text = ViewerPlugin.ResStr.Get(nameof(ViewerPlugin), 1);
            var btnSearch = new Button { Text = "Search" };
            btnSearch.Click += (s, e) => Search();
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.AddRange(new Control[] { dtpStart, dtpEnd, btnSearch });
            Controls.Add(dgv);
            Controls.Add(lstMcs);
            // The bar is added last, so WinForms docks it first at the top; the list then docks to
            // the left and the grid fills the rest.
            Controls.Add(bar);
            Shown += (s, e) =>
            {
                lstMcs.Items.Clear();
                foreach (var mc in Seq.DbMcs) lstMcs.Items.Add(mc, Seq.CurrentConfig.McIds.Contains(mc.McId));
                dtpStart.Value = Seq.CurrentConfig.SpanStart;
                dtpEnd.Value = Seq.CurrentConfig.SpanEnd;
                // The flag is cleared before searching, so a later Shown event does not search
                // again. This automatic search passes false for selectSchedule, unlike the button.
                if (DoLoadSearch) { DoLoadSearch = false; Search(false); }
            };
            FormClosed += (s, e) => Seq.FormClosed();
        }

        void Search(bool selectSchedule = true)
        {
            var config = Seq.CurrentConfig;
            config.McIds = lstMcs.CheckedItems.Cast<KMLib.MachineInfo>().Select(x => x.McId).ToList();
            // Both ends are cut to the first day of their month, matching the yyyy/MM pickers.
            config.SpanStart = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, 1);
            config.SpanEnd = new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, 1);
            // A false result leaves the grid as it was.
            if (!Seq.SearchSchedule(config, selectSchedule)) return;
            var months = Seq.CreateDisplayDateList();
            dgv.Columns.Clear();
            dgv.Columns.Add("Mc", "");
            // Column names use yyyyMM and headers use yyyy/MM. The first column holds the machine
            // name and has no header.
            foreach (var month in months) dgv.Columns.Add(month.ToString("yyyyMM"), month.ToString("yyyy/MM"));
            foreach (var (mcId, load) in Seq.GetLoadData())
            {
                // A machine id not found in CurrentMcInfo is shown as the id itself.
                var name = Seq.CurrentMcInfo.FirstOrDefault(x => x.McId == mcId)?.Name ?? mcId;
                // Each load is formatted with one decimal place, so 87.456 shows as 87.5.
                dgv.Rows.Add(new object[] { name }.Concat(months.Select(m => (object)load.ValueOrDefault(m).ToString("0.0"))).ToArray());
            }
        }
    }
}
