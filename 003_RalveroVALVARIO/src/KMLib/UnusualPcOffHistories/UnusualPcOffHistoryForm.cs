/*
 * Acts as a thin view over the sequence object, which owns the search condition and the results.
 * On Load the checklist is filled from seq.Mcs, with the machines already in the condition
 * checked. Search writes the checked machines back into the condition and calls seq.Refresh. Draw
 * rebinds seq.Items to the grid, and Excel hands the grid itself to seq.OutputExcel.
 */
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.UnusualPcOffHistories
{
    /// <summary>
    /// 異常PC電源断履歴画面: machines to search on the left, the history found on the right.
    /// </summary>
    public class UnusualPcOffHistoryForm : KmDialogBase
    {
        private readonly UnusualPcOffHistorySeq seq;
        private readonly CheckedListBox lstMcs = new CheckedListBox { Dock = DockStyle.Left, Width = 200, CheckOnClick = true };
        private readonly DataGridViewEx dgv = new DataGridViewEx { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
        private readonly Button btnSearch = new Button { Text = "Search" };
        private readonly Button btnExcel = new Button { Text = "Excel" };

        public UnusualPcOffHistoryForm(UnusualPcOffHistorySeq seq)
        {
            this.seq = seq;
            Width = 900;
            Height = 560;
            FormBorderStyle = FormBorderStyle.Sizable;
            pnlButtons.Controls.AddRange(new Control[] { btnSearch, btnExcel });
            // WinForms docks the last added control first, so the bottom panel and the left list
            // are placed before the grid, and the grid then fills the space that remains.
            Controls.AddRange(new Control[] { dgv, lstMcs, pnlButtons });
            Load += (s, e) =>
            {
                // Items are added in seq.Mcs order, so a list index equals the index into seq.Mcs,
                // and the Search handler relies on that.
                foreach (var mc in seq.Mcs) lstMcs.Items.Add(mc.McId + " " + mc.Name, seq.Condition.McIds.Contains(mc.McId));
            };
            btnSearch.Click += (s, e) =>
            {
                seq.Condition.McIds.Clear();
                // The condition is cleared first, so machines that were unchecked drop out;
                // checked indices are mapped back to machine IDs.
                seq.Condition.McIds.AddRange(lstMcs.CheckedIndices.Cast<int>().Select(i => seq.Mcs[i].McId));
                seq.Refresh();
            };
            btnExcel.Click += (s, e) => seq.OutputExcel(dgv);
        }

        /// <summary>検索結果を表示</summary>
        public void Draw()
        {
            // Clearing the source first makes the grid rebind even when seq.Items is the same list
            // instance.
            dgv.DataSource = null;
            dgv.DataSource = seq.Items;
        }
    }
}
