/*
 * Items are shown as text, one per row, and the values are read back only while the dialog closes
 * with OK. OnFormClosing ends any open cell edit and converts every non-empty cell to T with
 * Convert.ChangeType. It stops the close when a conversion fails or validateFunc rejects the list.
 * Show returns the list kept in the values field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// Edits a list of values in a one-column grid headed by its name; the last row adds a value.
    /// OK closes only when every filled cell converts to T and validateFunc accepts the list.
    /// </summary>
    public class InputDataGridViewForm<T> : KmDialogBase
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
        private readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
        private readonly Func<List<T>, bool> validateFunc;
        private List<T> values;

        private InputDataGridViewForm(string name, IEnumerable<T> items, Func<List<T>, bool> validateFunc)
        {
            this.validateFunc = validateFunc;
            Text = name;
            grid.Columns.Add("Value", name);
            // Null items become empty cells, which are skipped when the cells are read back, so
            // nulls are dropped from the result.
            foreach (var item in items) grid.Rows.Add(item?.ToString());
            pnlMain.Controls.Add(grid);
            pnlMenu.Controls.Add(btnOk);
            pnlMenu.Controls.Add(btnCancel);
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.Sizable;
        }

        /// <summary>The edited values, or null when the dialog is cancelled.</summary>
        public static List<T> Show(IWin32Window owner, string name, List<T> items, Func<List<T>, bool> validateFunc)
        {
            using (var form = new InputDataGridViewForm<T>(name, items, validateFunc))
            {
                return form.ShowDialog(owner) == DialogResult.OK ? form.values : null;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Does nothing when another handler already cancelled the close or the dialog is
            // closing without OK, e.g. on Cancel.
            if (e.Cancel || DialogResult != DialogResult.OK) return;
            // Commits a cell that is still being edited; otherwise the text typed into it would
            // not be read.
            grid.EndEdit();
            try
            {
                // Blank rows, the new-row line among them, are skipped. With T int, the cells "3",
                // "" and "x" fail on "x" with a FormatException.
                values = grid.Rows.Cast<DataGridViewRow>()
                    .Select(x => x.Cells[0].Value?.ToString())
                    .Where(x => !string.IsNullOrEmpty(x))
                    .Select(x => (T)Convert.ChangeType(x, typeof(T)))
                    .ToList();
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // No message is shown; the dialog simply stays open on the grid.
                e.Cancel = true;
                return;
            }
            // validateFunc sees the converted list; false keeps the dialog open, and true lets
            // Show return the list.
            e.Cancel = !validateFunc(values);
        }
    }
}
