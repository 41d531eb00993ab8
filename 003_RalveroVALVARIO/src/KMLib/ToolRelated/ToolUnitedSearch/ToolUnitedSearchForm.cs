/*
 * Runs a batch search that the owner drives through events and method calls. On Shown the form
 * raises ExecuteSearch; the handler then reports each item with DisplayData, reports that item's
 * outcome with DisplayResult, and ends with EndSearch. The searching flag is set on Shown and
 * cleared by EndSearch or CloseForCancel. While it is set, Cancel asks the owner to stop through
 * CancelSearch, which the owner answers with CloseForCancel; otherwise Cancel raises DiscardResult
 * and closes, and double-click stays off until the search ends. The public update methods all go
 * through OnUi, so a worker thread may call them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.ToolRelated.ToolUnitedSearch
{
    /// <summary>
    /// ToolsUnited一括検索画面: one row per searched model number; searching starts when shown,
    /// a double-clicked finished row lets the user pick another hit.
    /// </summary>
    public class ToolUnitedSearchForm : KmDialogBase
    {
        private readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "OK", Enabled = false };
        private readonly Button btnCancel = new Button { Dock = DockStyle.Bottom, Text = "Cancel" };
        /// <summary>
        /// Holds the items in grid row order, so a grid row index picks its item; DisplayData is
        /// the only place that adds to both.
        /// </summary>
        private readonly List<ToolSearchData> rows = new List<ToolSearchData>();
        private bool searching;

        public event EventHandler ExecuteSearch;
        public event EventHandler CancelSearch;
        public event EventHandler DiscardResult;
        public event Func<IWin32Window, ToolSearchData, string> SelectBtnClicked;

        public ToolUnitedSearchForm(int count, bool showPathNo)
        {
            Width = 720;
            Height = 480;
            FormBorderStyle = FormBorderStyle.Sizable;
            // The cell indices used below follow this order: 6 is Count, 7 is Result and 8 is
            // Selected.
            foreach (var name in new[] { "Path", "Parts", "Process", "Tool", "Type", "ModelNo", "Count", "Result", "Selected" })
                dgv.Columns.Add(name, name);
            dgv.Columns[0].Visible = showPathNo;
            dgv.RowCount = 0;
            Text = $"0 / {count}";
            Controls.AddRange(new Control[] { dgv, btnOk, btnCancel });
            Shown += (s, e) => { searching = true; ExecuteSearch?.Invoke(this, EventArgs.Empty); };
            btnOk.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            btnCancel.Click += (s, e) =>
            {
                // While searching, the form stays open until the owner calls CloseForCancel.
                if (searching) CancelSearch?.Invoke(this, EventArgs.Empty);
                else { DiscardResult?.Invoke(this, EventArgs.Empty); Close(); }
            };
            dgv.CellDoubleClick += (s, e) =>
            {
                if (searching || e.RowIndex < 0 || SelectBtnClicked == null) return;
                // Row index -1 is the header row. The string the handler returns replaces the
                // Selected cell of that row.
                dgv.Rows[e.RowIndex].Cells[8].Value = SelectBtnClicked(this, rows[e.RowIndex]);
            };
        }

        private void OnUi(Action act)
        {
            // Invoke blocks the caller until the update has run on the UI thread.
            if (InvokeRequired) Invoke(act); else act();
        }

        /// <summary>検索中の1件を表示</summary>
        public void DisplayData(ToolSearchData data) => OnUi(() =>
        {
            rows.Add(data);
            dgv.Rows.Add(data.PathNo, data.PartsNo, data.ProcessName, data.ToolNoStr, data.ModelNoType, data.ModelNo, "", "", "");
            // Keeps the title from '/' onwards and puts the new count in front. For example, after
            // the first item "0 / 5" is cut to "/ 5" and becomes "1 / 5".
            Text = Text.Substring(Text.IndexOf('/')).Insert(0, rows.Count + " ");
        });

        /// <summary>最後に表示した1件の結果</summary>
        public void DisplayResult(int count, ToolsUnitedSearchResultType type, string modelNo) => OnUi(() =>
        {
            // Fills the newest row, so each result must follow the DisplayData of its own item,
            // and at least one DisplayData must come first.
            var row = dgv.Rows[dgv.Rows.Count - 1];
            row.Cells[6].Value = count;
            row.Cells[7].Value = type;
            row.Cells[8].Value = modelNo;
        });

        public void EndSearch() => OnUi(() => { searching = false; btnOk.Enabled = true; });

        public void CloseForCancel() => OnUi(() => { searching = false; DialogResult = DialogResult.Cancel; Close(); });
    }
}
