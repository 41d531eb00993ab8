/*
 * Shows only the results whose machine is in mcIds, one grid row each in list order. On Load, the
 * row whose Id equals key.Id is selected. OK closes only with a selection, double-click acts as OK
 * when canSelect is set, and Machines closes with Retry through its DialogResult.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.Ai;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.MideRa.Forms
{
    /// <summary>
    /// The machine-learning results of the given machines, the one of key selected. With
    /// canSelect, OK returns the selected result (SelectedItem); "Machines" closes with Retry so
    /// the caller lets the machines be chosen again.
    /// </summary>
    public class LearningResultListForm : KmDialogBase
    {
        private readonly DataGridView dgv = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            RowHeadersVisible = false,
        };
        private readonly Button btnOk = new Button { Dock = DockStyle.Right, Text = "OK" };
        private readonly Button btnMachines = new Button { Dock = DockStyle.Left, Text = "Machines", DialogResult = DialogResult.Retry };
        private readonly Button btnCancel = new Button { Dock = DockStyle.Right, Text = "Cancel", DialogResult = DialogResult.Cancel };
        /// <summary>
        /// Holds the filtered results; their order matches the grid rows, and SelectedItem indexes
        /// into this list by row index.
        /// </summary>
        private readonly List<LearningResultInfo> infos;

        public LearningResultListForm(List<LearningResultInfo> infos, LearningResultKey key, List<string> mcIds, bool canSelect)
        {
            // A machine whose McId is null is matched as an empty string.
            this.infos = infos.Where(x => mcIds.Contains(x.Mc.McId ?? "")).ToList();
            Text = "Learning results";
            Width = 600;
            Height = 400;
            CancelButton = btnCancel;
            dgv.Columns.Add("Name", "Name");
            dgv.Columns.Add("Machine", "Machine");
            dgv.Columns.Add("Completed", "Completed");
            foreach (var info in this.infos)
            {
                dgv.Rows.Add(info.DisplayName, info.Mc.Name, info.IsCompleted ? "○" : "");
            }
            pnlMain.Controls.Add(dgv);
            pnlMenu.Controls.AddRange(new Control[] { btnOk, btnCancel, btnMachines });
            // Without canSelect the OK button is hidden, so the dialog ends only through Cancel or
            // Machines.
            btnOk.Visible = canSelect;
            btnOk.Click += (s, e) =>
            {
                // With no row selected the click is ignored and the dialog stays open.
                if (SelectedItem == null) return;
                DialogResult = DialogResult.OK;
                Close();
            };
            // Row index -1 is the header. PerformClick goes through the same selection check as a
            // click on OK.
            dgv.CellDoubleClick += (s, e) => { if (canSelect && e.RowIndex >= 0) btnOk.PerformClick(); };
            Load += (s, e) =>
            {
                // Clears the grid's default first-row selection, so SelectedItem is null unless
                // the key matches a row.
                dgv.ClearSelection();
                // A null key or an empty key.Id matches nothing, which leaves the index at -1 and
                // no row selected.
                var index = this.infos.FindIndex(x => key != null && x.Id == key.Id && !string.IsNullOrEmpty(key.Id));
                if (index >= 0) dgv.Rows[index].Selected = true;
            };
        }

        /// <summary>The selected result; null with none selected.</summary>
        public LearningResultInfo SelectedItem =>
            dgv.SelectedRows.Count == 0 ? null : infos[dgv.SelectedRows[0].Index];
    }
}
