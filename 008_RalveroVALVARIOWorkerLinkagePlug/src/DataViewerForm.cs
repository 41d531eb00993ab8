/*
 * Shows a read-only grid of daily worker presence. On load it asks the sequence to build the daily
 * data, then adds one row per day with present and absent hours.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    /// <summary>Worker link data of the searched machines: present and absent hours per day.</summary>
    public class DataViewerForm : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        /// <summary>
        /// Must be set before the form loads, because OnLoad uses it.
        /// </summary>
        public WorkerLinkDataSeq Seq { get; set; }

        public DataViewerForm()
        {
            Text = nameof(WorkerLinkagePlugin);
            grid.Columns.Add("Date", "Date");
            grid.Columns.Add("ExistHour", "ExistHour");
            grid.Columns.Add("NonExistHour", "NonExistHour");
            Controls.Add(grid);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Seq.CreateDailyWorkerRateData();
            foreach (var (date, rate) in Seq.WorkerRateData)
            {
                // Hours are shown with two decimals, so 7.5 becomes 7.50.
                grid.Rows.Add(date.ToYYMMDD(), rate.ExistHour.ToString("0.00"), rate.NonExistHour.ToString("0.00"));
            }
        }
    }
}
