/*
 * Shows a record's documents grouped by type in a details list and lets the user add, delete and
 * open them through an IMcMaintenanceDocumentSeq. The seq owns the data and does the work. The
 * form only reads seq.Infos to redraw after each add or delete, and it passes the selected row's
 * info back to the seq.
 */
using System.Linq;
using System.Windows.Forms;
using GalleVio.TimeBasedMaintenance;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents
{
    /// <summary>
    /// The document list: machine info and the record (pnlItem, filled by the derived form) above,
    /// the documents by type below with add, open (download) and delete.
    /// </summary>
    public class McMaintenanceDocumentFormBase : KmDialogBase
    {
        protected McMaintenanceInfoCtrl ctrlMcMaintenanceInfo = new McMaintenanceInfoCtrl { Dock = DockStyle.Top, Height = 100, IsAllDisplayed = true };
        protected Panel pnlItem = new Panel { Dock = DockStyle.Top };
        readonly ListView lvDocs = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
        readonly ComboBox cbxType = new ComboBox { Dock = DockStyle.Left, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// This is null when only the parameterless constructor runs. DrawDocs dereferences it, so
        /// only an instance built through the seq constructor may draw.
        /// </summary>
        IMcMaintenanceDocumentSeq Seq { get; }

        public McMaintenanceDocumentFormBase()
        {
            lvDocs.Columns.Add(nameof(McMaintenanceDocumentType), 150);
            lvDocs.Columns.Add(nameof(McMaintenanceDocumentInfoBase.Title), 400);
            pnlMain.Controls.Add(lvDocs);
            pnlMain.Controls.Add(pnlItem);
            pnlMain.Controls.Add(ctrlMcMaintenanceInfo);
            // Controls added later are docked first, so the machine header lands at the top with
            // pnlItem under it. BringToFront moves the Fill list to the front of the z-order, so
            // it is docked last and takes only the space left under those two panels.
            lvDocs.BringToFront();
        }

        public McMaintenanceDocumentFormBase(IMcMaintenanceDocumentSeq seq) : this()
        {
            Seq = seq;
            // Add and delete are enabled only when seq.IsEditable holds. Open stays available, so
            // a read-only list can still be viewed.
            var btnDelete = new Button { Dock = DockStyle.Left, Text = "-", Enabled = seq.IsEditable };
            var btnAdd = new Button { Dock = DockStyle.Left, Text = "+", Enabled = seq.IsEditable };
            var btnOpen = new Button { Dock = DockStyle.Left, Text = ">" };
            var btnClose = new Button { Dock = DockStyle.Right, Text = "OK", DialogResult = DialogResult.OK };
            pnlMenu.Controls.AddRange(new Control[] { btnClose, btnOpen, btnDelete, btnAdd, cbxType });
            // The choices are the keys of seq.Infos, which are the types the condition holds. With
            // no keys the box stays empty and the add handler does nothing.
            cbxType.Items.AddRange(seq.Infos.Keys.Cast<object>().ToArray());
            if (cbxType.Items.Count > 0) cbxType.SelectedIndex = 0;
            // Each handler redraws the whole list after the seq changes it. The add path also
            // redraws when the file dialog is cancelled, which repaints the same rows.
            btnAdd.Click += (s, e) => { if (cbxType.SelectedItem is McMaintenanceDocumentType type) { seq.Add(this, type); DrawDocs(); } };
            btnDelete.Click += (s, e) => { if (Selected is McMaintenanceDocumentInfoBase info) { seq.Delete(info); DrawDocs(); } };
            btnOpen.Click += (s, e) => { if (Selected is McMaintenanceDocumentInfoBase info) seq.Open(info); };
            DrawDocs();
        }

        McMaintenanceDocumentInfoBase Selected => lvDocs.SelectedItems.Count == 0 ? null : lvDocs.SelectedItems[0].Tag as McMaintenanceDocumentInfoBase;

        void DrawDocs()
        {
            lvDocs.Items.Clear();
            // Seq.Infos builds a fresh dictionary on each call, so the rows follow the condition's
            // current DocInfos in key order. Each row's tag keeps its info object for Selected.
            foreach (var info in Seq.Infos.Values.SelectMany(x => x))
                lvDocs.Items.Add(new ListViewItem(new[] { info.Type.ToString(), info.Title }) { Tag = info });
        }
    }

    /// <summary>
    /// FormNameFooter reads resource entry (int)mode + 1 under the enum's name, so the mode with
    /// value 0 reads entry 1.
    /// </summary>
    public static class McMaintenanceDocumentFormModeMixIn
    {
        /// <summary>The form-name suffix telling the mode.</summary>
        public static string FormNameFooter(this McMaintenanceDocumentFormMode mode) => App.ResStr.Get(nameof(McMaintenanceDocumentFormMode), (int)mode + 1);
    }
}
