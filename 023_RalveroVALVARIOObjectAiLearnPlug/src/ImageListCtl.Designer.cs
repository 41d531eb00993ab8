using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    internal class ImageListCtl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// シンプルモード
        /// </summary>
        public bool IsSimpleMode { get; set; }

        CommonSeq Seq { get; set; }

        List<ObjectAiLearnImageConfig> Images => Seq?.Images ?? new List<ObjectAiLearnImageConfig>();

        /// <summary>
        /// 選択画像
        /// </summary>
        HashSet<string> SelectedImageIds { get; set; } = new HashSet<string>();

        /// <summary>
        /// 選択画像変更時のイベント
        /// </summary>
        public event EventHandler SelectionChanged = (e, h) => { };

        /// <summary>
        /// 削除前のイベント
        /// </summary>
        public event EventHandler Changing = (e, h) => { };

        /// <summary>
        /// 削除後のイベント
        /// </summary>
        public event EventHandler Changed = (e, h) => { };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageListCtl()
        {
            InitializeComponent();

            KMLib.Controls.Gui.Init(this);

            this.btnDelete1.Text = ResStr(4);
            this.btnDelete2.Text = ResStr(4);
            this.menuSelect.Text = ResStr(5);
            this.menuSelectNotAnnotated.Text = ResStr(6);
            this.menuAllSelect.Text = ResStr(7);
            this.menuAllClear.Text = ResStr(8);
            this.colDate.HeaderText = ResStr(9);
            this.colThumb.HeaderText = ResStr(10);
            this.colAnnotated.HeaderText = ResStr(11);
            this.colFileName.HeaderText = ResStr(12);
            this.colFilePath.HeaderText = ResStr(13);
            this.btnAutoAnnot.Text = ResStr(15);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Init(CommonSeq seq, bool simpleMode = false)
        {
            Seq = seq;

            this.colSelect.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colThumb.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colAnnotated.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.colThumb.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dgv.RowTemplate.Height = 64;

            IsSimpleMode = simpleMode;
            this.pnlTitle1.Visible = !IsSimpleMode;
            this.pnlTitle2.Visible = IsSimpleMode;
            this.colDate.Visible = !IsSimpleMode;
            this.colFilePath.Visible = !IsSimpleMode;
            if (IsSimpleMode)
            {
                dgv.BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        public void Draw()
        {
            this.lblCount.Text = ResStr(1).FormatStr(Images.Count);

            this.dgv.RefreshRows(Images, (row, item) =>
            {
                row.Cell(this.colSelect).Value = SelectedImageIds.Contains(item.ImageId);
                row.Cell(this.colNo).Value = Images.IndexOf(item) + 1;
                row.Cell(this.colDate).Value = item.UploadDate.ToYYMMDD_HHMMSS();
                row.Cell(this.colThumb).Value = Seq.GetThumb(item);
                row.Cell(this.colAnnotated).Value = item.AnnotInfo.IsAutoAnnotated ? ResStr(14) : item.AnnotInfo.IsAnnotated.ToCircleOrCross();
                row.Cell(this.colFileName).Value = System.IO.Path.GetFileName(item.LocalFilePath);
                row.Cell(this.colFilePath).Value = System.IO.Path.GetDirectoryName(item.LocalFilePath);
            });

            this.dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            var enableBtn = SelectedImageIds.Any();
            this.btnDelete1.Enabled = this.btnDelete2.Enabled = this.btnAutoAnnot.Enabled = enableBtn;
        }

        /// <summary>
        /// 選択列のセルをクリックしたら選択を切り替える
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            var item = this.dgv.Rows[e.RowIndex].TagOrDefault<ObjectAiLearnImageConfig>();
            if (e.ColumnIndex == this.colSelect.Index)
            {
                if (!SelectedImageIds.Add(item.ImageId))
                {
                    SelectedImageIds.Remove(item.ImageId);
                }
                Draw();
            }
        }

        /// <summary>
        /// 選択されるとイベントを発生
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count != 1)
            {
                return;
            }
            if (dgv.SelectedRows[0].Index < 0)
            {
                return;
            }

            SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 選択画像
        /// </summary>
        public ObjectAiLearnImageConfig SelectedItem
        {
            get
            {
                var row = dgv.SelectedRows.Count == 1 ? dgv.SelectedRows[0] : dgv.CurrentRow;
                return row?.TagOrDefault<ObjectAiLearnImageConfig>();
            }
            set
            {
                if (SelectedItem == value && dgv.SelectedRows.Count > 0)
                {
                    return;
                }
                dgv.ClearSelection();
                var targetRow = dgv.Rows.ToList().Find(x => x.TagOrDefault<ObjectAiLearnImageConfig>() == value);
                if (targetRow == null)
                {
                    return;
                }

                dgv.CurrentCell = targetRow.Cell(this.colNo);
                targetRow.Selected = true;
            }
        }

        /// <summary>
        /// 選択追加
        /// </summary>
        private void menuSelect_Click(object sender, EventArgs e)
        {
            dgv.SelectedRows.ToList()
                .Select(x => x.TagOrDefault<ObjectAiLearnImageConfig>())
                .ToList()
                .ForEach(item => SelectedImageIds.Add(item.ImageId));
            Draw();
        }

        /// <summary>
        ///  全て選択
        /// </summary>
        private void menuAllSelect_Click(object sender, EventArgs e)
        {
            SelectedImageIds.Clear();
            dgv.Rows.ToList().ForEach(row =>
            {
                var item = row.TagOrDefault<ObjectAiLearnImageConfig>();
                SelectedImageIds.Add(item.ImageId);
            });
            Draw();
        }

        /// <summary>
        /// 全て解除
        /// </summary>
        private void menuAllClear_Click(object sender, EventArgs e)
        {
            SelectedImageIds.Clear();
            Draw();
        }

        /// <summary>
        /// 未アノテーション画像のみ全て選択
        /// </summary>
        private void menuSelectNotAnnotated_Click(object sender, EventArgs e)
        {
            SelectedImageIds.Clear();
            dgv.Rows.ToList()
                .Select(x => x.TagOrDefault<ObjectAiLearnImageConfig>())
                .Where(x => !x.AnnotInfo.IsAnnotated)
                .ToList()
                .ForEach(item => SelectedImageIds.Add(item.ImageId));
            Draw();
        }

        /// <summary>
        /// 選択画像を削除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteFiles();
        }

        private void DeleteFiles()
        {
            var selectedItems = Images.Where(x => SelectedImageIds.Contains(x.ImageId)).ToList();
            if (!selectedItems.Any())
            {
                return;
            }

            // 確認メッセージ
            MsgBox.Show(ResStr(2).FormatStr(selectedItems.Count), Program.Name, MsgBoxButtons.OKCancel, MessageBoxIcon.Question).IfNotOkThenCancel();

            if (selectedItems.Any(x => x.AnnotInfo.IsAnnotated))
            {
                // 確認メッセージ
                MsgBox.Show(ResStr(3), Program.Name, MsgBoxButtons.OKCancel, MessageBoxIcon.Warning).IfNotOkThenCancel();
            }

            Changing(this, EventArgs.Empty);

            // 実行
            Seq.DeleteImages(selectedItems.Select(x => x.ImageId).ToList());
            SelectedImageIds.Clear();
            Seq.RefreshAll();
            Draw();

            Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// 自動アノテーション
        /// </summary>
        private void btnAutoAnnot_Click(object sender, EventArgs e)
        {
            Changing(this, EventArgs.Empty);

            var selectedItems = Images.Where(x => SelectedImageIds.Contains(x.ImageId)).ToList();

            // 実行
            new AutoAnnotationSeq(Seq).Execute(selectedItems);
            Seq.RefreshAll();
            Draw();

            Changed(this, EventArgs.Empty);
        }

        private static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get(nameof(ImageListCtl), no);
        }

        /// <summary>
        /// Release the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageListCtl));
            Ralvero.Common.UI.DataGridViewMouseOverCellStyle dataGridViewMouseOverCellStyle1 = new Ralvero.Common.UI.DataGridViewMouseOverCellStyle();
            Ralvero.Common.UI.DataGridViewSortOption dataGridViewSortOption1 = new Ralvero.Common.UI.DataGridViewSortOption();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTitle1 = new Ralvero.Common.UI.LinerPanel();
            this.lblCount = new System.Windows.Forms.Label();
            this.linerPanelSeparator1 = new Ralvero.Common.UI.LinerPanelSeparator();
            this.btnDelete1 = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.dgv = new Ralvero.VALVARIO.KMLib.Controls.KmDataGridView();
            this.colSelect = new Ralvero.Common.UI.DataGridViewCheckBoxExColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colThumb = new System.Windows.Forms.DataGridViewImageColumn();
            this.colAnnotated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDummy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSelectNotAnnotated = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAllClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pnlTitle2 = new Ralvero.Common.UI.LinerPanel();
            this.btnDelete2 = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.btnAutoAnnot = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
            this.pnlTitle1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.itemsMenu.SuspendLayout();
            this.pnlTitle2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle1
            // 
            this.pnlTitle1.AutoSize = true;
            this.pnlTitle1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTitle1.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle1.Controls.Add(this.lblCount);
            this.pnlTitle1.Controls.Add(this.linerPanelSeparator1);
            this.pnlTitle1.Controls.Add(this.btnDelete1);
            this.pnlTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle1.Header.FontSize = 0F;
            this.pnlTitle1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlTitle1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlTitle1.Header.Text = "";
            this.pnlTitle1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlTitle1.Header.Visible = false;
            this.pnlTitle1.Header.Width = 150;
            this.pnlTitle1.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle1.Name = "pnlTitle1";
            this.pnlTitle1.Size = new System.Drawing.Size(990, 31);
            this.pnlTitle1.TabIndex = 13;
            this.pnlTitle1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTitle1.UnderlineVisible = false;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.pnlTitle1.SetHorizontalDock(this.lblCount, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblCount.Location = new System.Drawing.Point(0, 6);
            this.lblCount.Name = "lblCount";
            this.lblCount.Padding = new System.Windows.Forms.Padding(3);
            this.lblCount.Size = new System.Drawing.Size(29, 18);
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "***";
            this.pnlTitle1.SetVerticalDock(this.lblCount, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // linerPanelSeparator1
            // 
            this.pnlTitle1.SetHorizontalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.linerPanelSeparator1.Location = new System.Drawing.Point(839, 10);
            this.linerPanelSeparator1.Name = "linerPanelSeparator1";
            this.linerPanelSeparator1.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanelSeparator1.SeparatorWidth = 0;
            this.linerPanelSeparator1.Size = new System.Drawing.Size(10, 10);
            this.linerPanelSeparator1.TabIndex = 10;
            this.pnlTitle1.SetVerticalDock(this.linerPanelSeparator1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // btnDelete1
            // 
            this.btnDelete1.AutoSize = true;
            this.btnDelete1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDelete1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete1.BackgroundImage")));
            this.btnDelete1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete1.BackgroundSize = 0;
            this.btnDelete1.DisabledImage = null;
            this.btnDelete1.EnabledImage = null;
            this.btnDelete1.FillColor = System.Drawing.Color.Transparent;
            this.btnDelete1.FillColor2 = System.Drawing.Color.Transparent;
            this.btnDelete1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlTitle1.SetHorizontalDock(this.btnDelete1, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.btnDelete1.Location = new System.Drawing.Point(849, 2);
            this.btnDelete1.Name = "btnDelete1";
            this.btnDelete1.Size = new System.Drawing.Size(141, 26);
            this.btnDelete1.Style = Ralvero.Common.UI.ButtonStyle.Focus;
            this.btnDelete1.TabIndex = 8;
            this.btnDelete1.Text = "||選択画像を削除||";
            this.btnDelete1.UseVisualStyleBackColor = true;
            this.pnlTitle1.SetVerticalDock(this.btnDelete1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnDelete1.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colNo,
            this.colDate,
            this.colThumb,
            this.colAnnotated,
            this.colFileName,
            this.colFilePath,
            this.colDummy});
            this.dgv.ContextMenuStrip = this.itemsMenu;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.DoubleBuffered = true;
            this.dgv.HideSelection = false;
            this.dgv.Location = new System.Drawing.Point(0, 62);
            dataGridViewMouseOverCellStyle1.BackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.ColumnFrozenIgnore = false;
            dataGridViewMouseOverCellStyle1.ForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.RowFrozenIgnore = false;
            dataGridViewMouseOverCellStyle1.SelectionBackColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.SelectionForeColor = System.Drawing.Color.Empty;
            dataGridViewMouseOverCellStyle1.Target = Ralvero.Common.UI.DataGridViewMouseOverCellStyleTarget.All;
            this.dgv.MouseOverCellStyle = dataGridViewMouseOverCellStyle1;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnlyCellSkip = false;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 30;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.ShowCellErrors = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.ShowRowErrors = false;
            this.dgv.Size = new System.Drawing.Size(990, 284);
            dataGridViewSortOption1.ValueEmptyIsLast = true;
            this.dgv.SortOption = dataGridViewSortOption1;
            this.dgv.TabIndex = 12;
            this.dgv.UseEditMenu = false;
            this.dgv.VisualStyle = Ralvero.VALVARIO.KMLib.Controls.DataGridViewVisualStyle.IxberiaStandard;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "";
            this.colSelect.IsSwitchOnlyByGlyph = false;
            this.colSelect.MinimumWidth = 50;
            this.colSelect.Name = "colSelect";
            this.colSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelect.Width = 50;
            // 
            // colNo
            // 
            this.colNo.FillWeight = 20F;
            this.colNo.HeaderText = "No";
            this.colNo.MinimumWidth = 40;
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.Width = 40;
            // 
            // colDate
            // 
            this.colDate.FillWeight = 75F;
            this.colDate.HeaderText = "||アップロード日時||";
            this.colDate.MinimumWidth = 170;
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 170;
            // 
            // colThumb
            // 
            this.colThumb.FillWeight = 50F;
            this.colThumb.HeaderText = "||画像||";
            this.colThumb.MinimumWidth = 64;
            this.colThumb.Name = "colThumb";
            this.colThumb.ReadOnly = true;
            this.colThumb.Width = 64;
            // 
            // colAnnotated
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colAnnotated.DefaultCellStyle = dataGridViewCellStyle9;
            this.colAnnotated.FillWeight = 30F;
            this.colAnnotated.HeaderText = "||アノテーション済み||";
            this.colAnnotated.MinimumWidth = 150;
            this.colAnnotated.Name = "colAnnotated";
            this.colAnnotated.ReadOnly = true;
            this.colAnnotated.Width = 150;
            // 
            // colFileName
            // 
            this.colFileName.HeaderText = "||ファイル名||";
            this.colFileName.MinimumWidth = 100;
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            // 
            // colFilePath
            // 
            this.colFilePath.HeaderText = "||アップロード元フォルダ||";
            this.colFilePath.MinimumWidth = 170;
            this.colFilePath.Name = "colFilePath";
            this.colFilePath.ReadOnly = true;
            this.colFilePath.Width = 170;
            // 
            // colDummy
            // 
            this.colDummy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDummy.HeaderText = "";
            this.colDummy.Name = "colDummy";
            this.colDummy.ReadOnly = true;
            // 
            // itemsMenu
            // 
            this.itemsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSelect,
            this.menuSelectNotAnnotated,
            this.toolStripSeparator2,
            this.menuAllSelect,
            this.menuAllClear,
            this.toolStripSeparator1});
            this.itemsMenu.Name = "processMenu";
            this.itemsMenu.Size = new System.Drawing.Size(249, 104);
            // 
            // menuSelect
            // 
            this.menuSelect.Name = "menuSelect";
            this.menuSelect.Size = new System.Drawing.Size(248, 22);
            this.menuSelect.Text = "||選択||";
            this.menuSelect.Click += new System.EventHandler(this.menuSelect_Click);
            // 
            // menuSelectNotAnnotated
            // 
            this.menuSelectNotAnnotated.Name = "menuSelectNotAnnotated";
            this.menuSelectNotAnnotated.Size = new System.Drawing.Size(248, 22);
            this.menuSelectNotAnnotated.Text = "||未アノテーション画像のみ全て選択||";
            this.menuSelectNotAnnotated.Click += new System.EventHandler(this.menuSelectNotAnnotated_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(245, 6);
            // 
            // menuAllSelect
            // 
            this.menuAllSelect.Name = "menuAllSelect";
            this.menuAllSelect.Size = new System.Drawing.Size(248, 22);
            this.menuAllSelect.Text = "||全て選択||";
            this.menuAllSelect.Click += new System.EventHandler(this.menuAllSelect_Click);
            // 
            // menuAllClear
            // 
            this.menuAllClear.Name = "menuAllClear";
            this.menuAllClear.Size = new System.Drawing.Size(248, 22);
            this.menuAllClear.Text = "||選択をクリア||";
            this.menuAllClear.Click += new System.EventHandler(this.menuAllClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(245, 6);
            // 
            // pnlTitle2
            // 
            this.pnlTitle2.AutoSize = true;
            this.pnlTitle2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTitle2.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle2.Controls.Add(this.btnAutoAnnot);
            this.pnlTitle2.Controls.Add(this.btnDelete2);
            this.pnlTitle2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle2.Header.FontSize = 0F;
            this.pnlTitle2.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlTitle2.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pnlTitle2.Header.Text = "";
            this.pnlTitle2.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlTitle2.Header.Visible = false;
            this.pnlTitle2.Header.Width = 150;
            this.pnlTitle2.Location = new System.Drawing.Point(0, 31);
            this.pnlTitle2.Name = "pnlTitle2";
            this.pnlTitle2.Size = new System.Drawing.Size(990, 31);
            this.pnlTitle2.TabIndex = 14;
            this.pnlTitle2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTitle2.UnderlineVisible = false;
            // 
            // btnDelete2
            // 
            this.btnDelete2.AutoSize = true;
            this.btnDelete2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDelete2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete2.BackgroundImage")));
            this.btnDelete2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete2.BackgroundSize = 0;
            this.btnDelete2.DisabledImage = null;
            this.btnDelete2.EnabledImage = null;
            this.btnDelete2.FillColor = System.Drawing.Color.Transparent;
            this.btnDelete2.FillColor2 = System.Drawing.Color.Transparent;
            this.btnDelete2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlTitle2.SetHorizontalDock(this.btnDelete2, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnDelete2.Location = new System.Drawing.Point(0, 2);
            this.btnDelete2.Name = "btnDelete2";
            this.btnDelete2.Size = new System.Drawing.Size(141, 26);
            this.btnDelete2.Style = Ralvero.Common.UI.ButtonStyle.Focus;
            this.btnDelete2.TabIndex = 8;
            this.btnDelete2.Text = "||選択画像を削除||";
            this.btnDelete2.UseVisualStyleBackColor = true;
            this.pnlTitle2.SetVerticalDock(this.btnDelete2, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnDelete2.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAutoAnnot
            // 
            this.btnAutoAnnot.AutoSize = true;
            this.btnAutoAnnot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAutoAnnot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutoAnnot.BackgroundImage")));
            this.btnAutoAnnot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAutoAnnot.BackgroundSize = 0;
            this.btnAutoAnnot.DisabledImage = null;
            this.btnAutoAnnot.EnabledImage = null;
            this.btnAutoAnnot.FillColor = System.Drawing.Color.Transparent;
            this.btnAutoAnnot.FillColor2 = System.Drawing.Color.Transparent;
            this.btnAutoAnnot.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlTitle2.SetHorizontalDock(this.btnAutoAnnot, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.btnAutoAnnot.Location = new System.Drawing.Point(141, 2);
            this.btnAutoAnnot.Name = "btnAutoAnnot";
            this.btnAutoAnnot.Size = new System.Drawing.Size(130, 26);
            this.btnAutoAnnot.Style = Ralvero.Common.UI.ButtonStyle.Focus;
            this.btnAutoAnnot.TabIndex = 9;
            this.btnAutoAnnot.Text = "||自動アノテーション||";
            this.btnAutoAnnot.UseVisualStyleBackColor = true;
            this.pnlTitle2.SetVerticalDock(this.btnAutoAnnot, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            this.btnAutoAnnot.Click += new System.EventHandler(this.btnAutoAnnot_Click);
            // 
            // ImageListCtl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pnlTitle2);
            this.Controls.Add(this.pnlTitle1);
            this.Name = "ImageListCtl";
            this.Size = new System.Drawing.Size(990, 346);
            this.pnlTitle1.ResumeLayout(false);
            this.pnlTitle1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.itemsMenu.ResumeLayout(false);
            this.pnlTitle2.ResumeLayout(false);
            this.pnlTitle2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ralvero.VALVARIO.KMLib.Controls.KmDataGridView dgv;
        private LinerPanel pnlTitle1;
        private KmButton btnDelete1;
        private LinerPanelSeparator linerPanelSeparator1;
        private Label lblCount;
        private ContextMenuStrip itemsMenu;
        private ToolStripMenuItem menuSelect;
        private ToolStripMenuItem menuAllClear;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuAllSelect;
        private ToolStripMenuItem menuSelectNotAnnotated;
        private ToolStripSeparator toolStripSeparator2;
        private DataGridViewCheckBoxExColumn colSelect;
        private DataGridViewTextBoxColumn colNo;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewImageColumn colThumb;
        private DataGridViewTextBoxColumn colAnnotated;
        private DataGridViewTextBoxColumn colFileName;
        private DataGridViewTextBoxColumn colFilePath;
        private DataGridViewTextBoxColumn colDummy;
        private LinerPanel pnlTitle2;
        private KmButton btnDelete2;
        private KmButton btnAutoAnnot;
    }
}
