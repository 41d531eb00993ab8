/*
 * Shows one McMaintenanceItem across stacked panels and lets the user change it only in
 * FullEditable mode. Init stores the item, applies the mode and draws without writing back. After
 * that, each user change goes through ctrl_Change, which writes the screen values into Item,
 * redraws and raises Changed. Drawing goes through editor.Update, while the editor_ handlers copy
 * the dates, cycle and cycle unit between Item and the controls. The date buttons edit Item
 * directly through a small calendar dialog.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances {
    /// <summary>
    /// 保全項目の表示・編集: header (machine, maintenance id), period and cycle, content, parts,
    /// impact level, staff and time, documents, confirm items and the history graph. Mode decides
    /// which panels show and whether they edit.
    /// </summary>
    public partial class McMaintenanceItemCtrl : UserControl {
        /// <summary>
        /// These controls are grouped into panels, and the Mode setter shows, hides or locks each
        /// group together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel12;
        private Ralvero.Common.UI.PanelEx pnlConfirmItems;
        private Ralvero.Common.UI.LinerPanel linerPanel9;
        private KmDataGridView dgvConfirmItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmItemNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmItemNameView;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmItemNameEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmInputContentView;
        private System.Windows.Forms.DataGridViewComboBoxColumn clmInputContentEdit;
        private Ralvero.Common.UI.PanelEx panelEx5;
        private Ralvero.Common.UI.PanelEx pnlGraph;
        private McMaintenanceGraphCtrl ctrlMcMaintenanceGraph;
        private Ralvero.Common.UI.PanelEx panelEx10;
        private Ralvero.Common.UI.PanelEx pnlDocuments;
        private Ralvero.Common.UI.LinerPanel linerPanel12;
        private System.Windows.Forms.Panel panel24;
        private Ralvero.Common.UI.LabelEx lblReportTemplates;
        private Ralvero.Common.UI.LabelEx labelEx41;
        private System.Windows.Forms.Panel panel25;
        private Ralvero.Common.UI.LabelEx lblManuals;
        private Ralvero.Common.UI.LabelEx labelEx43;
        private System.Windows.Forms.Panel panel26;
        private Ralvero.Common.UI.LinerPanel linerPanel16;
        private KmButton btnDocuments;
        private Ralvero.Common.UI.PanelEx panelEx8;
        private Ralvero.Common.UI.PanelEx pnlStaffAndTime;
        private Ralvero.Common.UI.LinerPanel linerPanel11;
        private System.Windows.Forms.Panel panel18;
        private Ralvero.Common.UI.LinerPanel linerPanel15;
        private Ralvero.Common.UI.NumericBox nbxPlannedManHours;
        private Ralvero.Common.UI.LabelEx labelEx33;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel19;
        private Ralvero.Common.UI.LinerPanel pnlStaffMailAddress;
        private Ralvero.Common.UI.LabelEx labelEx7;
        private System.Windows.Forms.TextBox tbxStaffMailAddressDomain;
        private System.Windows.Forms.TextBox tbxStaffMailAddressBody;
        private Ralvero.Common.UI.LabelEx lblStaffMailAddress;
        private Ralvero.Common.UI.LabelEx labelEx35;
        private Ralvero.Common.UI.PanelEx panelEx7;
        private Ralvero.Common.UI.PanelEx pnlPeriod;
        private Ralvero.Common.UI.LinerPanel linerPanel2;
        private System.Windows.Forms.Panel panel13;
        private Ralvero.Common.UI.LinerPanel pnlCycles;
        private System.Windows.Forms.Panel panel28;
        private Ralvero.Common.UI.LabelEx labelEx5;
        private KmRadioButton rbCycleUnitDay;
        private KmRadioButton rbCycleUnitMonth;
        private Ralvero.Common.UI.LabelEx labelEx4;
        private System.Windows.Forms.Panel panel27;
        private Ralvero.Common.UI.NumericBox nbxCycle;
        private Ralvero.Common.UI.LabelEx lblCycleWithUnit;
        private Ralvero.Common.UI.LabelEx labelEx23;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel14;
        private Ralvero.Common.UI.LinerPanel pnlLblsFromToDate;
        private KmButton btnClearToDate;
        private KmButton btnToDate;
        private Ralvero.Common.UI.LabelEx lblToDate;
        private Ralvero.Common.UI.LabelEx labelEx10;
        private KmButton btnFromDate;
        private Ralvero.Common.UI.LabelEx lblFromDate;
        private Ralvero.Common.UI.LabelEx labelEx25;
        private Ralvero.Common.UI.PanelEx panelEx6;
        private Ralvero.Common.UI.PanelEx pnlMaintenance;
        private Ralvero.Common.UI.LinerPanel pnlContent;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.TextBox tbxContent;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label1;
        private Ralvero.Common.UI.LinerPanel linerPanel3;
        private System.Windows.Forms.TextBox tbxMaintenanceName;
        private Ralvero.Common.UI.LabelEx labelEx1;
        private Ralvero.Common.UI.PanelEx panelEx4;
        private Ralvero.Common.UI.PanelEx pnlMcParts;
        private Ralvero.Common.UI.LinerPanel linerPanel10;
        private System.Windows.Forms.Panel panel2;
        private Ralvero.Common.UI.LabelEx labelEx6;
        private System.Windows.Forms.TextBox tbxMcPartsNo;
        private System.Windows.Forms.Panel panel4;
        private Ralvero.Common.UI.LabelEx labelEx8;
        private System.Windows.Forms.TextBox tbxMcPartsMaker;
        private System.Windows.Forms.Panel panel5;
        private Ralvero.Common.UI.LabelEx labelEx12;
        private System.Windows.Forms.TextBox tbxMcPartsName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel6;
        private Ralvero.Common.UI.LabelEx labelEx15;
        private Ralvero.Common.UI.PanelEx panelEx3;
        private Ralvero.Common.UI.PanelEx pnlImpactLevel;
        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private Ralvero.Common.UI.LabelEx lblImpactLevel;
        private System.Windows.Forms.ComboBox cbxImpactLevel;
        private Ralvero.Common.UI.LabelEx labelEx2;
        private Ralvero.Common.UI.PanelEx panelEx2;
        private Ralvero.Common.UI.PanelEx pnlHeader;
        private Ralvero.Common.UI.LinerPanel linerPanel4;
        private System.Windows.Forms.Panel pnlInspectionType;
        private Ralvero.Common.UI.LabelEx lblInspectionType;
        private Ralvero.Common.UI.LabelEx labelEx9;
        private System.Windows.Forms.Panel panel9;
        private Ralvero.Common.UI.LabelEx lblMcId;
        private Ralvero.Common.UI.LabelEx labelEx11;
        private System.Windows.Forms.Panel panel10;
        private Ralvero.Common.UI.LabelEx lblMaintenanceId;
        private Ralvero.Common.UI.LabelEx labelEx13;
        private Ralvero.Common.UI.PanelEx panelEx1;
        private Ralvero.Common.UI.Editor editor;

        public McMaintenanceItemCtrl() {
            InitializeComponent();
        }

        /// <summary>
        /// components holds the non-control components, and they are disposed before the base
        /// form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) components?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>表示中の保全項目 (編集結果は CtlToConfig で書き戻す)</summary>
        public McMaintenanceItem Item { get; private set; } = new McMaintenanceItem();

        /// <summary>入力が変わった</summary>
        public event EventHandler Changed;

        /// <summary>関連文書ボタン</summary>
        public event EventHandler DocumentsClicked;

        /// <summary>
        /// The setter assigns this first because Editable reads Mode, so every Editable check in
        /// the setter already sees the new value.
        /// </summary>
        private McMaintenanceItemCtrlMode _Mode;
        public McMaintenanceItemCtrlMode Mode {
            get { return _Mode; }
            set {
                _Mode = value;
                // Short and ShortWithDocuments both hide confirm items, graph, staff and time, and
                // parts, and only Short also hides documents. Example: ShortWithDocuments shows
                // the header, period, maintenance, impact level and documents panels.
                var isShort = value == McMaintenanceItemCtrlMode.Short || value == McMaintenanceItemCtrlMode.ShortWithDocuments;
                pnlConfirmItems.Visible = !isShort;
                pnlGraph.Visible = !isShort;
                pnlStaffAndTime.Visible = !isShort;
                pnlMcParts.Visible = !isShort;
                pnlDocuments.Visible = value != McMaintenanceItemCtrlMode.Short;
                // Only FullEditable unlocks inputs. In every other mode the cycle panel is
                // disabled, the date buttons are hidden, and text, numeric, combo and grid inputs
                // are read-only.
                pnlCycles.Enabled = Editable;
                btnFromDate.Visible = btnToDate.Visible = btnClearToDate.Visible = Editable;
                foreach (var tbx in new TextBox[] { tbxMaintenanceName, tbxContent, tbxMcPartsNo, tbxMcPartsMaker, tbxMcPartsName, tbxStaffMailAddressBody, tbxStaffMailAddressDomain })
                    tbx.ReadOnly = !Editable;
                nbxCycle.ReadOnly = nbxPlannedManHours.ReadOnly = !Editable;
                cbxImpactLevel.Enabled = Editable;
                dgvConfirmItems.ReadOnly = !Editable;
            }
        }

        public bool Editable => Mode == McMaintenanceItemCtrlMode.FullEditable;

        /// <summary>
        /// Item is replaced before drawing, and Draw(false) skips the write-back. Writing back here
        /// would copy the previous item's cycle and unit from the controls into the new item.
        /// </summary>
        public void Init(McMaintenanceItemCtrlMode mode, McMaintenanceItem item) {
            Item = item;
            Mode = mode;
            Draw(false);
        }

        /// <summary>doCtrlToConfig なら画面の値を Item に書き戻してから描き直す</summary>
        public void Draw(bool doCtrlToConfig = true) => editor.Update(doCtrlToConfig && Editable);

        /// <summary>
        /// Re-runs the Mode setter with the stored value and redraws without write-back once the
        /// control loads. This way the panel states and values follow any mode and item set before
        /// loading.
        /// </summary>
        private void McMaintenanceItemCtrl_Load(object sender, EventArgs e) {
            Mode = _Mode;
            Draw(false);
        }

        /// <summary>
        /// Copies Item to the controls. A default StartDate or EndDate shows an empty label,
        /// meaning the date is unset.
        /// </summary>
        private void editor_ConfigToCtl(object sender, EventArgs e) {
            lblMcId.Text = Item.McId;
            lblMaintenanceId.Text = Item.Id;
            lblFromDate.Text = Item.StartDate == default ? "" : Item.StartDate.ToShortDateString();
            lblToDate.Text = Item.EndDate == default ? "" : Item.EndDate.ToShortDateString();
            // The numeric box gets the cycle clamped into its range, while the label shows the raw
            // value. Example: with a range of 1 to 99, a stored 0 shows 1 in the box and 0 in the
            // label, and a later write-back stores 1.
            nbxCycle.Value = Math.Max(nbxCycle.Minimum, Math.Min(nbxCycle.Maximum, Item.MaintenanceCycle));
            // Any unit other than "Month", null included, is shown as days.
            rbCycleUnitMonth.Checked = Item.CycleUnit == "Month";
            rbCycleUnitDay.Checked = !rbCycleUnitMonth.Checked;
            lblCycleWithUnit.Text = Item.MaintenanceCycle + " " + (rbCycleUnitMonth.Checked ? rbCycleUnitMonth.Text : rbCycleUnitDay.Text);
        }

        /// <summary>
        /// Only the cycle and unit are written back. The unit becomes exactly "Month" or "Day", so
        /// a null or other stored unit turns into "Day" on the first write-back.
        /// </summary>
        private void editor_CtlToConfig(object sender, EventArgs e) {
            Item.MaintenanceCycle = (int)nbxCycle.Value;
            Item.CycleUnit = rbCycleUnitMonth.Checked ? "Month" : "Day";
        }

        private void editor_Validate(object sender, EventArgs e) {
            // An end date before the start is pulled up to the start, while a default EndDate
            // stays unset. Example: an end three days before the start becomes equal to the start.
            if (Item.EndDate != default && Item.EndDate < Item.StartDate) Item.EndDate = Item.StartDate;
        }

        /// <summary>
        /// This is the shared change path. Draw() writes the screen into Item when Editable and
        /// redraws from Item, so listeners of Changed see Item already updated.
        /// </summary>
        private void ctrl_Change(object sender, EventArgs e) {
            Draw();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Grid edits count as changes only after a cell has validated.
        /// </summary>
        private void dgvConfirmItems_CellValidated(object sender, DataGridViewCellEventArgs e) => ctrl_Change(sender, e);

        private void btnDocuments_Click(object sender, EventArgs e) => DocumentsClicked?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Picking a date closes the dialog with OK and returns that date without its time; closing
        /// the dialog any other way returns null. A default current value leaves the calendar on
        /// its own initial date.
        /// </summary>
        private DateTime? PickDate(DateTime current) {
            using (var form = new Form { Width = 260, Height = 260, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent }) {
                var cal = new MonthCalendar { Dock = DockStyle.Fill, MaxSelectionCount = 1 };
                if (current != default) cal.SetDate(current);
                cal.DateSelected += (s, a) => { form.DialogResult = DialogResult.OK; form.Close(); };
                form.Controls.Add(cal);
                return form.ShowDialog(this) == DialogResult.OK ? cal.SelectionStart.Date : (DateTime?)null;
            }
        }

        /// <summary>
        /// Item.StartDate is set directly, then ctrl_Change redraws and raises Changed; a cancelled
        /// pick changes nothing.
        /// </summary>
        private void btnFromDate_Click(object sender, EventArgs e) {
            var d = PickDate(Item.StartDate);
            if (d == null) return;
            Item.StartDate = d.Value;
            ctrl_Change(sender, e);
        }

        /// <summary>
        /// The same as the start date: a null pick leaves EndDate as it was and raises nothing.
        /// </summary>
        private void btnToDate_Click(object sender, EventArgs e) {
            var d = PickDate(Item.EndDate);
            if (d == null) return;
            Item.EndDate = d.Value;
            ctrl_Change(sender, e);
        }

        /// <summary>
        /// Resetting to default means no end date, so the label goes empty and the end-date check
        /// skips it.
        /// </summary>
        private void btnClearToDate_Click(object sender, EventArgs e) {
            Item.EndDate = default;
            ctrl_Change(sender, e);
        }
    }
}
