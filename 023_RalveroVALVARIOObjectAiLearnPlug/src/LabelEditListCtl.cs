/*
 * Shows a sequence's labels in a grid and writes edits back to it. Each row carries its
 * LabelEditItem in Tag, shows the item's number in the item's color, and offers the names of
 * Cond.Tags in a combo. The add, remove and copy buttons call the sequence directly. The editor
 * component moves values between the sequence and the controls through Flow. Init must run before
 * Draw or any handler, because nearly every handler reads Seq. IsDrawing keeps the grid's
 * selection and value events from writing back into the sequence while it is being redrawn.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.SqlServerModel;
using DateTime = System.DateTime;
using _Gui = Ralvero.VALVARIO.KMLib.Controls.Gui;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    internal partial class LabelEditListCtl : UserControl
    {
        /// <summary>
        /// Null until Init; Cond and most handlers read it without a null check.
        /// </summary>
        LabelEditSeq Seq { get; set; }
        ObjectAiLearnCondition Cond => Seq.Cond;

        public LabelEditListCtl()
        {
            InitializeComponent();
            _Gui.Init(this);

            this.chkIsNoObject.Text = ResStr(2);
            this.btnRemove.Text = ResStr(3);
            this.btnAdd.Text = ResStr(4);
            this.colName.HeaderText = ResStr(5);
            this.btnCopyPrev.Text = ResStr(6);

            // Commits a combo choice as soon as the cell turns dirty, so CellValueChanged fires on
            // selection and not only when focus leaves the cell.
            this.dgv.CurrentCellDirtyStateChanged += (_, _) =>
            {

                if (!this.dgv.IsCurrentCellDirty) return;
                // 動作は安定するがラジオの場合関連データの更新が 2 回かかるので注意.
                this.dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            this.dgv.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// シーケンス設定に合わせて初期化(追加・変更時)
        /// </summary>
        public void Init(LabelEditSeq seq)
        {
            this.Seq = seq;
        }

        /// <summary>
        /// 現状状態に合わせて画面描画(追加・変更時)
        /// </summary>
        public void Draw()
        {
            try
            {
                // Set before the refresh so the value and selection events raised while rows are
                // rebuilt and reselected are ignored; the finally block clears it even if the
                // refresh throws.
                IsDrawing = true;
                this.editor.Update(false);

                // Compares Seq.SelectedItem with the item stored in each row's Tag; when nothing
                // matches, such as a null SelectedItem, the grid selection is cleared.
                var row = this.dgv.Rows.ToList().FirstOrDefault(row => this.Seq.SelectedItem == row.TagOrDefault<LabelEditItem>());
                if (row == null)
                {
                    this.dgv.ClearSelection();
                }
                else
                {
                    // With FullRowSelect, selecting one cell selects the whole row.
                    row.Cell(colNo).Selected = true;
                }
            }
            finally
            {
                IsDrawing = false;
            }
        }
        bool IsDrawing { get; set; }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Seq.AddNewItem(new Point(40, 40));
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Seq.DeleteLabel();
        }

        private void btnCopyPrev_Click(object sender, EventArgs e)
        {
            Seq.CopyLabelsFromPrevImage();
        }

        /// <summary>
        /// A new EditorFlow is built on each access, so it always binds to the current Seq.
        /// </summary>
        private EditorFlow<LabelEditSeq> Flow
        {
            get
            {
                var flow = new EditorFlow<LabelEditSeq>(Seq);
                flow.Add(this.chkIsNoObject, x => x.IsNoObject);
                flow.AddConfigToCtl(() =>
                {
                    // Sizing the grid first pairs rows and items one to one in the Zip, so three
                    // labels give three rows and row i is tagged with LabelList[i].
                    this.dgv.RowCount = Seq.LabelList.Count;
                    foreach (var (row, config) in this.dgv.Rows.ToList().Zip(Seq.LabelList))
                    {
                        row.Tag = config;
                        row.Cell(colNo).Value = config.No;
                        row.Cell(colNo).Style.SetColors(config.Color);

                        // The combo items are reloaded from Cond.Tags on every refresh, and then
                        // the item's current Tag is selected.
                        row.Cell(colName).AsCombo().Items.Set(Cond.Tags, x => x.Name);
                        row.Cell(colName).AsCombo().SelectItem(config.Tag);
                    }
                    this.btnAdd.Enabled = Seq.IsNoObject.Not();
                    this.btnRemove.Enabled = Seq.SelectedItem != null;
                    this.btnCopyPrev.Enabled = Seq.PrevImage != null;
                });
                flow.AddCtlToConfig(() =>
                {
                    // Relies on the Tag that ConfigToCtl set on each row, and writes each row's
                    // chosen tag back into its item.
                    foreach (var row in this.dgv.Rows.ToList())
                    {
                        var config = row.TagOrDefault<LabelEditItem>();
                        var value = row.Cell(colName).AsCombo().SelectedItem<ObjectAiLearnTagInfo>();
                        config.SetTag(value);
                    }
                });
                return flow;
            }
        }

        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have index -1. Changes made while the editor is updating or the control
            // is drawing are skipped.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (editor.Updating) return;
            if (IsDrawing) return;

            // Pulls the grid values into the items, then lets the sequence redraw.
            editor.Update();
            Seq?.Draw();
        }

        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (IsDrawing) return;

            // MultiSelect is off, so this is the single selected row or null; null is passed on as
            // well.
            var row = this.dgv.SelectedRows.Cast<DataGridViewRow>().FirstOrDefault();
            var conf = row?.TagOrDefault<LabelEditItem>();
            Seq.SelectItem(conf);
        }

        private void editor_AfterUpdate(object sender, EventArgs e)
        {
        }

        private void editor_ConfigToCtl(object sender, EventArgs e) => Flow.ConfigToCtl();

        private void editor_CtlToConfig(object sender, EventArgs e) => Flow.CtlToConfig();

        private void editor_Validate(object sender, EventArgs e)
        {
        }

        private void chkIsNoObject_CheckedChanged(object sender, EventArgs e)
        {
            // Asks for confirmation only when labels exist, the no-object flag is not yet set, and
            // the box is being checked. On OK the labels are cleared before the update. On cancel,
            // editor.Update gets false, the same argument Draw passes.
            if (Seq.LabelList.Any() && Seq.IsNoObject.Not() && this.chkIsNoObject.Checked)
            {
                // OK の場合
                bool yn = MsgBox.Show(ResStr(1), Program.Name, MsgBoxButtons.OKCancel, MessageBoxIcon.Exclamation).IsOk();
                if (yn)
                {
                    Seq.LabelList.Clear();
                }
                editor.Update(yn);
                Seq.Draw();
            }
            else
            {
                editor.Update(true);
            }
        }

        /// <summary>
        /// もとの.resx内で使っていたリソース
        /// このコード内に持たせることで,今後.resx に依存しない
        /// </summary>
        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(LabelEditListCtl), no);
    }
}
