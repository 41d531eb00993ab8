/*
 * Shows the accidents of one selected machine. Update searches again and refills the machine
 * combo, and each combo selection tells the sequence which machine the table should draw.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Forms
{
    /// <summary>The accident list: the selected machines above, their accidents below.</summary>
    public class McAccidentStatusForm : Form
    {
        McAccidentStatusSeq Seq { get; }
        readonly ComboBox cmbMc = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly McAccidentTableCtrl ctrlTable = new McAccidentTableCtrl { Dock = DockStyle.Fill };

        public McAccidentStatusForm(McAccidentStatusSeq seq)
        {
            Seq = seq;
            Text = ResStr(1);
            // The Fill table is added before the Top combo, so the combo takes its strip first and
            // the table fills the rest.
            Controls.Add(ctrlTable);
            Controls.Add(cmbMc);
            ctrlTable.Init(seq);
            cmbMc.SelectedIndexChanged += (s, e) => DrawSelected();
            Shown += (s, e) => Update(null, true);
        }

        /// <summary>Searches again and shows mc (the first item when null).</summary>
        public void Update(MachineInfo mc, bool cancelable)
        {
            // If the search is cancelled or fails, the combo and table keep what they already
            // showed.
            if (Seq.UpdateAccidentsAndGetMcImages(cancelable).Not()) return;
            var items = Seq.GetSelectedMcItems();
            cmbMc.Items.Clear();
            items.ForEach(x => cmbMc.Items.Add(Seq.ConvertMcItemToName(x)));
            ctrlTable.ResetColumns();
            // FindIndex gives -1 for a machine that is no longer in the list, and Math.Max below
            // turns that into the first item.
            var index = mc == null ? 0 : items.FindIndex(x => x.McId == mc.McId);
            if (items.Count == 0) { Seq.SelectNoMc(); ctrlTable.Draw(); return; }
            // The list must be in Tag before SelectedIndex is set, because that assignment raises
            // SelectedIndexChanged, whose handler maps the index back through Tag.
            cmbMc.Tag = items;
            cmbMc.SelectedIndex = Math.Max(index, 0);
            DrawSelected();
        }

        void DrawSelected()
        {
            if (!(cmbMc.Tag is System.Collections.Generic.List<MachineInfo> items) || cmbMc.SelectedIndex < 0) return;
            Seq.SelectMc(items[cmbMc.SelectedIndex]);
            ctrlTable.Draw();
        }

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(McAccidentStatusForm), no);
    }
}
