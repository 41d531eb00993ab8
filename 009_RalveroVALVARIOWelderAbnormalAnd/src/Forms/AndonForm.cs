/*
 * Runs the andon dashboard: a top bar to pick machines, edit configs, search and choose a trend,
 * above a grid with one row per machine and one column per day holding that day's warning. All
 * data work goes through Seq, which must be set before the form loads.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Dashboards;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Forms
{
    /// <summary>The andon dashboard: each selected welder's daily warnings of the current trend.</summary>
    internal class AndonForm : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly ComboBox cmbTrend = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };

        public AndonSeq Seq { get; set; }

        public AndonForm()
        {
            Text = nameof(WelderAbnormalAndonPlugin);
            var btnMcs = new Button { Text = "Machines", AutoSize = true };
            var btnConfig = new Button { Text = "Config", AutoSize = true };
            var btnSearch = new Button { Text = "Search", AutoSize = true };
            // Searches again only when SelectMcs returns true.
            btnMcs.Click += (s, e) => { if (Seq.SelectMcs(this)) Search(); };
            btnConfig.Click += (s, e) => Seq.ShowAndonConfigFrm(this);
            btnSearch.Click += (s, e) => Search();
            cmbTrend.SelectedIndexChanged += (s, e) => Draw();
            pnlTop.Controls.AddRange(new Control[] { btnMcs, btnConfig, btnSearch, cmbTrend });
            Controls.Add(grid);
            Controls.Add(pnlTop);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The trends are filled in before the first search so that Search can select the first
            // one.
            foreach (var type in GalleVio.SqlServerModel.WelderAbnormalDetData.AbnormalLvTypes) cmbTrend.Items.Add(type);
            try
            {
                Seq.RefreshMcs();
                Seq.RefreshDetConfig();
                Search();
            }
            catch (Exception ex)
            {
                // A failure in the first refresh or search goes to Program.SetErr instead of
                // escaping OnLoad.
                Program.SetErr(ex);
            }
        }

        private void Search()
        {
            Seq.SearchData();
            // Setting SelectedIndex raises SelectedIndexChanged, which calls Draw, so the else
            // branch draws only when no selection change happens.
            if (cmbTrend.SelectedIndex < 0 && cmbTrend.Items.Count > 0) cmbTrend.SelectedIndex = 0;
            else Draw();
        }

        private void Draw()
        {
            // The grid is cleared first, so a missing selection or missing data leaves it empty
            // rather than stale.
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (Seq.CanGraphDraw.Not() || cmbTrend.SelectedItem == null) return;
            Seq.CalcMcListGraphData((KMLib.Enums.CutResultTrendType)cmbTrend.SelectedItem);
            grid.Columns.Add("Mc", "Mc");
            foreach (var day in Seq.Config.DateList) grid.Columns.Add(day.ToYYMMDD(), day.ToYYMMDD());
            foreach (var (_, data) in Seq.McListGraphData)
            {
                var row = grid.Rows[grid.Rows.Add()];
                row.Cells[0].Value = data.McInfo.Name;
                // Cell i + 1 relies on WarningList holding one entry per day of DateList, in the
                // same order, because column 0 holds the machine name.
                for (var i = 0; i < data.WarningList.Count; i++) row.Cells[i + 1].Value = data.WarningList[i].Value;
            }
        }
    }
}
