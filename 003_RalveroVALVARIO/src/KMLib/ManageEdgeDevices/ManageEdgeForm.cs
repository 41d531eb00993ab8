/*
 * Lists edge devices from a ManageEdgeDeviceSeq, which must be set before Load, since Load builds
 * the grid columns and runs the first search from it. Each toolbar action calls the sequence and
 * then DrawGrid. DrawGrid rebinds the grid to Seq.GetDisplayData for the filter text and updates
 * the shown/total count. Add, delete and import search again before redrawing. Filter,
 * disused-switch and Select changes only redraw, keeping the scroll position. Search redraws from
 * the top.
 */
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices
{
    /// <summary>
    /// The edge-device list: a name filter, the disused switch and the sequence's commands above,
    /// the devices below; clicking a row opens its menu.
    /// </summary>
    public class ManageEdgeForm : Form
    {
        readonly KmDataGridView dgv = new KmDataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, RowHeadersVisible = false };
        readonly TextBox tbxFilter = new TextBox { Width = 200 };
        readonly CheckBox chkHidesDisused = new CheckBox { Text = "-", AutoSize = true };
        readonly FlowLayoutPanel pnlMenu = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        readonly Label lblCount = new Label { AutoSize = true };

        public ManageEdgeDeviceSeq Seq { get; set; }

        public ManageEdgeForm()
        {
            // Created apart from the others so Load can enable it only in maintenance mode. Null
            // entries are removed from the selection, and the list is searched again only when the
            // deletion returns true.
            var btnDelete = MenuButton("-", () => { if (Seq.DeleteDeviceInfo(Seq.SelectedData.RemoveNull().ToList())) { Seq.Search(); DrawGrid(true); } });
            Text = App.ResStr.Get(nameof(ManageEdgeForm), 1);
            Controls.Add(dgv);
            Controls.Add(pnlMenu);
            pnlMenu.Controls.AddRange(new Control[] { tbxFilter, chkHidesDisused,
                MenuButton("Search", () => { Seq.Search(); DrawGrid(false); }),
                MenuButton("+", () => { if (Seq.ShowAddEdgeDeviceForm(this)) { Seq.Search(); DrawGrid(true); } }),
                btnDelete,
                MenuButton("Select", () => { Seq.Select(this); DrawGrid(true); }),
                MenuButton("Import", () => { Seq.ImportExcel(this); Seq.Search(); DrawGrid(true); }),
                MenuButton("Export", () => EdgeDeviceExcel.WriteResultToExcels(this, dgv)),
                lblCount });
            tbxFilter.TextChanged += (s, e) => DrawGrid(true);
            chkHidesDisused.CheckedChanged += (s, e) => { Seq.HidesDeviceDisused = chkHidesDisused.Checked; DrawGrid(true); };
            dgv.CellMouseClick += (s, e) =>
            {
                // Reacts only to the right button on a data row. The header has RowIndex -1, and
                // rows not bound to an EdgeDeviceMngColumn are ignored.
                if (e.RowIndex >= 0 && e.Button == MouseButtons.Right && dgv.Rows[e.RowIndex].DataBoundItem is EdgeDeviceMngColumn clm) Seq.ShowMenu(this, clm.Id);
            };
            Load += (s, e) =>
            {
                btnDelete.Enabled = Seq.IsMaintenance;
                dgv.Columns.AddRange(Seq.CreateColumns(Font).ToArray());
                Seq.Search();
                DrawGrid(false);
            };
        }

        Button MenuButton(string text, System.Action action)
        {
            var btn = new Button { Text = text, AutoSize = true };
            btn.Click += (s, e) => action();
            return btn;
        }

        /// <summary>Shows the sequence's rows for the filter; keepsScroll keeps the first shown row.</summary>
        public void DrawGrid(bool keepsScroll)
        {
            // The first shown row is read before rebinding, because a new DataSource resets the
            // scroll position.
            var first = dgv.FirstDisplayedScrollingRowIndex;
            dgv.DataSource = Seq.GetDisplayData(tbxFilter.Text);
            lblCount.Text = $"{Seq.CurrentListCount} / {Seq.TotalCount}";
            // The row is restored only if it still exists. If row 40 was first but the filter now
            // leaves 12 rows, the grid stays at the top.
            if (keepsScroll && first >= 0 && first < dgv.RowCount) dgv.FirstDisplayedScrollingRowIndex = first;
        }
    }
}
