/*
 * A WinForms user control for showing and editing one McAccident record and its attached
 * documents. Init and Update both keep two copies of the record and the document list: a working
 * pair (Item, Documents) and a source pair (SrcItem, SrcDocuments). Setting Mode decides which
 * group panels, input boxes and read-only labels are visible and whether text and numeric boxes
 * can be edited. InitDocumentCondition reads Item, Documents and Mode, so it must run after
 * SetItem and the Mode assignment. Draw then hands the refresh to the editor component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Documents;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;
using GalleVio.McAccidentStatus;
using GalleVio.TimeBasedMaintenance;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
    public partial class McAccidentCtrl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private LinerPanel linerPanel12;
        private Panel pnlReports;
        private LabelEx lblReports;
        private LabelEx labelEx41;
        private Panel panel25;
        private LabelEx lblManuals;
        private LabelEx labelEx43;
        private Panel panel26;
        private LinerPanel linerPanel16;
        private KmButton btnDocuments;
        private LinerPanel pnlContent;
        private Panel panel20;
        private Label label1;
        private LinerPanel pnlMaintName;
        private Panel panel12;
        private TextBox tbxMaintenanceName;
        private LabelEx labelEx1;
        private PanelEx panelEx4;
        private LinerPanel linerPanel10;
        private Panel pnlMcPartsNo;
        private TextBox tbxMcPartsNo;
        private LabelEx labelEx6;
        private Panel pnlMcPartsMaker;
        private TextBox tbxMcPartsMaker;
        private LabelEx labelEx8;
        private Panel pnlMcPartsName;
        private TextBox tbxMcPartsName;
        private LabelEx labelEx12;
        private Panel panel1;
        private Panel panel6;
        private LabelEx labelEx15;
        private LinerPanel pnlImpact;
        private ComboBox cbxImpactLevel;
        private LabelEx labelEx2;
        private PanelEx panelEx2;
        private PanelEx pnlDocuments;
        private PanelEx pnlMaintenance;
        private PanelEx pnlMcParts;
        private PanelEx pnlImpactLevel;
        private LabelEx lblImpactLevel;
        private Editor editor;
        private Panel panel21;
        private TextBox tbxContent;
        private PanelEx pnlRemarksAll;
        private LinerPanel pnlRemarks;
        private Panel panel8;
        private TextBox tbxRemarks;
        private Panel panel11;
        private Label lblHdRemarks;
        private PanelEx panelEx5;
        private Panel panel15;
        private LabelEx lblQuotations;
        private LabelEx labelEx14;
        private LinerPanel pnlManHours;
        private Panel panel23;
        private NumericBox nbxActual;
        private LabelEx labelEx16;
        private Panel panel17;
        private NumericBox nbxPlanned;
        private LabelEx labelEx3;
        private PanelEx pnlStaff;
        private LinerPanel pnlMailAddress;
        private Panel panel40;
        private LinerPanel pnlStaffMailAddress;
        private LabelEx labelEx19;
        private TextBox tbxStaffMailAddressDomain;
        private TextBox tbxStaffMailAddressBody;
        private LabelEx lblStaffMailAddress;
        private LabelEx labelEx26;
        private LinerPanel pnlOccuredDate;
        private Panel panel3;
        private LabelEx labelEx7;
        private KmButton btnOccuredDate;
        private LabelEx lblOccuredDate;
        private LinerPanel pnlMoneyAndSymbol;
        private Panel panel35;
        private TextBox tbxCurrencySymbol;
        private LabelEx labelEx4;
        private Panel panel13;
        private NumericBox nbxMoney;
        private LabelEx labelEx5;
        private PanelEx pnlDateTimeMoney;
        private LinerPanel pnlDates;
        private Panel panel27;
        private LabelEx labelEx10;
        private LabelEx lblEndDate;
        private KmButton btnEndDate;
        private KmButton btnClearEndDate;
        private Panel panel30;
        private LabelEx labelEx17;
        private LabelEx lblStartDate;
        private KmButton btnStartDate;
        private PanelEx panelEx7;
        private LinerPanel pnlActual;
        private PanelEx panelEx8;
        private LinerPanel pnlMoney;
        private LinerPanel pnlSymbol;
        private LinerPanel pnlEndDate;
        private LinerPanel pnlStartDate;
        private LinerPanel linerPanel1;
        private PanelEx pnlDetails;
        private PanelEx panelEx3;
        private TextBox tbxJudgmentCriteria;
        private TextBox tbxCauses;
        private LabelEx lblHdJudgeCriteria;
        private LabelEx lblHdCauses;
        private TextBox tbxNumericalData;
        private LabelEx lblHdNumericItems;
        private TextBox tbxInspectionItemsAndResults;
        private LabelEx lblHdInspectionItemsAndResults;
        private TextBox tbxRecurrencePrevention;
        private LabelEx lblHdRecurrencePrevention;
        private TextBox tbxTreatmentDetails;
        private LabelEx lblHdTreatmentDetails;
        private PanelEx pnlClassifications;
        private PanelEx panelEx6;
        private LabelEx labelEx23;
        private ComboBox cbxWorkClassification;
        private ComboBox cbxCauseClassification;
        private LabelEx labelEx24;
        private ComboBox cbxMcMaintenanceClassification;
        private LabelEx labelEx22;
        private LabelEx lblWorkClassification;
        private LabelEx lblMcMaintenanceClassification;
        private LabelEx lblCauseClassification;
        private LinerPanel linerPanel5;
        private LinerPanel linerPanel11;
        private LinerPanel linerPanel9;
        private LinerPanel linerPanel8;
        private LinerPanel linerPanel7;
        private LinerPanel linerPanel6;
        private LinerPanel linerPanel13;
        private LinerPanel linerPanel15;
        private LinerPanel linerPanel14;
        private PanelEx panelEx1;
        private PanelEx panelEx9;
        private PanelEx panelEx10;
        private PanelEx panelEx11;
        private PanelEx panelEx12;

        /// <summary>
        /// Each of these filters Documents by type and builds a new list on every call, so adding
        /// to or removing from the result leaves Documents unchanged.
        /// </summary>
        public List<McAccidentDocumentInfo> Manuals { get { return Documents.Where(x => x.Type == McMaintenanceDocumentType.Manual).ToList(); } }
        public List<McAccidentDocumentInfo> Quotations { get { return Documents.Where(x => x.Type == McMaintenanceDocumentType.Quotation).ToList(); } }
        public List<McAccidentDocumentInfo> Reports { get { return Documents.Where(x => x.Type == McMaintenanceDocumentType.Report).ToList(); } }

        /// <summary>
        /// In design mode the constructor stops right after InitializeComponent, so the font
        /// change, Gui.Init and resource text lookups never run inside the designer.
        /// </summary>
        public McAccidentCtrl()
        {
            InitializeComponent();
            if (Program.IsDesignMode)
            {
                return;
            }

            ControlMixIn.ChangeFont(this);
            Gui.Init(this);

            // Each caption is loaded through ResStr by a fixed key, and which label gets which key
            // is set only here.
            labelEx41.Text = ResStr(0018);
            labelEx14.Text = ResStr(0019);
            labelEx43.Text = ResStr(0020);
            btnDocuments.Text = ResStr(0021);

            label1.Text = ResStr(0022);
            labelEx1.Text = ResStr(0023);
            labelEx7.Text = ResStr(0024);
            labelEx6.Text = ResStr(0025);
            labelEx8.Text = ResStr(0026);
            labelEx12.Text = ResStr(0027);
            labelEx15.Text = ResStr(0028);
            labelEx2.Text = ResStr(0029);
            lblHdRemarks.Text = ResStr(0030);
            labelEx16.Text = ResStr(0031);
            labelEx3.Text = ResStr(0032);
            labelEx26.Text = ResStr(0033);
            labelEx4.Text = ResStr(0034);
            labelEx5.Text = ResStr(0035);
            labelEx10.Text = ResStr(0036);
            labelEx17.Text = ResStr(0037);

            lblHdNumericItems.Text = ResStr(0038);
            lblHdInspectionItemsAndResults.Text = ResStr(0039);
            lblHdRecurrencePrevention.Text = ResStr(0040);
            lblHdTreatmentDetails.Text = ResStr(0041);
            lblHdCauses.Text = ResStr(0042);
            lblHdJudgeCriteria.Text = ResStr(0043);
            labelEx24.Text = ResStr(0044);
            labelEx22.Text = ResStr(0045);
            labelEx23.Text = ResStr(0046);
        }

        /// <summary>
        /// Both records start as empty instances, so Item and SrcItem are not null before Init
        /// runs; SetItem later replaces them with separate copies of the incoming record.
        /// </summary>
        public McAccident SrcItem { get; private set; } = new McAccident();
        public McAccident Item { get; private set; } = new McAccident();
        public List<McAccidentDocumentInfo> SrcDocuments { get; private set; } = new List<McAccidentDocumentInfo>();
        public List<McAccidentDocumentInfo> Documents { get; private set; } = new List<McAccidentDocumentInfo>();
        /// <summary>
        /// DocumentCondition is filled again by InitDocumentCondition on every Init and on every
        /// Update that goes through.
        /// </summary>
        public McAccidentDocumentCondition DocumentCondition { get; set; } = new McAccidentDocumentCondition();

        /// <summary>
        /// The order matters: SetItem comes first so the document condition sees the new record,
        /// and Mode is set before InitDocumentCondition because that method reads Mode. Draw(false)
        /// passes false to the editor no matter what the mode is.
        /// </summary>
        public void Init(McAccidentCtrlMode mode, McAccident item, List<McAccidentDocumentInfo> documents)
        {
            SetItem(item, documents);
            Mode = mode;
            InitDocumentCondition();
            Draw(false);
        }

        private void InitDocumentCondition()
        {
            // The last argument is true only in EditableWhenAdd mode.
            DocumentCondition.Init(Item, Documents, Mode.GetDocumentFormMode(), Mode == McAccidentCtrlMode.EditableWhenAdd);
        }

        /// <summary>
        /// デザイン時に何かの値を持つフィールドがデザイナに表示されないので、
        /// 非表示だった部分の再表示処理をここに持っておき、デザイン時には動かないように
        /// Form_Loadを使わずにUserControl.Loadタイミングで表示処理を行う。
        /// 元々Mode設定時にGui.Initが呼ばれていたので、同じように必要タイミングと思われる
        /// このタイミングに変更。
        /// </summary>
        private void McMaintenanceItemCtrl_Load(object sender, EventArgs e)
        {
            // Redraws on Load with false, the same as Init does.
            Draw(false);
        }

        /// <summary>
        /// Replaces the shown record with a newer one and switches mode when its state has moved
        /// on. Nothing happens if the control is not editable or if CheckHasDiff reports no
        /// difference between the current and incoming record and documents.
        /// </summary>
        public void Update(McAccident accident, List<McAccidentDocumentInfo> documents)
        {
            if (Editable.Not())
            {
                return;
            }

            if (CheckHasDiff(Item, accident, Documents, documents).Not())
            {
                return;
            }

            //状態が更新されていた場合、新しい状態に応じたモードへ切り替え
            McAccidentCtrlMode newMode;
            // The old state must be read here, before SetItem overwrites Item. Example: Item.State
            // Start and accident.State Complete gives EditableWhenComplete. Start to Temporaly, or
            // Complete to Temporaly, gives ReadOnlyWhenCompleted. Every other pair keeps the
            // current mode.
            McAccidentState a = Item.State;
            McAccidentState b = accident.State;
            switch (a)//元の状態
            {
                case McAccidentState.Start://開始済
                    switch (b)//今の状態
                    {
                        case McAccidentState.Complete: newMode = McAccidentCtrlMode.EditableWhenComplete; break;
                        case McAccidentState.Temporaly: newMode = McAccidentCtrlMode.ReadOnlyWhenCompleted; break;
                        default: newMode = Mode; break;
                    }
                    break;
                case McAccidentState.Complete://完了済
                    switch (b)//今の状態
                    {
                        case McAccidentState.Temporaly: newMode = McAccidentCtrlMode.ReadOnlyWhenCompleted; break;
                        default: newMode = Mode; break;
                    }
                    break;
                default: newMode = Mode; break;
            }

            // Both the working and source copies are replaced, so any edits held in Item are
            // discarded here.
            SetItem(accident, documents);
            // The setter is only called when the mode really changes, because each assignment
            // reruns all the visibility and editability switching.
            if (Mode != newMode)
            {
                Mode = newMode;
            }

            // Only Update sets this; the documents button is enabled whenever the resulting mode
            // is not read-only.
            btnDocuments.Enabled = McAccidentCtrlModeMixIn.IsReadOnly(Mode).Not();
            InitDocumentCondition();
            Draw(false);
        }

        /// <summary>
        /// Copy is called twice so that Item and SrcItem are different objects, and both lists are
        /// new lists, so adding to or removing from Documents does not change SrcDocuments or the
        /// caller's list.
        /// </summary>
        private void SetItem(McAccident item, List<McAccidentDocumentInfo> documents)
        {
            Item = item.Copy();
            this.Documents = new List<McAccidentDocumentInfo>(documents);
            SrcItem = item.Copy();
            SrcDocuments = new List<McAccidentDocumentInfo>(documents);
        }

        /// <summary>
        /// 切り替え対象の要素のみ Visible=true したあと、非表示対象の要素を Visible=false している。
        /// 指定漏れがあっても、次処理で認識されない要素なので、指定し忘れたことはわかりやすいかと思う。
        /// </summary>
        /// <param name="visibleCtrls">表示する要素</param>
        /// <param name="hiddenCtrls">非表示にする要素</param>
        private void SwitchCtrlVisible(List<Control> visibleCtrls, List<Control> hiddenCtrls)
        {
            // Every group panel in BasePanelList that is not in visibleCtrls is hidden first. The
            // listed controls are then shown, and hiddenCtrls is applied last, so a control that
            // appears in both lists ends up hidden. Example in add mode: pnlClassifications,
            // pnlDetails, pnlDocuments, pnlDateTimeMoney, pnlStaff and pnlMcParts are hidden,
            // while pnlContent and pnlMaintName are hidden inside the shown panels.
            BasePanelList.ForEach(x => { if (x == this || visibleCtrls.Contains(x)) return; x.Visible = false; });
            Visible = true;
            visibleCtrls.ForEach(x => x.Visible = true);
            hiddenCtrls.ForEach(x => x.Visible = false);
        }

        /// <summary>
        /// The private backing value; IsShort reads it directly.
        /// </summary>
        private McAccidentCtrlMode _Mode { get; set; }

        /// <summary>
        /// この UserControl の表示モードをここで切り替え指定している
        /// </summary>
        public McAccidentCtrlMode Mode
        {
            get { return _Mode; }
            set
            {
                _Mode = value;

                // Only the add modes, EditableWhenStart and EditableWhenComplete switch whole
                // panel groups. Any other mode keeps the panel visibility left by earlier calls
                // and gets only the control settings below.
                if (Mode.IsEditAdd())
                {
                    SwitchCtrlVisible(AddVisibleCtrl, AddHiddenCtrl);
                }
                else if (Mode == McAccidentCtrlMode.EditableWhenStart)
                {
                    SwitchCtrlVisible(StartVisibleCtrl(), StartHiddenCtrl);
                }
                else if (Mode == McAccidentCtrlMode.EditableWhenComplete)
                {
                    SwitchCtrlVisible(CompVisibleCtrl(), new List<Control>());
                }

                // Each editable value is a pair: an input control shown when editable, and a label
                // shown in its place when not.
                cbxImpactLevel.Visible = Editable;
                lblImpactLevel.Visible = Editable.Not();

                // The occurred date can be changed only while adding.
                btnOccuredDate.Visible = Mode.IsEditAdd();
                pnlStaffMailAddress.Visible = Editable;
                lblStaffMailAddress.Visible = Editable.Not();

                // The start and end date panel is hidden in add modes. Only EditableWhenStart can
                // set the start date or clear the end date, while the end date button follows
                // Editable.
                pnlDates.Visible = Mode.IsEditAdd().Not();

                btnStartDate.Visible = (Mode == McAccidentCtrlMode.EditableWhenStart);
                btnEndDate.Visible = Editable;
                btnClearEndDate.Visible = (Mode == McAccidentCtrlMode.EditableWhenStart);

                pnlActual.Visible = (Mode == McAccidentCtrlMode.EditableWhenComplete);

                pnlReports.Visible = Mode.IsEditAdd().Not();

                // These run after SwitchCtrlVisible, so they can override it. In ReadOnlyShort the
                // date and money, documents and remarks groups are always hidden. In
                // EditableWhenComplete, documents show because IsShort is false.
                pnlDateTimeMoney.Visible = IsShort.Not() && Mode.IsEditAdd().Not();
                pnlDocuments.Visible = IsShort.Not() && Mode == McAccidentCtrlMode.EditableWhenComplete;
                pnlRemarksAll.Visible = IsShort.Not();

                cbxWorkClassification.Visible = Editable;
                cbxMcMaintenanceClassification.Visible = Editable;
                cbxCauseClassification.Visible = Editable;

                lblWorkClassification.Visible = Editable.Not();
                lblMcMaintenanceClassification.Visible = Editable.Not();
                lblCauseClassification.Visible = Editable.Not();

                //表示モードに合わせて編集可能/不可のTextBoxの背景色も切り替え
                this.CreateControlList<NumericBox>().ForEach(x => x.SetEditable(Editable, BackColor));
                this.CreateControlList<TextBox>().ForEach(x => x.SetEditable(Editable, BackColor));
                tbxContent.SetEditable(Editable, BackColor); //対象がtbx以外なのでこちらだけ別指定
            }
        }

        //編集ボタンで新規作成ダイアログを開いた時に表示する各フレーム
        private List<Control> AddVisibleCtrl
        {
            get
            {
                // A new list is built on each access. pnlRemarksAll appears both here and in
                // BasePanelList, so in add mode it is kept visible and not hidden by the first
                // pass of SwitchCtrlVisible.
                return new List<Control>
                {
                    pnlImpactLevel,     // この時点では不可状態で表示
                    pnlOccuredDate,     // 不可状態で表示
                    pnlRemarksAll,      // 備考
                    pnlMaintenance,     // メンテナンスNoで始まる保全用の入力欄をすべて
                };
            }
        }

        //:AddVisibleCtrl以外の各フレーム
        private List<Control> AddHiddenCtrl
        {
            get
            {
                // These two panels are inside groups that are visible in add mode, so they must be
                // hidden explicitly. StartVisibleCtrl shows them again.
                return new List<Control>
                {
                    pnlContent,
                    pnlMaintName
                };
            }
        }

        //編集ボタンで保全時点の値参照ダイアログを開いた時に表示する各フレーム
        private List<Control> StartVisibleCtrl()
        {
            // Start mode shows everything from add mode plus the content and maintenance name
            // panels, the date and money group and the staff group. StartHiddenCtrl then hides the
            // parts of these that only apply after completion.
            List<Control> ret = new List<Control>();
            ret.AddRange(AddVisibleCtrl);
            ret.Add(pnlContent);
            ret.Add(pnlMaintName);
            ret.Add(pnlDateTimeMoney);  // 不可状態
            ret.Add(pnlStaff);          // 不可状態

            return ret;
        }

        //編集ボタンで保全完了時の値参照ダイアログを開いた時に表示する各フレーム（ReadOnly表示でもフレーム表示内容は同じらしい）
        private List<Control> CompVisibleCtrl()
        {
            // Completion mode shows every group panel plus the three panels that start mode hides.
            // It is paired with an empty hidden list, so nothing in these lists is hidden.
            List<Control> ret = new List<Control>();
            ret.AddRange(BasePanelList);
            ret.AddRange(StartHiddenCtrl);

            return ret;
        }

        //- 保全中(Start)時点で非表示を要求している対象フレーム
        private List<Control> StartHiddenCtrl
        {
            get
            {
                // The end date, actual value and money panels are inside pnlDateTimeMoney, which
                // start mode shows. They are hidden there and shown only in completion mode.
                List<Control> ret = new List<Control>
                {
                    pnlEndDate,
                    pnlActual,
                    pnlMoneyAndSymbol,
                };
                return ret;
            }
        }
        //:BasePanelList以外でコントロール表示状態の操作をしたい場合に適宜参照する
        private List<Control> BasePanelList
        {
            get
            {
                // These are the top-level group panels. SwitchCtrlVisible hides any of them that
                // is not named visible, so a new group panel must be added here to take part in
                // mode switching.
                return new List<Control>
                {
                    pnlClassifications,     // 分類
                    pnlDetails,             // 評価内容（の表題）
                    pnlRemarksAll,          // 備考
                    pnlDocuments,           // 発注書など
                    pnlDateTimeMoney,       // 各種時刻や金額
                    pnlStaff,               // 保全担当者(の表題)
                    pnlMaintenance,         // メンテナンスNoフレーム
                    pnlMcParts,             // Caterpillar型式などフレーム
                    pnlImpactLevel,         // 深刻度
                };
            }
        }

        /// <summary>
        /// Editable and ReadOnly come from the mode's extension methods. IsShort is true only for
        /// ReadOnlyShort.
        /// </summary>
        public bool Editable { get { return Mode.IsEditable(); } }
        public bool ReadOnly { get { return Mode.IsReadOnly(); } }
        public bool IsShort { get { return _Mode == McAccidentCtrlMode.ReadOnlyShort; } }
        public bool EditedDocuments { get; private set; }

        public void Draw(bool doCtrlToConfig = true)
        {
            // The editor gets true only when the caller asks for it and the mode is editable.
            // Read-only modes always pass false, even with the default argument.
            editor.Update(doCtrlToConfig && Editable);
        }
    }
}
