using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
    /// <summary>機械故障情報コントロール</summary>
    /// <remarks>機械不具合情報のコントロール</remarks>    
	public partial class McAccidentCtrl : UserControl
    {
        /// <summary>レイアウトの初期化</summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(McAccidentCtrl));
            pnlDocuments = new PanelEx();
            linerPanel12 = new LinerPanel();
            pnlReports = new Panel();
            lblReports = new LabelEx();
            labelEx41 = new LabelEx();
            panel15 = new Panel();
            lblQuotations = new LabelEx();
            labelEx14 = new LabelEx();
            panel25 = new Panel();
            lblManuals = new LabelEx();
            labelEx43 = new LabelEx();
            panel26 = new Panel();
            linerPanel16 = new LinerPanel();
            btnDocuments = new KmButton();
            panelEx8 = new PanelEx();
            pnlMaintenance = new PanelEx();
            pnlContent = new LinerPanel();
            panel21 = new Panel();
            tbxContent = new TextBox();
            panel20 = new Panel();
            label1 = new Label();
            pnlMaintName = new LinerPanel();
            panel12 = new Panel();
            tbxMaintenanceName = new TextBox();
            labelEx1 = new LabelEx();
            pnlOccuredDate = new LinerPanel();
            panel3 = new Panel();
            btnOccuredDate = new KmButton();
            lblOccuredDate = new LabelEx();
            labelEx7 = new LabelEx();
            panelEx4 = new PanelEx();
            pnlMcParts = new PanelEx();
            linerPanel10 = new LinerPanel();
            pnlMcPartsNo = new Panel();
            labelEx6 = new LabelEx();
            tbxMcPartsNo = new TextBox();
            pnlMcPartsMaker = new Panel();
            labelEx8 = new LabelEx();
            tbxMcPartsMaker = new TextBox();
            pnlMcPartsName = new Panel();
            labelEx12 = new LabelEx();
            tbxMcPartsName = new TextBox();
            panel1 = new Panel();
            panel6 = new Panel();
            labelEx15 = new LabelEx();
            pnlImpactLevel = new PanelEx();
            pnlImpact = new LinerPanel();
            lblImpactLevel = new LabelEx();
            cbxImpactLevel = new ComboBox();
            labelEx2 = new LabelEx();
            panelEx2 = new PanelEx();
            editor = new Editor(components);
            pnlRemarksAll = new PanelEx();
            pnlRemarks = new LinerPanel();
            panel8 = new Panel();
            tbxRemarks = new TextBox();
            panel11 = new Panel();
            lblHdRemarks = new Label();
            panelEx5 = new PanelEx();
            pnlManHours = new LinerPanel();
            panel23 = new Panel();
            pnlActual = new LinerPanel();
            nbxActual = new NumericBox();
            labelEx16 = new LabelEx();
            panel17 = new Panel();
            nbxPlanned = new NumericBox();
            labelEx3 = new LabelEx();
            pnlStaff = new PanelEx();
            pnlMailAddress = new LinerPanel();
            panel40 = new Panel();
            pnlStaffMailAddress = new LinerPanel();
            linerPanel1 = new LinerPanel();
            tbxStaffMailAddressDomain = new TextBox();
            labelEx19 = new LabelEx();
            tbxStaffMailAddressBody = new TextBox();
            lblStaffMailAddress = new LabelEx();
            labelEx26 = new LabelEx();
            pnlMoneyAndSymbol = new LinerPanel();
            panel35 = new Panel();
            pnlSymbol = new LinerPanel();
            tbxCurrencySymbol = new TextBox();
            labelEx4 = new LabelEx();
            panel13 = new Panel();
            pnlMoney = new LinerPanel();
            nbxMoney = new NumericBox();
            labelEx5 = new LabelEx();
            pnlDateTimeMoney = new PanelEx();
            pnlDates = new LinerPanel();
            panel27 = new Panel();
            pnlEndDate = new LinerPanel();
            btnClearEndDate = new KmButton();
            btnEndDate = new KmButton();
            lblEndDate = new LabelEx();
            labelEx10 = new LabelEx();
            panel30 = new Panel();
            pnlStartDate = new LinerPanel();
            btnStartDate = new KmButton();
            lblStartDate = new LabelEx();
            labelEx17 = new LabelEx();
            panelEx7 = new PanelEx();
            pnlDetails = new PanelEx();
            linerPanel11 = new LinerPanel();
            tbxNumericalData = new TextBox();
            lblHdNumericItems = new LabelEx();
            panelEx1 = new PanelEx();
            linerPanel9 = new LinerPanel();
            tbxInspectionItemsAndResults = new TextBox();
            lblHdInspectionItemsAndResults = new LabelEx();
            panelEx9 = new PanelEx();
            linerPanel8 = new LinerPanel();
            tbxRecurrencePrevention = new TextBox();
            lblHdRecurrencePrevention = new LabelEx();
            panelEx10 = new PanelEx();
            linerPanel7 = new LinerPanel();
            tbxTreatmentDetails = new TextBox();
            lblHdTreatmentDetails = new LabelEx();
            panelEx11 = new PanelEx();
            linerPanel6 = new LinerPanel();
            tbxCauses = new TextBox();
            lblHdCauses = new LabelEx();
            panelEx12 = new PanelEx();
            linerPanel5 = new LinerPanel();
            tbxJudgmentCriteria = new TextBox();
            lblHdJudgeCriteria = new LabelEx();
            panelEx3 = new PanelEx();
            pnlClassifications = new PanelEx();
            linerPanel15 = new LinerPanel();
            lblCauseClassification = new LabelEx();
            cbxCauseClassification = new ComboBox();
            labelEx24 = new LabelEx();
            linerPanel14 = new LinerPanel();
            lblMcMaintenanceClassification = new LabelEx();
            cbxMcMaintenanceClassification = new ComboBox();
            labelEx22 = new LabelEx();
            linerPanel13 = new LinerPanel();
            lblWorkClassification = new LabelEx();
            cbxWorkClassification = new ComboBox();
            labelEx23 = new LabelEx();
            panelEx6 = new PanelEx();
            pnlDocuments.SuspendLayout();
            linerPanel12.SuspendLayout();
            pnlReports.SuspendLayout();
            panel15.SuspendLayout();
            panel25.SuspendLayout();
            panel26.SuspendLayout();
            linerPanel16.SuspendLayout();
            pnlMaintenance.SuspendLayout();
            pnlContent.SuspendLayout();
            panel21.SuspendLayout();
            panel20.SuspendLayout();
            pnlMaintName.SuspendLayout();
            pnlOccuredDate.SuspendLayout();
            pnlMcParts.SuspendLayout();
            linerPanel10.SuspendLayout();
            pnlMcPartsNo.SuspendLayout();
            pnlMcPartsMaker.SuspendLayout();
            pnlMcPartsName.SuspendLayout();
            panel1.SuspendLayout();
            pnlImpactLevel.SuspendLayout();
            pnlImpact.SuspendLayout();
            pnlRemarksAll.SuspendLayout();
            pnlRemarks.SuspendLayout();
            panel8.SuspendLayout();
            panel11.SuspendLayout();
            pnlManHours.SuspendLayout();
            pnlActual.SuspendLayout();
            pnlStaff.SuspendLayout();
            pnlMailAddress.SuspendLayout();
            panel40.SuspendLayout();
            pnlStaffMailAddress.SuspendLayout();
            pnlMoneyAndSymbol.SuspendLayout();
            pnlSymbol.SuspendLayout();
            pnlMoney.SuspendLayout();
            pnlDateTimeMoney.SuspendLayout();
            pnlDates.SuspendLayout();
            pnlEndDate.SuspendLayout();
            pnlStartDate.SuspendLayout();
            pnlDetails.SuspendLayout();
            linerPanel11.SuspendLayout();
            linerPanel9.SuspendLayout();
            linerPanel8.SuspendLayout();
            linerPanel7.SuspendLayout();
            linerPanel6.SuspendLayout();
            linerPanel5.SuspendLayout();
            pnlClassifications.SuspendLayout();
            linerPanel15.SuspendLayout();
            linerPanel14.SuspendLayout();
            linerPanel13.SuspendLayout();
            SuspendLayout();
            // 
            // pnlDocuments
            // 
            pnlDocuments.AutoScrollControlIntoView = true;
            pnlDocuments.AutoSize = true;
            pnlDocuments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlDocuments.BackColor = Color.Transparent;
            pnlDocuments.BorderColor = Color.Black;
            pnlDocuments.BorderStyle = DashStyle.Solid;
            pnlDocuments.BorderWidth = 0;
            pnlDocuments.Controls.Add(linerPanel12);
            pnlDocuments.Controls.Add(panelEx8);
            pnlDocuments.Curvature = 0;
            pnlDocuments.Cutting = 0;
            pnlDocuments.Dock = DockStyle.Top;
            pnlDocuments.FillColor = Color.Transparent;
            pnlDocuments.FillColor2 = Color.Transparent;
            pnlDocuments.FillColor2Position = 0.5f;
            pnlDocuments.FillColor3 = Color.Empty;
            pnlDocuments.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlDocuments.Location = new Point(0, 363);
            pnlDocuments.MouseDownBackColor = Color.Empty;
            pnlDocuments.MouseOverBackColor = Color.Empty;
            pnlDocuments.MouseWheelEnabled = true;
            pnlDocuments.Name = "pnlDocuments";
            pnlDocuments.SeparatorColor = SystemColors.ControlDark;
            pnlDocuments.SeparatorWidth = 1;
            pnlDocuments.ShowHSeparator = false;
            pnlDocuments.ShowVSeparator = false;
            pnlDocuments.Size = new Size(0, 43);
            pnlDocuments.TabIndex = 4;
            pnlDocuments.UseCurvatureLeftBottom = true;
            pnlDocuments.UseCurvatureLeftTop = true;
            pnlDocuments.UseCurvatureRightBottom = true;
            pnlDocuments.UseCurvatureRightTop = true;
            pnlDocuments.UseCuttingLeftBottom = true;
            pnlDocuments.UseCuttingLeftTop = true;
            pnlDocuments.UseCuttingRightBottom = true;
            pnlDocuments.UseCuttingRightTop = true;
            // 
            // linerPanel12
            // 
            linerPanel12.Controls.Add(pnlReports);
            linerPanel12.Controls.Add(panel15);
            linerPanel12.Controls.Add(panel25);
            linerPanel12.Controls.Add(panel26);
            linerPanel12.Dock = DockStyle.Top;
            linerPanel12.Header.FontSize = 0f;
            linerPanel12.Header.ForeColor = SystemColors.ControlText;
            linerPanel12.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel12.Header.Text = "";
            linerPanel12.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel12.Header.Visible = false;
            linerPanel12.Header.Width = 150;
            linerPanel12.Location = new Point(0, 5);
            linerPanel12.Name = "linerPanel12";
            linerPanel12.Padding = new Padding(3, 0, 0, 0);
            linerPanel12.Size = new Size(0, 38);
            linerPanel12.TabIndex = 14;
            linerPanel12.UnderlineColor = SystemColors.ControlDark;
            linerPanel12.UnderlineVisible = false;
            // 
            // pnlReports
            // 
            pnlReports.Controls.Add(lblReports);
            pnlReports.Controls.Add(labelEx41);
            linerPanel12.SetHorizontalDock(pnlReports, LinerPanelHorizontalDock.Fill);
            pnlReports.Location = new Point(3, 0);
            pnlReports.Name = "pnlReports";
            pnlReports.Padding = new Padding(0, 0, 5, 0);
            pnlReports.Size = new Size(0, 38);
            pnlReports.TabIndex = 2;
            linerPanel12.SetVerticalDock(pnlReports, LinerPanelVerticalDock.Fill);
            // 
            // lblReports
            // 
            lblReports.Dock = DockStyle.Fill;
            lblReports.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblReports.ForeColor2 = Color.Empty;
            lblReports.GradientMode = LinearGradientMode.ForwardDiagonal;
            lblReports.Location = new Point(0, 20);
            lblReports.Name = "lblReports";
            lblReports.Padding = new Padding(5, 0, 0, 0);
            lblReports.ShadowColor = Color.Empty;
            lblReports.ShadowOffset = new Point(4, 4);
            lblReports.Size = new Size(0, 18);
            lblReports.TabIndex = 1;
            lblReports.Text = "***";
            lblReports.TextAlign = ContentAlignment.MiddleLeft;
            lblReports.WordWrap = false;
            // 
            // labelEx41
            // 
            labelEx41.Dock = DockStyle.Top;
            labelEx41.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx41.ForeColor2 = Color.Empty;
            labelEx41.GradientMode = LinearGradientMode.ForwardDiagonal;
            labelEx41.Location = new Point(0, 0);
            labelEx41.Name = "labelEx41";
            labelEx41.ShadowColor = Color.Empty;
            labelEx41.ShadowOffset = new Point(4, 4);
            labelEx41.Size = new Size(0, 20);
            labelEx41.TabIndex = 0;
            labelEx41.Text = "||報告書||";
            labelEx41.TextAlign = ContentAlignment.MiddleLeft;
            labelEx41.WordWrap = false;
            // 
            // panel15
            // 
            panel15.Controls.Add(lblQuotations);
            panel15.Controls.Add(labelEx14);
            linerPanel12.SetHorizontalDock(panel15, LinerPanelHorizontalDock.Fill);
            panel15.Location = new Point(3, 0);
            panel15.Name = "panel15";
            panel15.Padding = new Padding(0, 0, 5, 0);
            panel15.Size = new Size(0, 38);
            panel15.TabIndex = 3;
            linerPanel12.SetVerticalDock(panel15, LinerPanelVerticalDock.Fill);
            // 
            // lblQuotations
            // 
            lblQuotations.Dock = DockStyle.Fill;
            lblQuotations.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblQuotations.ForeColor2 = Color.Empty;
            lblQuotations.GradientMode = LinearGradientMode.ForwardDiagonal;
            lblQuotations.Location = new Point(0, 20);
            lblQuotations.Name = "lblQuotations";
            lblQuotations.Padding = new Padding(5, 0, 0, 0);
            lblQuotations.ShadowColor = Color.Empty;
            lblQuotations.ShadowOffset = new Point(4, 4);
            lblQuotations.Size = new Size(0, 18);
            lblQuotations.TabIndex = 1;
            lblQuotations.Text = "***";
            lblQuotations.TextAlign = ContentAlignment.MiddleLeft;
            lblQuotations.WordWrap = false;
            // 
            // labelEx14
            // 
            labelEx14.Dock = DockStyle.Top;
            labelEx14.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx14.ForeColor2 = Color.Empty;
            labelEx14.GradientMode = LinearGradientMode.ForwardDiagonal;
            labelEx14.Location = new Point(0, 0);
            labelEx14.Name = "labelEx14";
            labelEx14.ShadowColor = Color.Empty;
            labelEx14.ShadowOffset = new Point(4, 4);
            labelEx14.Size = new Size(0, 20);
            labelEx14.TabIndex = 0;
            labelEx14.Text = "||修理見積書||";
            labelEx14.TextAlign = ContentAlignment.MiddleLeft;
            labelEx14.WordWrap = false;
            // 
            // panel25
            // 
            panel25.Controls.Add(lblManuals);
            panel25.Controls.Add(labelEx43);
            linerPanel12.SetHorizontalDock(panel25, LinerPanelHorizontalDock.Fill);
            panel25.Location = new Point(3, 0);
            panel25.Name = "panel25";
            panel25.Padding = new Padding(0, 0, 5, 0);
            panel25.Size = new Size(0, 38);
            panel25.TabIndex = 1;
            linerPanel12.SetVerticalDock(panel25, LinerPanelVerticalDock.Fill);
            // 
            // lblManuals
            // 
            lblManuals.Dock = DockStyle.Fill;
            lblManuals.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblManuals.ForeColor2 = Color.Empty;
            lblManuals.GradientMode = LinearGradientMode.ForwardDiagonal;
            lblManuals.Location = new Point(0, 20);
            lblManuals.Name = "lblManuals";
            lblManuals.Padding = new Padding(5, 0, 0, 0);
            lblManuals.ShadowColor = Color.Empty;
            lblManuals.ShadowOffset = new Point(4, 4);
            lblManuals.Size = new Size(0, 18);
            lblManuals.TabIndex = 1;
            lblManuals.Text = "***";
            lblManuals.TextAlign = ContentAlignment.MiddleLeft;
            lblManuals.WordWrap = false;
            // 
            // labelEx43
            // 
            labelEx43.Dock = DockStyle.Top;
            labelEx43.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx43.ForeColor2 = Color.Empty;
            labelEx43.GradientMode = LinearGradientMode.ForwardDiagonal;
            labelEx43.Location = new Point(0, 0);
            labelEx43.Name = "labelEx43";
            labelEx43.ShadowColor = Color.Empty;
            labelEx43.ShadowOffset = new Point(4, 4);
            labelEx43.Size = new Size(0, 20);
            labelEx43.TabIndex = 0;
            labelEx43.Text = "||マニュアルファイル||";
            labelEx43.TextAlign = ContentAlignment.MiddleLeft;
            labelEx43.WordWrap = false;
            // 
            // panel26
            // 
            panel26.Controls.Add(linerPanel16);
            linerPanel12.SetHorizontalDock(panel26, LinerPanelHorizontalDock.Right);
            panel26.Location = new Point(-115, 0);
            panel26.Name = "panel26";
            panel26.Size = new Size(115, 38);
            panel26.TabIndex = 0;
            linerPanel12.SetVerticalDock(panel26, LinerPanelVerticalDock.Fill);
            // 
            // linerPanel16
            // 
            linerPanel16.Controls.Add(btnDocuments);
            linerPanel16.Dock = DockStyle.Fill;
            linerPanel16.Header.FontSize = 0f;
            linerPanel16.Header.ForeColor = SystemColors.ControlText;
            linerPanel16.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel16.Header.Text = "";
            linerPanel16.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel16.Header.Visible = false;
            linerPanel16.Header.Width = 150;
            linerPanel16.Location = new Point(0, 0);
            linerPanel16.Name = "linerPanel16";
            linerPanel16.Size = new Size(115, 38);
            linerPanel16.TabIndex = 3;
            linerPanel16.UnderlineColor = SystemColors.ControlDark;
            linerPanel16.UnderlineVisible = false;
            // 
            // btnDocuments
            // 
            btnDocuments.BackgroundImage = (Image)resources.GetObject("btnDocuments.BackgroundImage");
            btnDocuments.BackgroundImageLayout = ImageLayout.Stretch;
            btnDocuments.BackgroundSize = 0;
            btnDocuments.DisabledImage = null;
            btnDocuments.EnabledImage = null;
            btnDocuments.FillColor = Color.Transparent;
            btnDocuments.FillColor2 = Color.Transparent;
            linerPanel16.SetHorizontalDock(btnDocuments, LinerPanelHorizontalDock.Center);
            btnDocuments.Location = new Point(7, 4);
            btnDocuments.Name = "btnDocuments";
            btnDocuments.Size = new Size(100, 30);
            btnDocuments.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            btnDocuments.TabIndex = 2;
            btnDocuments.Text = "||資料登録||";
            btnDocuments.UseVisualStyleBackColor = true;
            linerPanel16.SetVerticalDock(btnDocuments, LinerPanelVerticalDock.Center);
            btnDocuments.Click += new EventHandler(btnDocuments_Click);
            // 
            // panelEx8
            // 
            panelEx8.AutoScrollControlIntoView = true;
            panelEx8.BackColor = Color.Transparent;
            panelEx8.BorderColor = Color.Black;
            panelEx8.BorderStyle = DashStyle.Solid;
            panelEx8.BorderWidth = 0;
            panelEx8.Curvature = 0;
            panelEx8.Cutting = 0;
            panelEx8.Dock = DockStyle.Top;
            panelEx8.FillColor = Color.Transparent;
            panelEx8.FillColor2 = Color.Transparent;
            panelEx8.FillColor2Position = 0.5f;
            panelEx8.FillColor3 = Color.Empty;
            panelEx8.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx8.Location = new Point(0, 0);
            panelEx8.MouseDownBackColor = Color.Empty;
            panelEx8.MouseOverBackColor = Color.Empty;
            panelEx8.MouseWheelEnabled = true;
            panelEx8.Name = "panelEx8";
            panelEx8.SeparatorColor = SystemColors.ControlDark;
            panelEx8.SeparatorWidth = 1;
            panelEx8.ShowHSeparator = true;
            panelEx8.ShowVSeparator = false;
            panelEx8.Size = new Size(0, 5);
            panelEx8.TabIndex = 22;
            panelEx8.UseCurvatureLeftBottom = true;
            panelEx8.UseCurvatureLeftTop = true;
            panelEx8.UseCurvatureRightBottom = true;
            panelEx8.UseCurvatureRightTop = true;
            panelEx8.UseCuttingLeftBottom = true;
            panelEx8.UseCuttingLeftTop = true;
            panelEx8.UseCuttingRightBottom = true;
            panelEx8.UseCuttingRightTop = true;
            // 
            // pnlMaintenance
            // 
            pnlMaintenance.AutoScrollControlIntoView = true;
            pnlMaintenance.AutoSize = true;
            pnlMaintenance.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlMaintenance.BackColor = Color.Transparent;
            pnlMaintenance.BorderColor = Color.Black;
            pnlMaintenance.BorderStyle = DashStyle.Solid;
            pnlMaintenance.BorderWidth = 0;
            pnlMaintenance.Controls.Add(pnlContent);
            pnlMaintenance.Controls.Add(pnlMaintName);
            pnlMaintenance.Controls.Add(pnlOccuredDate);
            pnlMaintenance.Controls.Add(panelEx4);
            pnlMaintenance.Curvature = 0;
            pnlMaintenance.Cutting = 0;
            pnlMaintenance.Dock = DockStyle.Top;
            pnlMaintenance.FillColor = Color.Transparent;
            pnlMaintenance.FillColor2 = Color.Transparent;
            pnlMaintenance.FillColor2Position = 0.5f;
            pnlMaintenance.FillColor3 = Color.Empty;
            pnlMaintenance.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlMaintenance.Location = new Point(0, 73);
            pnlMaintenance.MouseDownBackColor = Color.Empty;
            pnlMaintenance.MouseOverBackColor = Color.Empty;
            pnlMaintenance.MouseWheelEnabled = true;
            pnlMaintenance.Name = "pnlMaintenance";
            pnlMaintenance.SeparatorColor = SystemColors.ControlDark;
            pnlMaintenance.SeparatorWidth = 1;
            pnlMaintenance.ShowHSeparator = false;
            pnlMaintenance.ShowVSeparator = false;
            pnlMaintenance.Size = new Size(0, 165);
            pnlMaintenance.TabIndex = 3;
            pnlMaintenance.UseCurvatureLeftBottom = true;
            pnlMaintenance.UseCurvatureLeftTop = true;
            pnlMaintenance.UseCurvatureRightBottom = true;
            pnlMaintenance.UseCurvatureRightTop = true;
            pnlMaintenance.UseCuttingLeftBottom = true;
            pnlMaintenance.UseCuttingLeftTop = true;
            pnlMaintenance.UseCuttingRightBottom = true;
            pnlMaintenance.UseCuttingRightTop = true;
            // 
            // pnlContent
            // 
            pnlContent.Controls.Add(panel21);
            pnlContent.Controls.Add(panel20);
            pnlContent.Dock = DockStyle.Top;
            pnlContent.Header.FontSize = 0f;
            pnlContent.Header.ForeColor = SystemColors.ControlText;
            pnlContent.Header.Padding = new Padding(0, 0, 4, 0);
            pnlContent.Header.Text = "";
            pnlContent.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlContent.Header.Visible = false;
            pnlContent.Header.Width = 150;
            pnlContent.Location = new Point(0, 65);
            pnlContent.Name = "pnlContent";
            pnlContent.Padding = new Padding(3, 0, 0, 0);
            pnlContent.Size = new Size(0, 100);
            pnlContent.TabIndex = 18;
            pnlContent.UnderlineColor = SystemColors.ControlDark;
            pnlContent.UnderlineVisible = false;
            // 
            // panel21
            // 
            panel21.Controls.Add(tbxContent);
            pnlContent.SetHorizontalDock(panel21, LinerPanelHorizontalDock.Fill);
            panel21.Location = new Point(151, 0);
            panel21.Margin = new Padding(0);
            panel21.Name = "panel21";
            panel21.Padding = new Padding(0, 0, 3, 3);
            panel21.Size = new Size(0, 100);
            panel21.TabIndex = 1;
            pnlContent.SetVerticalDock(panel21, LinerPanelVerticalDock.Fill);
            // 
            // tbxContent
            // 
            tbxContent.Dock = DockStyle.Fill;
            tbxContent.Location = new Point(0, 0);
            tbxContent.Multiline = true;
            tbxContent.Name = "tbxContent";
            tbxContent.ScrollBars = ScrollBars.Both;
            tbxContent.Size = new Size(0, 97);
            tbxContent.TabIndex = 2;
            tbxContent.Validated += new EventHandler(ctrl_Change);
            // 
            // panel20
            // 
            panel20.Controls.Add(label1);
            pnlContent.SetHorizontalDock(panel20, LinerPanelHorizontalDock.Left);
            panel20.Location = new Point(3, 0);
            panel20.Margin = new Padding(0);
            panel20.Name = "panel20";
            panel20.Size = new Size(148, 100);
            panel20.TabIndex = 0;
            pnlContent.SetVerticalDock(panel20, LinerPanelVerticalDock.Fill);
            // 
            // label1
            // 
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(0, 0);
            label1.Margin = new Padding(3);
            label1.Name = "label1";
            label1.Size = new Size(148, 100);
            label1.TabIndex = 0;
            label1.Text = "||内容||";
            // 
            // pnlMaintName
            // 
            pnlMaintName.Controls.Add(panel12);
            pnlMaintName.Controls.Add(tbxMaintenanceName);
            pnlMaintName.Controls.Add(labelEx1);
            pnlMaintName.Dock = DockStyle.Top;
            pnlMaintName.Header.FontSize = 0f;
            pnlMaintName.Header.ForeColor = SystemColors.ControlText;
            pnlMaintName.Header.Padding = new Padding(0, 0, 4, 0);
            pnlMaintName.Header.Text = "";
            pnlMaintName.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlMaintName.Header.Visible = false;
            pnlMaintName.Header.Width = 150;
            pnlMaintName.Location = new Point(0, 35);
            pnlMaintName.Name = "pnlMaintName";
            pnlMaintName.Padding = new Padding(3, 0, 0, 0);
            pnlMaintName.Size = new Size(0, 30);
            pnlMaintName.TabIndex = 16;
            pnlMaintName.UnderlineColor = SystemColors.ControlDark;
            pnlMaintName.UnderlineVisible = false;
            // 
            // panel12
            // 
            pnlMaintName.SetHorizontalDock(panel12, LinerPanelHorizontalDock.Right);
            panel12.Location = new Point(-200, 0);
            panel12.Name = "panel12";
            panel12.Size = new Size(200, 30);
            panel12.TabIndex = 2;
            pnlMaintName.SetVerticalDock(panel12, LinerPanelVerticalDock.Fill);
            // 
            // tbxMaintenanceName
            // 
            pnlMaintName.SetHorizontalDock(tbxMaintenanceName, LinerPanelHorizontalDock.Fill);
            tbxMaintenanceName.Location = new Point(151, 6);
            tbxMaintenanceName.Name = "tbxMaintenanceName";
            tbxMaintenanceName.Size = new Size(0, 19);
            tbxMaintenanceName.TabIndex = 1;
            tbxMaintenanceName.Text = "***";
            pnlMaintName.SetVerticalDock(tbxMaintenanceName, LinerPanelVerticalDock.Center);
            tbxMaintenanceName.Validated += new EventHandler(ctrl_Change);
            // 
            // labelEx1
            // 
            labelEx1.ForeColor2 = Color.Empty;
            labelEx1.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlMaintName.SetHorizontalDock(labelEx1, LinerPanelHorizontalDock.Left);
            labelEx1.Location = new Point(3, 0);
            labelEx1.Margin = new Padding(3);
            labelEx1.Name = "labelEx1";
            labelEx1.ShadowColor = Color.Empty;
            labelEx1.ShadowOffset = new Point(4, 4);
            labelEx1.Size = new Size(148, 30);
            labelEx1.TabIndex = 0;
            labelEx1.Text = "||作業・工事名称||";
            labelEx1.TextAlign = ContentAlignment.MiddleLeft;
            pnlMaintName.SetVerticalDock(labelEx1, LinerPanelVerticalDock.Fill);
            labelEx1.WordWrap = true;
            // 
            // pnlOccuredDate
            // 
            pnlOccuredDate.Controls.Add(panel3);
            pnlOccuredDate.Controls.Add(btnOccuredDate);
            pnlOccuredDate.Controls.Add(lblOccuredDate);
            pnlOccuredDate.Controls.Add(labelEx7);
            pnlOccuredDate.Dock = DockStyle.Top;
            pnlOccuredDate.Header.FontSize = 0f;
            pnlOccuredDate.Header.ForeColor = SystemColors.ControlText;
            pnlOccuredDate.Header.Padding = new Padding(0, 0, 4, 0);
            pnlOccuredDate.Header.Text = "";
            pnlOccuredDate.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlOccuredDate.Header.Visible = false;
            pnlOccuredDate.Header.Width = 150;
            pnlOccuredDate.Location = new Point(0, 5);
            pnlOccuredDate.Name = "pnlOccuredDate";
            pnlOccuredDate.Padding = new Padding(3, 0, 0, 0);
            pnlOccuredDate.Size = new Size(0, 30);
            pnlOccuredDate.TabIndex = 17;
            pnlOccuredDate.UnderlineColor = SystemColors.ControlDark;
            pnlOccuredDate.UnderlineVisible = false;
            // 
            // panel3
            // 
            pnlOccuredDate.SetHorizontalDock(panel3, LinerPanelHorizontalDock.Fill);
            panel3.Location = new Point(281, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(0, 30);
            panel3.TabIndex = 2;
            pnlOccuredDate.SetVerticalDock(panel3, LinerPanelVerticalDock.Fill);
            // 
            // btnOccuredDate
            // 
            btnOccuredDate.BackgroundImage = (Image)resources.GetObject("btnOccuredDate.BackgroundImage");
            btnOccuredDate.BackgroundImageLayout = ImageLayout.Stretch;
            btnOccuredDate.BackgroundSize = 0;
            btnOccuredDate.DisabledImage = null;
            btnOccuredDate.EnabledImage = null;
            btnOccuredDate.FillColor = Color.Transparent;
            btnOccuredDate.FillColor2 = Color.Transparent;
            btnOccuredDate.Font = new Font("MS UI Gothic", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            pnlOccuredDate.SetHorizontalDock(btnOccuredDate, LinerPanelHorizontalDock.Left);
            btnOccuredDate.Location = new Point(251, 5);
            btnOccuredDate.Name = "btnOccuredDate";
            btnOccuredDate.Size = new Size(30, 21);
            btnOccuredDate.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            btnOccuredDate.TabIndex = 7;
            btnOccuredDate.Text = "...";
            btnOccuredDate.TextAlign = ContentAlignment.TopCenter;
            btnOccuredDate.UseVisualStyleBackColor = true;
            pnlOccuredDate.SetVerticalDock(btnOccuredDate, LinerPanelVerticalDock.Center);
            btnOccuredDate.Click += new EventHandler(btnOccuredDate_Click);
            // 
            // lblOccuredDate
            // 
            lblOccuredDate.ForeColor2 = Color.Empty;
            lblOccuredDate.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlOccuredDate.SetHorizontalDock(lblOccuredDate, LinerPanelHorizontalDock.Left);
            lblOccuredDate.Location = new Point(151, 0);
            lblOccuredDate.Name = "lblOccuredDate";
            lblOccuredDate.ShadowColor = Color.Empty;
            lblOccuredDate.ShadowOffset = new Point(4, 4);
            lblOccuredDate.Size = new Size(100, 30);
            lblOccuredDate.TabIndex = 6;
            lblOccuredDate.Text = "****/**/**";
            lblOccuredDate.TextAlign = ContentAlignment.MiddleLeft;
            pnlOccuredDate.SetVerticalDock(lblOccuredDate, LinerPanelVerticalDock.Fill);
            lblOccuredDate.WordWrap = true;
            // 
            // labelEx7
            // 
            labelEx7.ForeColor2 = Color.Empty;
            labelEx7.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlOccuredDate.SetHorizontalDock(labelEx7, LinerPanelHorizontalDock.Left);
            labelEx7.Location = new Point(3, 0);
            labelEx7.Margin = new Padding(3);
            labelEx7.Name = "labelEx7";
            labelEx7.ShadowColor = Color.Empty;
            labelEx7.ShadowOffset = new Point(4, 4);
            labelEx7.Size = new Size(148, 30);
            labelEx7.TabIndex = 0;
            labelEx7.Text = "||故障発生日||";
            labelEx7.TextAlign = ContentAlignment.MiddleLeft;
            pnlOccuredDate.SetVerticalDock(labelEx7, LinerPanelVerticalDock.Fill);
            labelEx7.WordWrap = true;
            // 
            // panelEx4
            // 
            panelEx4.AutoScrollControlIntoView = true;
            panelEx4.BackColor = Color.Transparent;
            panelEx4.BorderColor = Color.Black;
            panelEx4.BorderStyle = DashStyle.Solid;
            panelEx4.BorderWidth = 0;
            panelEx4.Curvature = 0;
            panelEx4.Cutting = 0;
            panelEx4.Dock = DockStyle.Top;
            panelEx4.FillColor = Color.Transparent;
            panelEx4.FillColor2 = Color.Transparent;
            panelEx4.FillColor2Position = 0.5f;
            panelEx4.FillColor3 = Color.Empty;
            panelEx4.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx4.Location = new Point(0, 0);
            panelEx4.MouseDownBackColor = Color.Empty;
            panelEx4.MouseOverBackColor = Color.Empty;
            panelEx4.MouseWheelEnabled = true;
            panelEx4.Name = "panelEx4";
            panelEx4.SeparatorColor = SystemColors.ControlDark;
            panelEx4.SeparatorWidth = 1;
            panelEx4.ShowHSeparator = true;
            panelEx4.ShowVSeparator = false;
            panelEx4.Size = new Size(0, 5);
            panelEx4.TabIndex = 13;
            panelEx4.UseCurvatureLeftBottom = true;
            panelEx4.UseCurvatureLeftTop = true;
            panelEx4.UseCurvatureRightBottom = true;
            panelEx4.UseCurvatureRightTop = true;
            panelEx4.UseCuttingLeftBottom = true;
            panelEx4.UseCuttingLeftTop = true;
            panelEx4.UseCuttingRightBottom = true;
            panelEx4.UseCuttingRightTop = true;
            // 
            // pnlMcParts
            // 
            pnlMcParts.AutoScrollControlIntoView = true;
            pnlMcParts.AutoSize = true;
            pnlMcParts.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlMcParts.BackColor = Color.Transparent;
            pnlMcParts.BorderColor = Color.Black;
            pnlMcParts.BorderStyle = DashStyle.Solid;
            pnlMcParts.BorderWidth = 0;
            pnlMcParts.Controls.Add(linerPanel10);
            pnlMcParts.Curvature = 0;
            pnlMcParts.Cutting = 0;
            pnlMcParts.Dock = DockStyle.Top;
            pnlMcParts.FillColor = Color.Transparent;
            pnlMcParts.FillColor2 = Color.Transparent;
            pnlMcParts.FillColor2Position = 0.5f;
            pnlMcParts.FillColor3 = Color.Empty;
            pnlMcParts.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlMcParts.Location = new Point(0, 35);
            pnlMcParts.MouseDownBackColor = Color.Empty;
            pnlMcParts.MouseOverBackColor = Color.Empty;
            pnlMcParts.MouseWheelEnabled = true;
            pnlMcParts.Name = "pnlMcParts";
            pnlMcParts.SeparatorColor = SystemColors.ControlDark;
            pnlMcParts.SeparatorWidth = 1;
            pnlMcParts.ShowHSeparator = false;
            pnlMcParts.ShowVSeparator = false;
            pnlMcParts.Size = new Size(0, 38);
            pnlMcParts.TabIndex = 2;
            pnlMcParts.UseCurvatureLeftBottom = true;
            pnlMcParts.UseCurvatureLeftTop = true;
            pnlMcParts.UseCurvatureRightBottom = true;
            pnlMcParts.UseCurvatureRightTop = true;
            pnlMcParts.UseCuttingLeftBottom = true;
            pnlMcParts.UseCuttingLeftTop = true;
            pnlMcParts.UseCuttingRightBottom = true;
            pnlMcParts.UseCuttingRightTop = true;
            // 
            // linerPanel10
            // 
            linerPanel10.Controls.Add(pnlMcPartsNo);
            linerPanel10.Controls.Add(pnlMcPartsMaker);
            linerPanel10.Controls.Add(pnlMcPartsName);
            linerPanel10.Controls.Add(panel1);
            linerPanel10.Dock = DockStyle.Top;
            linerPanel10.Header.FontSize = 0f;
            linerPanel10.Header.ForeColor = SystemColors.ControlText;
            linerPanel10.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel10.Header.Text = "";
            linerPanel10.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel10.Header.Visible = false;
            linerPanel10.Header.Width = 150;
            linerPanel10.Location = new Point(0, 0);
            linerPanel10.Name = "linerPanel10";
            linerPanel10.Padding = new Padding(3, 0, 0, 0);
            linerPanel10.Size = new Size(0, 38);
            linerPanel10.TabIndex = 12;
            linerPanel10.UnderlineColor = SystemColors.ControlDark;
            linerPanel10.UnderlineVisible = false;
            // 
            // pnlMcPartsNo
            // 
            pnlMcPartsNo.Controls.Add(labelEx6);
            pnlMcPartsNo.Controls.Add(tbxMcPartsNo);
            linerPanel10.SetHorizontalDock(pnlMcPartsNo, LinerPanelHorizontalDock.Fill);
            pnlMcPartsNo.Location = new Point(151, 0);
            pnlMcPartsNo.Name = "pnlMcPartsNo";
            pnlMcPartsNo.Padding = new Padding(0, 0, 5, 0);
            pnlMcPartsNo.Size = new Size(0, 38);
            pnlMcPartsNo.TabIndex = 3;
            linerPanel10.SetVerticalDock(pnlMcPartsNo, LinerPanelVerticalDock.Fill);
            // 
            // labelEx6
            // 
            labelEx6.Dock = DockStyle.Fill;
            labelEx6.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx6.ForeColor2 = Color.Empty;
            labelEx6.GradientMode = LinearGradientMode.ForwardDiagonal;
            labelEx6.Location = new Point(0, 0);
            labelEx6.Name = "labelEx6";
            labelEx6.ShadowColor = Color.Empty;
            labelEx6.ShadowOffset = new Point(4, 4);
            labelEx6.Size = new Size(0, 19);
            labelEx6.TabIndex = 0;
            labelEx6.Text = "||型番||";
            labelEx6.TextAlign = ContentAlignment.MiddleLeft;
            labelEx6.WordWrap = false;
            // 
            // tbxMcPartsNo
            // 
            tbxMcPartsNo.Dock = DockStyle.Bottom;
            tbxMcPartsNo.Location = new Point(0, 19);
            tbxMcPartsNo.Name = "tbxMcPartsNo";
            tbxMcPartsNo.Size = new Size(0, 19);
            tbxMcPartsNo.TabIndex = 2;
            tbxMcPartsNo.Validated += new EventHandler(ctrl_Change);
            // 
            // pnlMcPartsMaker
            // 
            pnlMcPartsMaker.Controls.Add(labelEx8);
            pnlMcPartsMaker.Controls.Add(tbxMcPartsMaker);
            linerPanel10.SetHorizontalDock(pnlMcPartsMaker, LinerPanelHorizontalDock.Fill);
            pnlMcPartsMaker.Location = new Point(151, 0);
            pnlMcPartsMaker.Name = "pnlMcPartsMaker";
            pnlMcPartsMaker.Padding = new Padding(0, 0, 5, 0);
            pnlMcPartsMaker.Size = new Size(0, 38);
            pnlMcPartsMaker.TabIndex = 2;
            linerPanel10.SetVerticalDock(pnlMcPartsMaker, LinerPanelVerticalDock.Fill);
            // 
            // labelEx8
            // 
            labelEx8.Dock = DockStyle.Fill;
            labelEx8.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx8.ForeColor2 = Color.Empty;
            labelEx8.GradientMode = LinearGradientMode.ForwardDiagonal;
            labelEx8.Location = new Point(0, 0);
            labelEx8.Name = "labelEx8";
            labelEx8.ShadowColor = Color.Empty;
            labelEx8.ShadowOffset = new Point(4, 4);
            labelEx8.Size = new Size(0, 19);
            labelEx8.TabIndex = 0;
            labelEx8.Text = "||メーカ名||";
            labelEx8.TextAlign = ContentAlignment.MiddleLeft;
            labelEx8.WordWrap = false;
            // 
            // tbxMcPartsMaker
            // 
            tbxMcPartsMaker.Dock = DockStyle.Bottom;
            tbxMcPartsMaker.Location = new Point(0, 19);
            tbxMcPartsMaker.Name = "tbxMcPartsMaker";
            tbxMcPartsMaker.Size = new Size(0, 19);
            tbxMcPartsMaker.TabIndex = 2;
            tbxMcPartsMaker.Validated += new EventHandler(ctrl_Change);
            // 
            // pnlMcPartsName
            // 
            pnlMcPartsName.Controls.Add(labelEx12);
            pnlMcPartsName.Controls.Add(tbxMcPartsName);
            linerPanel10.SetHorizontalDock(pnlMcPartsName, LinerPanelHorizontalDock.Fill);
            pnlMcPartsName.Location = new Point(151, 0);
            pnlMcPartsName.Name = "pnlMcPartsName";
            pnlMcPartsName.Padding = new Padding(0, 0, 5, 0);
            pnlMcPartsName.Size = new Size(0, 38);
            pnlMcPartsName.TabIndex = 1;
            linerPanel10.SetVerticalDock(pnlMcPartsName, LinerPanelVerticalDock.Fill);
            // 
            // labelEx12
            // 
            labelEx12.Dock = DockStyle.Fill;
            labelEx12.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx12.ForeColor2 = Color.Empty;
            labelEx12.GradientMode = LinearGradientMode.ForwardDiagonal;
            labelEx12.Location = new Point(0, 0);
            labelEx12.Name = "labelEx12";
            labelEx12.ShadowColor = Color.Empty;
            labelEx12.ShadowOffset = new Point(4, 4);
            labelEx12.Size = new Size(0, 19);
            labelEx12.TabIndex = 0;
            labelEx12.Text = "||名称||";
            labelEx12.TextAlign = ContentAlignment.MiddleLeft;
            labelEx12.WordWrap = false;
            // 
            // tbxMcPartsName
            // 
            tbxMcPartsName.Dock = DockStyle.Bottom;
            tbxMcPartsName.Location = new Point(0, 19);
            tbxMcPartsName.Name = "tbxMcPartsName";
            tbxMcPartsName.Size = new Size(0, 19);
            tbxMcPartsName.TabIndex = 2;
            tbxMcPartsName.Validated += new EventHandler(ctrl_Change);
            // 
            // panel1
            // 
            panel1.Controls.Add(panel6);
            panel1.Controls.Add(labelEx15);
            linerPanel10.SetHorizontalDock(panel1, LinerPanelHorizontalDock.Left);
            panel1.Location = new Point(3, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(148, 38);
            panel1.TabIndex = 4;
            linerPanel10.SetVerticalDock(panel1, LinerPanelVerticalDock.Fill);
            // 
            // panel6
            // 
            panel6.Dock = DockStyle.Fill;
            panel6.Location = new Point(0, 0);
            panel6.Name = "panel6";
            panel6.Size = new Size(148, 18);
            panel6.TabIndex = 5;
            // 
            // labelEx15
            // 
            labelEx15.Dock = DockStyle.Bottom;
            labelEx15.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx15.ForeColor2 = Color.Empty;
            labelEx15.GradientMode = LinearGradientMode.ForwardDiagonal;
            labelEx15.Location = new Point(0, 18);
            labelEx15.Name = "labelEx15";
            labelEx15.ShadowColor = Color.Empty;
            labelEx15.ShadowOffset = new Point(4, 4);
            labelEx15.Size = new Size(148, 20);
            labelEx15.TabIndex = 0;
            labelEx15.Text = "||保全対象機器||";
            labelEx15.TextAlign = ContentAlignment.MiddleLeft;
            labelEx15.WordWrap = false;
            // 
            // pnlImpactLevel
            // 
            pnlImpactLevel.AutoScrollControlIntoView = true;
            pnlImpactLevel.BackColor = Color.Transparent;
            pnlImpactLevel.BorderColor = Color.Black;
            pnlImpactLevel.BorderStyle = DashStyle.Solid;
            pnlImpactLevel.BorderWidth = 0;
            pnlImpactLevel.Controls.Add(pnlImpact);
            pnlImpactLevel.Controls.Add(panelEx2);
            pnlImpactLevel.Curvature = 0;
            pnlImpactLevel.Cutting = 0;
            pnlImpactLevel.Dock = DockStyle.Top;
            pnlImpactLevel.FillColor = Color.Transparent;
            pnlImpactLevel.FillColor2 = Color.Transparent;
            pnlImpactLevel.FillColor2Position = 0.5f;
            pnlImpactLevel.FillColor3 = Color.Empty;
            pnlImpactLevel.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlImpactLevel.Location = new Point(0, 0);
            pnlImpactLevel.MouseDownBackColor = Color.Empty;
            pnlImpactLevel.MouseOverBackColor = Color.Empty;
            pnlImpactLevel.MouseWheelEnabled = true;
            pnlImpactLevel.Name = "pnlImpactLevel";
            pnlImpactLevel.SeparatorColor = SystemColors.ControlDark;
            pnlImpactLevel.SeparatorWidth = 1;
            pnlImpactLevel.ShowHSeparator = false;
            pnlImpactLevel.ShowVSeparator = false;
            pnlImpactLevel.Size = new Size(0, 35);
            pnlImpactLevel.TabIndex = 1;
            pnlImpactLevel.UseCurvatureLeftBottom = true;
            pnlImpactLevel.UseCurvatureLeftTop = true;
            pnlImpactLevel.UseCurvatureRightBottom = true;
            pnlImpactLevel.UseCurvatureRightTop = true;
            pnlImpactLevel.UseCuttingLeftBottom = true;
            pnlImpactLevel.UseCuttingLeftTop = true;
            pnlImpactLevel.UseCuttingRightBottom = true;
            pnlImpactLevel.UseCuttingRightTop = true;
            // 
            // pnlImpact
            // 
            pnlImpact.Controls.Add(lblImpactLevel);
            pnlImpact.Controls.Add(cbxImpactLevel);
            pnlImpact.Controls.Add(labelEx2);
            pnlImpact.Dock = DockStyle.Top;
            pnlImpact.Header.FontSize = 0f;
            pnlImpact.Header.ForeColor = SystemColors.ControlText;
            pnlImpact.Header.Padding = new Padding(0, 0, 4, 0);
            pnlImpact.Header.Text = "";
            pnlImpact.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlImpact.Header.Visible = false;
            pnlImpact.Header.Width = 150;
            pnlImpact.Location = new Point(0, 5);
            pnlImpact.Name = "pnlImpact";
            pnlImpact.Padding = new Padding(3, 0, 5, 0);
            pnlImpact.Size = new Size(0, 30);
            pnlImpact.TabIndex = 12;
            pnlImpact.UnderlineColor = SystemColors.ControlDark;
            pnlImpact.UnderlineVisible = false;
            // 
            // lblImpactLevel
            // 
            lblImpactLevel.AutoSize = true;
            lblImpactLevel.ForeColor2 = Color.Empty;
            lblImpactLevel.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlImpact.SetHorizontalDock(lblImpactLevel, LinerPanelHorizontalDock.Fill);
            lblImpactLevel.Location = new Point(151, 9);
            lblImpactLevel.Name = "lblImpactLevel";
            lblImpactLevel.ShadowColor = Color.Empty;
            lblImpactLevel.ShadowOffset = new Point(4, 4);
            lblImpactLevel.Size = new Size(0, 12);
            lblImpactLevel.TabIndex = 2;
            lblImpactLevel.Text = "***";
            pnlImpact.SetVerticalDock(lblImpactLevel, LinerPanelVerticalDock.Center);
            lblImpactLevel.Visible = false;
            lblImpactLevel.WordWrap = true;
            // 
            // cbxImpactLevel
            // 
            cbxImpactLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxImpactLevel.FormattingEnabled = true;
            pnlImpact.SetHorizontalDock(cbxImpactLevel, LinerPanelHorizontalDock.Fill);
            cbxImpactLevel.Location = new Point(151, 5);
            cbxImpactLevel.Name = "cbxImpactLevel";
            cbxImpactLevel.Size = new Size(0, 20);
            cbxImpactLevel.TabIndex = 1;
            pnlImpact.SetVerticalDock(cbxImpactLevel, LinerPanelVerticalDock.Center);
            cbxImpactLevel.Validated += new EventHandler(ctrl_Change);
            // 
            // labelEx2
            // 
            labelEx2.ForeColor2 = Color.Empty;
            labelEx2.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlImpact.SetHorizontalDock(labelEx2, LinerPanelHorizontalDock.Left);
            labelEx2.ImageAlign = ContentAlignment.TopLeft;
            labelEx2.Location = new Point(3, 0);
            labelEx2.Name = "labelEx2";
            labelEx2.ShadowColor = Color.Empty;
            labelEx2.ShadowOffset = new Point(4, 4);
            labelEx2.Size = new Size(148, 30);
            labelEx2.TabIndex = 0;
            labelEx2.Text = "||影響度||";
            labelEx2.TextAlign = ContentAlignment.MiddleLeft;
            pnlImpact.SetVerticalDock(labelEx2, LinerPanelVerticalDock.Fill);
            labelEx2.WordWrap = false;
            // 
            // panelEx2
            // 
            panelEx2.AutoScrollControlIntoView = true;
            panelEx2.BackColor = Color.Transparent;
            panelEx2.BorderColor = Color.Black;
            panelEx2.BorderStyle = DashStyle.Solid;
            panelEx2.BorderWidth = 0;
            panelEx2.Curvature = 0;
            panelEx2.Cutting = 0;
            panelEx2.Dock = DockStyle.Top;
            panelEx2.FillColor = Color.Transparent;
            panelEx2.FillColor2 = Color.Transparent;
            panelEx2.FillColor2Position = 0.5f;
            panelEx2.FillColor3 = Color.Empty;
            panelEx2.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx2.Location = new Point(0, 0);
            panelEx2.MouseDownBackColor = Color.Empty;
            panelEx2.MouseOverBackColor = Color.Empty;
            panelEx2.MouseWheelEnabled = true;
            panelEx2.Name = "panelEx2";
            panelEx2.SeparatorColor = SystemColors.ControlDark;
            panelEx2.SeparatorWidth = 1;
            panelEx2.ShowHSeparator = true;
            panelEx2.ShowVSeparator = false;
            panelEx2.Size = new Size(0, 5);
            panelEx2.TabIndex = 11;
            panelEx2.UseCurvatureLeftBottom = true;
            panelEx2.UseCurvatureLeftTop = true;
            panelEx2.UseCurvatureRightBottom = true;
            panelEx2.UseCurvatureRightTop = true;
            panelEx2.UseCuttingLeftBottom = true;
            panelEx2.UseCuttingLeftTop = true;
            panelEx2.UseCuttingRightBottom = true;
            panelEx2.UseCuttingRightTop = true;
            // 
            // editor
            // 
            editor.ConfigToCtl += new EventHandler(editor_ConfigToCtl);
            editor.CtlToConfig += new EventHandler(editor_CtlToConfig);
            editor.Validate += new EventHandler(editor_Validate);
            // 
            // pnlRemarksAll
            // 
            pnlRemarksAll.AutoScrollControlIntoView = true;
            pnlRemarksAll.AutoSize = true;
            pnlRemarksAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlRemarksAll.BackColor = Color.Transparent;
            pnlRemarksAll.BorderColor = Color.Black;
            pnlRemarksAll.BorderStyle = DashStyle.Solid;
            pnlRemarksAll.BorderWidth = 0;
            pnlRemarksAll.Controls.Add(pnlRemarks);
            pnlRemarksAll.Controls.Add(panelEx5);
            pnlRemarksAll.Curvature = 0;
            pnlRemarksAll.Cutting = 0;
            pnlRemarksAll.Dock = DockStyle.Top;
            pnlRemarksAll.FillColor = Color.Transparent;
            pnlRemarksAll.FillColor2 = Color.Transparent;
            pnlRemarksAll.FillColor2Position = 0.5f;
            pnlRemarksAll.FillColor3 = Color.Empty;
            pnlRemarksAll.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlRemarksAll.Location = new Point(0, 406);
            pnlRemarksAll.MouseDownBackColor = Color.Empty;
            pnlRemarksAll.MouseOverBackColor = Color.Empty;
            pnlRemarksAll.MouseWheelEnabled = true;
            pnlRemarksAll.Name = "pnlRemarksAll";
            pnlRemarksAll.SeparatorColor = SystemColors.ControlDark;
            pnlRemarksAll.SeparatorWidth = 1;
            pnlRemarksAll.ShowHSeparator = false;
            pnlRemarksAll.ShowVSeparator = false;
            pnlRemarksAll.Size = new Size(0, 105);
            pnlRemarksAll.TabIndex = 4;
            pnlRemarksAll.UseCurvatureLeftBottom = true;
            pnlRemarksAll.UseCurvatureLeftTop = true;
            pnlRemarksAll.UseCurvatureRightBottom = true;
            pnlRemarksAll.UseCurvatureRightTop = true;
            pnlRemarksAll.UseCuttingLeftBottom = true;
            pnlRemarksAll.UseCuttingLeftTop = true;
            pnlRemarksAll.UseCuttingRightBottom = true;
            pnlRemarksAll.UseCuttingRightTop = true;
            // 
            // pnlRemarks
            // 
            pnlRemarks.Controls.Add(panel8);
            pnlRemarks.Controls.Add(panel11);
            pnlRemarks.Dock = DockStyle.Top;
            pnlRemarks.Header.FontSize = 0f;
            pnlRemarks.Header.ForeColor = SystemColors.ControlText;
            pnlRemarks.Header.Padding = new Padding(0, 0, 4, 0);
            pnlRemarks.Header.Text = "";
            pnlRemarks.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlRemarks.Header.Visible = false;
            pnlRemarks.Header.Width = 150;
            pnlRemarks.Location = new Point(0, 5);
            pnlRemarks.Name = "pnlRemarks";
            pnlRemarks.Padding = new Padding(3, 3, 3, 1);
            pnlRemarks.Size = new Size(0, 100);
            pnlRemarks.TabIndex = 18;
            pnlRemarks.UnderlineColor = SystemColors.ControlDark;
            pnlRemarks.UnderlineVisible = false;
            // 
            // panel8
            // 
            panel8.Controls.Add(tbxRemarks);
            pnlRemarks.SetHorizontalDock(panel8, LinerPanelHorizontalDock.Fill);
            panel8.Location = new Point(151, 3);
            panel8.Name = "panel8";
            panel8.Size = new Size(0, 96);
            panel8.TabIndex = 1;
            pnlRemarks.SetVerticalDock(panel8, LinerPanelVerticalDock.Fill);
            // 
            // tbxRemarks
            // 
            tbxRemarks.Dock = DockStyle.Fill;
            tbxRemarks.Location = new Point(0, 0);
            tbxRemarks.Multiline = true;
            tbxRemarks.Name = "tbxRemarks";
            tbxRemarks.Size = new Size(0, 96);
            tbxRemarks.TabIndex = 2;
            tbxRemarks.Validated += new EventHandler(ctrl_Change);
            // 
            // panel11
            // 
            panel11.Controls.Add(lblHdRemarks);
            pnlRemarks.SetHorizontalDock(panel11, LinerPanelHorizontalDock.Left);
            panel11.Location = new Point(3, 3);
            panel11.Name = "panel11";
            panel11.Size = new Size(148, 96);
            panel11.TabIndex = 0;
            pnlRemarks.SetVerticalDock(panel11, LinerPanelVerticalDock.Fill);
            // 
            // lblHdRemarks
            // 
            lblHdRemarks.Dock = DockStyle.Fill;
            lblHdRemarks.Location = new Point(0, 0);
            lblHdRemarks.Margin = new Padding(3);
            lblHdRemarks.Name = "lblHdRemarks";
            lblHdRemarks.Size = new Size(148, 96);
            lblHdRemarks.TabIndex = 0;
            lblHdRemarks.Text = "||備考||";
            // 
            // panelEx5
            // 
            panelEx5.AutoScrollControlIntoView = true;
            panelEx5.BackColor = Color.Transparent;
            panelEx5.BorderColor = Color.Black;
            panelEx5.BorderStyle = DashStyle.Solid;
            panelEx5.BorderWidth = 0;
            panelEx5.Curvature = 0;
            panelEx5.Cutting = 0;
            panelEx5.Dock = DockStyle.Top;
            panelEx5.FillColor = Color.Transparent;
            panelEx5.FillColor2 = Color.Transparent;
            panelEx5.FillColor2Position = 0.5f;
            panelEx5.FillColor3 = Color.Empty;
            panelEx5.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx5.Location = new Point(0, 0);
            panelEx5.MouseDownBackColor = Color.Empty;
            panelEx5.MouseOverBackColor = Color.Empty;
            panelEx5.MouseWheelEnabled = true;
            panelEx5.Name = "panelEx5";
            panelEx5.SeparatorColor = SystemColors.ControlDark;
            panelEx5.SeparatorWidth = 1;
            panelEx5.ShowHSeparator = true;
            panelEx5.ShowVSeparator = false;
            panelEx5.Size = new Size(0, 5);
            panelEx5.TabIndex = 13;
            panelEx5.UseCurvatureLeftBottom = true;
            panelEx5.UseCurvatureLeftTop = true;
            panelEx5.UseCurvatureRightBottom = true;
            panelEx5.UseCurvatureRightTop = true;
            panelEx5.UseCuttingLeftBottom = true;
            panelEx5.UseCuttingLeftTop = true;
            panelEx5.UseCuttingRightBottom = true;
            panelEx5.UseCuttingRightTop = true;
            // 
            // pnlManHours
            // 
            pnlManHours.Controls.Add(panel23);
            pnlManHours.Controls.Add(pnlActual);
            pnlManHours.Controls.Add(panel17);
            pnlManHours.Controls.Add(nbxPlanned);
            pnlManHours.Controls.Add(labelEx3);
            pnlManHours.Dock = DockStyle.Top;
            pnlManHours.Header.FontSize = 0f;
            pnlManHours.Header.ForeColor = SystemColors.ControlText;
            pnlManHours.Header.Padding = new Padding(0, 0, 4, 0);
            pnlManHours.Header.Text = "";
            pnlManHours.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlManHours.Header.Visible = false;
            pnlManHours.Header.Width = 150;
            pnlManHours.Location = new Point(0, 35);
            pnlManHours.Name = "pnlManHours";
            pnlManHours.Padding = new Padding(3, 0, 0, 0);
            pnlManHours.Size = new Size(0, 30);
            pnlManHours.TabIndex = 13;
            pnlManHours.UnderlineColor = SystemColors.ControlDark;
            pnlManHours.UnderlineVisible = false;
            // 
            // panel23
            // 
            pnlManHours.SetHorizontalDock(panel23, LinerPanelHorizontalDock.Fill);
            panel23.Location = new Point(509, 0);
            panel23.Name = "panel23";
            panel23.Size = new Size(0, 30);
            panel23.TabIndex = 5;
            pnlManHours.SetVerticalDock(panel23, LinerPanelVerticalDock.Fill);
            // 
            // pnlActual
            // 
            pnlActual.Controls.Add(nbxActual);
            pnlActual.Controls.Add(labelEx16);
            pnlActual.Header.FontSize = 0f;
            pnlActual.Header.ForeColor = SystemColors.ControlText;
            pnlActual.Header.Padding = new Padding(0, 0, 4, 0);
            pnlActual.Header.Text = "";
            pnlActual.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlActual.Header.Visible = false;
            pnlActual.Header.Width = 150;
            pnlManHours.SetHorizontalDock(pnlActual, LinerPanelHorizontalDock.Left);
            pnlActual.Location = new Point(299, 0);
            pnlActual.Name = "pnlActual";
            pnlActual.Size = new Size(210, 30);
            pnlActual.TabIndex = 0;
            pnlActual.UnderlineColor = SystemColors.ControlDark;
            pnlActual.UnderlineVisible = false;
            pnlManHours.SetVerticalDock(pnlActual, LinerPanelVerticalDock.Fill);
            // 
            // nbxActual
            // 
            nbxActual.CanInputText = true;
            pnlActual.SetHorizontalDock(nbxActual, LinerPanelHorizontalDock.Left);
            nbxActual.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            nbxActual.Location = new Point(110, 6);
            nbxActual.Name = "nbxActual";
            nbxActual.Size = new Size(100, 19);
            nbxActual.TabIndex = 1;
            nbxActual.Text = "0";
            nbxActual.Value = new decimal(new int[] { 0, 0, 0, 0 });
            pnlActual.SetVerticalDock(nbxActual, LinerPanelVerticalDock.Center);
            nbxActual.Validated += new EventHandler(ctrl_Change);
            // 
            // labelEx16
            // 
            labelEx16.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx16.ForeColor2 = Color.Empty;
            labelEx16.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlActual.SetHorizontalDock(labelEx16, LinerPanelHorizontalDock.Left);
            labelEx16.Location = new Point(0, 0);
            labelEx16.Name = "labelEx16";
            labelEx16.ShadowColor = Color.Empty;
            labelEx16.ShadowOffset = new Point(4, 4);
            labelEx16.Size = new Size(110, 30);
            labelEx16.TabIndex = 0;
            labelEx16.Text = "||実績工数[人×時]||";
            labelEx16.TextAlign = ContentAlignment.MiddleLeft;
            pnlActual.SetVerticalDock(labelEx16, LinerPanelVerticalDock.Fill);
            labelEx16.WordWrap = true;
            // 
            // panel17
            // 
            pnlManHours.SetHorizontalDock(panel17, LinerPanelHorizontalDock.Left);
            panel17.Location = new Point(251, 0);
            panel17.Name = "panel17";
            panel17.Size = new Size(48, 30);
            panel17.TabIndex = 4;
            pnlManHours.SetVerticalDock(panel17, LinerPanelVerticalDock.Fill);
            // 
            // nbxPlanned
            // 
            nbxPlanned.CanInputText = true;
            pnlManHours.SetHorizontalDock(nbxPlanned, LinerPanelHorizontalDock.Left);
            nbxPlanned.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            nbxPlanned.Location = new Point(151, 6);
            nbxPlanned.Name = "nbxPlanned";
            nbxPlanned.Size = new Size(100, 19);
            nbxPlanned.TabIndex = 1;
            nbxPlanned.Text = "0";
            nbxPlanned.Value = new decimal(new int[] { 0, 0, 0, 0 });
            pnlManHours.SetVerticalDock(nbxPlanned, LinerPanelVerticalDock.Center);
            nbxPlanned.Validated += new EventHandler(ctrl_Change);
            // 
            // labelEx3
            // 
            labelEx3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx3.ForeColor2 = Color.Empty;
            labelEx3.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlManHours.SetHorizontalDock(labelEx3, LinerPanelHorizontalDock.Left);
            labelEx3.Location = new Point(3, 0);
            labelEx3.Name = "labelEx3";
            labelEx3.ShadowColor = Color.Empty;
            labelEx3.ShadowOffset = new Point(4, 4);
            labelEx3.Size = new Size(148, 30);
            labelEx3.TabIndex = 0;
            labelEx3.Text = "||予定工数[人×時]||";
            labelEx3.TextAlign = ContentAlignment.MiddleLeft;
            pnlManHours.SetVerticalDock(labelEx3, LinerPanelVerticalDock.Fill);
            labelEx3.WordWrap = true;
            // 
            // pnlStaff
            // 
            pnlStaff.AutoScrollControlIntoView = true;
            pnlStaff.AutoSize = true;
            pnlStaff.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlStaff.BackColor = Color.Transparent;
            pnlStaff.BorderColor = Color.Black;
            pnlStaff.BorderStyle = DashStyle.Solid;
            pnlStaff.BorderWidth = 0;
            pnlStaff.Controls.Add(pnlMailAddress);
            pnlStaff.Curvature = 0;
            pnlStaff.Cutting = 0;
            pnlStaff.Dock = DockStyle.Top;
            pnlStaff.FillColor = Color.Transparent;
            pnlStaff.FillColor2 = Color.Transparent;
            pnlStaff.FillColor2Position = 0.5f;
            pnlStaff.FillColor3 = Color.Empty;
            pnlStaff.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlStaff.Location = new Point(0, 238);
            pnlStaff.MouseDownBackColor = Color.Empty;
            pnlStaff.MouseOverBackColor = Color.Empty;
            pnlStaff.MouseWheelEnabled = true;
            pnlStaff.Name = "pnlStaff";
            pnlStaff.Padding = new Padding(3, 0, 0, 0);
            pnlStaff.SeparatorColor = SystemColors.ControlDark;
            pnlStaff.SeparatorWidth = 1;
            pnlStaff.ShowHSeparator = false;
            pnlStaff.ShowVSeparator = false;
            pnlStaff.Size = new Size(0, 30);
            pnlStaff.TabIndex = 21;
            pnlStaff.UseCurvatureLeftBottom = true;
            pnlStaff.UseCurvatureLeftTop = true;
            pnlStaff.UseCurvatureRightBottom = true;
            pnlStaff.UseCurvatureRightTop = true;
            pnlStaff.UseCuttingLeftBottom = true;
            pnlStaff.UseCuttingLeftTop = true;
            pnlStaff.UseCuttingRightBottom = true;
            pnlStaff.UseCuttingRightTop = true;
            // 
            // pnlMailAddress
            // 
            pnlMailAddress.Controls.Add(panel40);
            pnlMailAddress.Controls.Add(labelEx26);
            pnlMailAddress.Dock = DockStyle.Top;
            pnlMailAddress.Header.FontSize = 0f;
            pnlMailAddress.Header.ForeColor = SystemColors.ControlText;
            pnlMailAddress.Header.Padding = new Padding(0, 0, 4, 0);
            pnlMailAddress.Header.Text = "";
            pnlMailAddress.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlMailAddress.Header.Visible = false;
            pnlMailAddress.Header.Width = 150;
            pnlMailAddress.Location = new Point(3, 0);
            pnlMailAddress.Name = "pnlMailAddress";
            pnlMailAddress.Size = new Size(0, 30);
            pnlMailAddress.TabIndex = 13;
            pnlMailAddress.UnderlineColor = SystemColors.ControlDark;
            pnlMailAddress.UnderlineVisible = false;
            // 
            // panel40
            // 
            panel40.Controls.Add(pnlStaffMailAddress);
            panel40.Controls.Add(lblStaffMailAddress);
            pnlMailAddress.SetHorizontalDock(panel40, LinerPanelHorizontalDock.Fill);
            panel40.Location = new Point(148, 0);
            panel40.Name = "panel40";
            panel40.Padding = new Padding(0, 0, 5, 0);
            panel40.Size = new Size(0, 30);
            panel40.TabIndex = 0;
            pnlMailAddress.SetVerticalDock(panel40, LinerPanelVerticalDock.Fill);
            // 
            // pnlStaffMailAddress
            // 
            pnlStaffMailAddress.Controls.Add(linerPanel1);
            pnlStaffMailAddress.Controls.Add(tbxStaffMailAddressDomain);
            pnlStaffMailAddress.Controls.Add(labelEx19);
            pnlStaffMailAddress.Controls.Add(tbxStaffMailAddressBody);
            pnlStaffMailAddress.Dock = DockStyle.Fill;
            pnlStaffMailAddress.Header.FontSize = 0f;
            pnlStaffMailAddress.Header.ForeColor = SystemColors.ControlText;
            pnlStaffMailAddress.Header.Padding = new Padding(0, 0, 4, 0);
            pnlStaffMailAddress.Header.Text = "";
            pnlStaffMailAddress.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlStaffMailAddress.Header.Visible = false;
            pnlStaffMailAddress.Header.Width = 150;
            pnlStaffMailAddress.Location = new Point(0, 0);
            pnlStaffMailAddress.Name = "pnlStaffMailAddress";
            pnlStaffMailAddress.Size = new Size(0, 30);
            pnlStaffMailAddress.TabIndex = 2;
            pnlStaffMailAddress.UnderlineColor = SystemColors.ControlDark;
            pnlStaffMailAddress.UnderlineVisible = false;
            // 
            // linerPanel1
            // 
            linerPanel1.Header.FontSize = 0f;
            linerPanel1.Header.ForeColor = SystemColors.ControlText;
            linerPanel1.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel1.Header.Text = "";
            linerPanel1.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel1.Header.Visible = false;
            linerPanel1.Header.Width = 150;
            pnlStaffMailAddress.SetHorizontalDock(linerPanel1, LinerPanelHorizontalDock.Left);
            linerPanel1.Location = new Point(15, 0);
            linerPanel1.Name = "linerPanel1";
            linerPanel1.Size = new Size(200, 30);
            linerPanel1.TabIndex = 3;
            linerPanel1.UnderlineColor = SystemColors.ControlDark;
            linerPanel1.UnderlineVisible = false;
            pnlStaffMailAddress.SetVerticalDock(linerPanel1, LinerPanelVerticalDock.Fill);
            // 
            // tbxStaffMailAddressDomain
            // 
            pnlStaffMailAddress.SetHorizontalDock(tbxStaffMailAddressDomain, LinerPanelHorizontalDock.Fill);
            tbxStaffMailAddressDomain.Location = new Point(15, 6);
            tbxStaffMailAddressDomain.Name = "tbxStaffMailAddressDomain";
            tbxStaffMailAddressDomain.Size = new Size(0, 19);
            tbxStaffMailAddressDomain.TabIndex = 1;
            pnlStaffMailAddress.SetVerticalDock(tbxStaffMailAddressDomain, LinerPanelVerticalDock.Center);
            tbxStaffMailAddressDomain.Validated += new EventHandler(ctrl_Change);
            // 
            // labelEx19
            // 
            labelEx19.ForeColor2 = Color.Empty;
            labelEx19.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlStaffMailAddress.SetHorizontalDock(labelEx19, LinerPanelHorizontalDock.Left);
            labelEx19.Location = new Point(0, 0);
            labelEx19.Name = "labelEx19";
            labelEx19.ShadowColor = Color.Empty;
            labelEx19.ShadowOffset = new Point(4, 4);
            labelEx19.Size = new Size(15, 30);
            labelEx19.TabIndex = 2;
            labelEx19.Text = "@";
            labelEx19.TextAlign = ContentAlignment.MiddleCenter;
            pnlStaffMailAddress.SetVerticalDock(labelEx19, LinerPanelVerticalDock.Fill);
            labelEx19.WordWrap = true;
            // 
            // tbxStaffMailAddressBody
            // 
            pnlStaffMailAddress.SetHorizontalDock(tbxStaffMailAddressBody, LinerPanelHorizontalDock.Fill);
            tbxStaffMailAddressBody.Location = new Point(0, 6);
            tbxStaffMailAddressBody.Name = "tbxStaffMailAddressBody";
            tbxStaffMailAddressBody.Size = new Size(0, 19);
            tbxStaffMailAddressBody.TabIndex = 0;
            pnlStaffMailAddress.SetVerticalDock(tbxStaffMailAddressBody, LinerPanelVerticalDock.Center);
            tbxStaffMailAddressBody.Validated += new EventHandler(ctrl_Change);
            // 
            // lblStaffMailAddress
            // 
            lblStaffMailAddress.Dock = DockStyle.Fill;
            lblStaffMailAddress.ForeColor2 = Color.Empty;
            lblStaffMailAddress.GradientMode = LinearGradientMode.ForwardDiagonal;
            lblStaffMailAddress.Location = new Point(0, 0);
            lblStaffMailAddress.Name = "lblStaffMailAddress";
            lblStaffMailAddress.ShadowColor = Color.Empty;
            lblStaffMailAddress.ShadowOffset = new Point(4, 4);
            lblStaffMailAddress.Size = new Size(0, 30);
            lblStaffMailAddress.TabIndex = 3;
            lblStaffMailAddress.Text = "***";
            lblStaffMailAddress.TextAlign = ContentAlignment.MiddleLeft;
            lblStaffMailAddress.WordWrap = true;
            // 
            // labelEx26
            // 
            labelEx26.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx26.ForeColor2 = Color.Empty;
            labelEx26.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlMailAddress.SetHorizontalDock(labelEx26, LinerPanelHorizontalDock.Left);
            labelEx26.Location = new Point(0, 0);
            labelEx26.Name = "labelEx26";
            labelEx26.ShadowColor = Color.Empty;
            labelEx26.ShadowOffset = new Point(4, 4);
            labelEx26.Size = new Size(148, 30);
            labelEx26.TabIndex = 0;
            labelEx26.Text = "||保全担当者メールアドレス||";
            labelEx26.TextAlign = ContentAlignment.MiddleLeft;
            pnlMailAddress.SetVerticalDock(labelEx26, LinerPanelVerticalDock.Fill);
            labelEx26.WordWrap = false;
            // 
            // pnlMoneyAndSymbol
            // 
            pnlMoneyAndSymbol.Controls.Add(panel35);
            pnlMoneyAndSymbol.Controls.Add(pnlSymbol);
            pnlMoneyAndSymbol.Controls.Add(panel13);
            pnlMoneyAndSymbol.Controls.Add(pnlMoney);
            pnlMoneyAndSymbol.Dock = DockStyle.Top;
            pnlMoneyAndSymbol.Header.FontSize = 0f;
            pnlMoneyAndSymbol.Header.ForeColor = SystemColors.ControlText;
            pnlMoneyAndSymbol.Header.Padding = new Padding(0, 0, 4, 0);
            pnlMoneyAndSymbol.Header.Text = "";
            pnlMoneyAndSymbol.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlMoneyAndSymbol.Header.Visible = false;
            pnlMoneyAndSymbol.Header.Width = 150;
            pnlMoneyAndSymbol.Location = new Point(0, 65);
            pnlMoneyAndSymbol.Name = "pnlMoneyAndSymbol";
            pnlMoneyAndSymbol.Padding = new Padding(3, 0, 0, 0);
            pnlMoneyAndSymbol.Size = new Size(0, 30);
            pnlMoneyAndSymbol.TabIndex = 13;
            pnlMoneyAndSymbol.UnderlineColor = SystemColors.ControlDark;
            pnlMoneyAndSymbol.UnderlineVisible = false;
            // 
            // panel35
            // 
            pnlMoneyAndSymbol.SetHorizontalDock(panel35, LinerPanelHorizontalDock.Fill);
            panel35.Location = new Point(509, 0);
            panel35.Name = "panel35";
            panel35.Size = new Size(0, 30);
            panel35.TabIndex = 4;
            pnlMoneyAndSymbol.SetVerticalDock(panel35, LinerPanelVerticalDock.Fill);
            // 
            // pnlSymbol
            // 
            pnlSymbol.Controls.Add(tbxCurrencySymbol);
            pnlSymbol.Controls.Add(labelEx4);
            pnlSymbol.Header.FontSize = 0f;
            pnlSymbol.Header.ForeColor = SystemColors.ControlText;
            pnlSymbol.Header.Padding = new Padding(0, 0, 4, 0);
            pnlSymbol.Header.Text = "";
            pnlSymbol.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlSymbol.Header.Visible = false;
            pnlSymbol.Header.Width = 150;
            pnlMoneyAndSymbol.SetHorizontalDock(pnlSymbol, LinerPanelHorizontalDock.Left);
            pnlSymbol.Location = new Point(299, 0);
            pnlSymbol.Name = "pnlSymbol";
            pnlSymbol.Size = new Size(210, 30);
            pnlSymbol.TabIndex = 8;
            pnlSymbol.UnderlineColor = SystemColors.ControlDark;
            pnlSymbol.UnderlineVisible = false;
            pnlMoneyAndSymbol.SetVerticalDock(pnlSymbol, LinerPanelVerticalDock.Fill);
            // 
            // tbxCurrencySymbol
            // 
            pnlSymbol.SetHorizontalDock(tbxCurrencySymbol, LinerPanelHorizontalDock.Left);
            tbxCurrencySymbol.Location = new Point(110, 6);
            tbxCurrencySymbol.Name = "tbxCurrencySymbol";
            tbxCurrencySymbol.Size = new Size(100, 19);
            tbxCurrencySymbol.TabIndex = 2;
            pnlSymbol.SetVerticalDock(tbxCurrencySymbol, LinerPanelVerticalDock.Center);
            tbxCurrencySymbol.Validated += new EventHandler(ctrl_Change);
            // 
            // labelEx4
            // 
            labelEx4.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx4.ForeColor2 = Color.Empty;
            labelEx4.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlSymbol.SetHorizontalDock(labelEx4, LinerPanelHorizontalDock.Left);
            labelEx4.Location = new Point(0, 0);
            labelEx4.Name = "labelEx4";
            labelEx4.ShadowColor = Color.Empty;
            labelEx4.ShadowOffset = new Point(4, 4);
            labelEx4.Size = new Size(110, 30);
            labelEx4.TabIndex = 0;
            labelEx4.Text = "||金額単位||";
            labelEx4.TextAlign = ContentAlignment.MiddleLeft;
            pnlSymbol.SetVerticalDock(labelEx4, LinerPanelVerticalDock.Fill);
            labelEx4.WordWrap = false;
            // 
            // panel13
            // 
            pnlMoneyAndSymbol.SetHorizontalDock(panel13, LinerPanelHorizontalDock.Left);
            panel13.Location = new Point(251, 0);
            panel13.Name = "panel13";
            panel13.Size = new Size(48, 30);
            panel13.TabIndex = 6;
            pnlMoneyAndSymbol.SetVerticalDock(panel13, LinerPanelVerticalDock.Fill);
            // 
            // pnlMoney
            // 
            pnlMoney.Controls.Add(nbxMoney);
            pnlMoney.Controls.Add(labelEx5);
            pnlMoney.Header.FontSize = 0f;
            pnlMoney.Header.ForeColor = SystemColors.ControlText;
            pnlMoney.Header.Padding = new Padding(0, 0, 4, 0);
            pnlMoney.Header.Text = "";
            pnlMoney.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlMoney.Header.Visible = false;
            pnlMoney.Header.Width = 150;
            pnlMoneyAndSymbol.SetHorizontalDock(pnlMoney, LinerPanelHorizontalDock.Left);
            pnlMoney.Location = new Point(3, 0);
            pnlMoney.Name = "pnlMoney";
            pnlMoney.Size = new Size(248, 30);
            pnlMoney.TabIndex = 7;
            pnlMoney.UnderlineColor = SystemColors.ControlDark;
            pnlMoney.UnderlineVisible = false;
            pnlMoneyAndSymbol.SetVerticalDock(pnlMoney, LinerPanelVerticalDock.Fill);
            // 
            // nbxMoney
            // 
            nbxMoney.CanInputText = true;
            pnlMoney.SetHorizontalDock(nbxMoney, LinerPanelHorizontalDock.Left);
            nbxMoney.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            nbxMoney.Location = new Point(148, 6);
            nbxMoney.Name = "nbxMoney";
            nbxMoney.Size = new Size(100, 19);
            nbxMoney.TabIndex = 1;
            nbxMoney.Text = "0";
            nbxMoney.Value = new decimal(new int[] { 0, 0, 0, 0 });
            pnlMoney.SetVerticalDock(nbxMoney, LinerPanelVerticalDock.Center);
            nbxMoney.Validated += new EventHandler(ctrl_Change);
            // 
            // labelEx5
            // 
            labelEx5.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx5.ForeColor2 = Color.Empty;
            labelEx5.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlMoney.SetHorizontalDock(labelEx5, LinerPanelHorizontalDock.Left);
            labelEx5.Location = new Point(0, 0);
            labelEx5.Name = "labelEx5";
            labelEx5.ShadowColor = Color.Empty;
            labelEx5.ShadowOffset = new Point(4, 4);
            labelEx5.Size = new Size(148, 30);
            labelEx5.TabIndex = 0;
            labelEx5.Text = "||修理金額||";
            labelEx5.TextAlign = ContentAlignment.MiddleLeft;
            pnlMoney.SetVerticalDock(labelEx5, LinerPanelVerticalDock.Fill);
            labelEx5.WordWrap = false;
            // 
            // pnlDateTimeMoney
            // 
            pnlDateTimeMoney.AutoScrollControlIntoView = true;
            pnlDateTimeMoney.AutoSize = true;
            pnlDateTimeMoney.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlDateTimeMoney.BackColor = Color.Transparent;
            pnlDateTimeMoney.BorderColor = Color.Black;
            pnlDateTimeMoney.BorderStyle = DashStyle.Solid;
            pnlDateTimeMoney.BorderWidth = 0;
            pnlDateTimeMoney.Controls.Add(pnlMoneyAndSymbol);
            pnlDateTimeMoney.Controls.Add(pnlManHours);
            pnlDateTimeMoney.Controls.Add(pnlDates);
            pnlDateTimeMoney.Controls.Add(panelEx7);
            pnlDateTimeMoney.Curvature = 0;
            pnlDateTimeMoney.Cutting = 0;
            pnlDateTimeMoney.Dock = DockStyle.Top;
            pnlDateTimeMoney.FillColor = Color.Transparent;
            pnlDateTimeMoney.FillColor2 = Color.Transparent;
            pnlDateTimeMoney.FillColor2Position = 0.5f;
            pnlDateTimeMoney.FillColor3 = Color.Empty;
            pnlDateTimeMoney.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlDateTimeMoney.Location = new Point(0, 268);
            pnlDateTimeMoney.MouseDownBackColor = Color.Empty;
            pnlDateTimeMoney.MouseOverBackColor = Color.Empty;
            pnlDateTimeMoney.MouseWheelEnabled = true;
            pnlDateTimeMoney.Name = "pnlDateTimeMoney";
            pnlDateTimeMoney.SeparatorColor = SystemColors.ControlDark;
            pnlDateTimeMoney.SeparatorWidth = 1;
            pnlDateTimeMoney.ShowHSeparator = false;
            pnlDateTimeMoney.ShowVSeparator = false;
            pnlDateTimeMoney.Size = new Size(0, 95);
            pnlDateTimeMoney.TabIndex = 23;
            pnlDateTimeMoney.UseCurvatureLeftBottom = true;
            pnlDateTimeMoney.UseCurvatureLeftTop = true;
            pnlDateTimeMoney.UseCurvatureRightBottom = true;
            pnlDateTimeMoney.UseCurvatureRightTop = true;
            pnlDateTimeMoney.UseCuttingLeftBottom = true;
            pnlDateTimeMoney.UseCuttingLeftTop = true;
            pnlDateTimeMoney.UseCuttingRightBottom = true;
            pnlDateTimeMoney.UseCuttingRightTop = true;
            // 
            // pnlDates
            // 
            pnlDates.Controls.Add(panel27);
            pnlDates.Controls.Add(pnlEndDate);
            pnlDates.Controls.Add(panel30);
            pnlDates.Controls.Add(pnlStartDate);
            pnlDates.Dock = DockStyle.Top;
            pnlDates.Header.FontSize = 0f;
            pnlDates.Header.ForeColor = SystemColors.ControlText;
            pnlDates.Header.Padding = new Padding(0, 0, 4, 0);
            pnlDates.Header.Text = "";
            pnlDates.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlDates.Header.Visible = false;
            pnlDates.Header.Width = 150;
            pnlDates.Location = new Point(0, 5);
            pnlDates.Name = "pnlDates";
            pnlDates.Padding = new Padding(3, 0, 0, 0);
            pnlDates.Size = new Size(0, 30);
            pnlDates.TabIndex = 12;
            pnlDates.UnderlineColor = SystemColors.ControlDark;
            pnlDates.UnderlineVisible = false;
            // 
            // panel27
            // 
            pnlDates.SetHorizontalDock(panel27, LinerPanelHorizontalDock.Fill);
            panel27.Location = new Point(572, 0);
            panel27.Name = "panel27";
            panel27.Size = new Size(0, 30);
            panel27.TabIndex = 9;
            pnlDates.SetVerticalDock(panel27, LinerPanelVerticalDock.Fill);
            // 
            // pnlEndDate
            // 
            pnlEndDate.AutoSize = true;
            pnlEndDate.Controls.Add(btnClearEndDate);
            pnlEndDate.Controls.Add(btnEndDate);
            pnlEndDate.Controls.Add(lblEndDate);
            pnlEndDate.Controls.Add(labelEx10);
            pnlEndDate.Header.FontSize = 0f;
            pnlEndDate.Header.ForeColor = SystemColors.ControlText;
            pnlEndDate.Header.Padding = new Padding(0, 0, 4, 0);
            pnlEndDate.Header.Text = "";
            pnlEndDate.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlEndDate.Header.Visible = false;
            pnlEndDate.Header.Width = 150;
            pnlDates.SetHorizontalDock(pnlEndDate, LinerPanelHorizontalDock.Left);
            pnlEndDate.Location = new Point(299, 0);
            pnlEndDate.Name = "pnlEndDate";
            pnlEndDate.Size = new Size(273, 30);
            pnlEndDate.TabIndex = 11;
            pnlEndDate.UnderlineColor = SystemColors.ControlDark;
            pnlEndDate.UnderlineVisible = false;
            pnlDates.SetVerticalDock(pnlEndDate, LinerPanelVerticalDock.Center);
            // 
            // btnClearEndDate
            // 
            btnClearEndDate.BackgroundImage = (Image)resources.GetObject("btnClearEndDate.BackgroundImage");
            btnClearEndDate.BackgroundImageLayout = ImageLayout.Stretch;
            btnClearEndDate.BackgroundSize = 0;
            btnClearEndDate.DisabledImage = null;
            btnClearEndDate.EnabledImage = null;
            btnClearEndDate.FillColor = Color.Transparent;
            btnClearEndDate.FillColor2 = Color.Transparent;
            btnClearEndDate.Font = new Font("MS UI Gothic", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            pnlEndDate.SetHorizontalDock(btnClearEndDate, LinerPanelHorizontalDock.Left);
            btnClearEndDate.Location = new Point(240, 5);
            btnClearEndDate.Name = "btnClearEndDate";
            btnClearEndDate.Size = new Size(30, 21);
            btnClearEndDate.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            btnClearEndDate.TabIndex = 10;
            btnClearEndDate.Text = "x";
            btnClearEndDate.TextAlign = ContentAlignment.TopCenter;
            btnClearEndDate.UseVisualStyleBackColor = true;
            pnlEndDate.SetVerticalDock(btnClearEndDate, LinerPanelVerticalDock.Center);
            btnClearEndDate.Click += new EventHandler(btnClearEndDate_Click);
            // 
            // btnEndDate
            // 
            btnEndDate.BackgroundImage = (Image)resources.GetObject("btnEndDate.BackgroundImage");
            btnEndDate.BackgroundImageLayout = ImageLayout.Stretch;
            btnEndDate.BackgroundSize = 0;
            btnEndDate.DisabledImage = null;
            btnEndDate.EnabledImage = null;
            btnEndDate.FillColor = Color.Transparent;
            btnEndDate.FillColor2 = Color.Transparent;
            btnEndDate.Font = new Font("MS UI Gothic", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            pnlEndDate.SetHorizontalDock(btnEndDate, LinerPanelHorizontalDock.Left);
            btnEndDate.Location = new Point(210, 5);
            btnEndDate.Name = "btnEndDate";
            btnEndDate.Size = new Size(30, 21);
            btnEndDate.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            btnEndDate.TabIndex = 8;
            btnEndDate.Text = "...";
            btnEndDate.TextAlign = ContentAlignment.TopCenter;
            btnEndDate.UseVisualStyleBackColor = true;
            pnlEndDate.SetVerticalDock(btnEndDate, LinerPanelVerticalDock.Center);
            btnEndDate.Click += new EventHandler(btnEndDate_Click);
            // 
            // lblEndDate
            // 
            lblEndDate.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblEndDate.ForeColor2 = Color.Empty;
            lblEndDate.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlEndDate.SetHorizontalDock(lblEndDate, LinerPanelHorizontalDock.Left);
            lblEndDate.Location = new Point(110, 0);
            lblEndDate.Name = "lblEndDate";
            lblEndDate.ShadowColor = Color.Empty;
            lblEndDate.ShadowOffset = new Point(4, 4);
            lblEndDate.Size = new Size(100, 30);
            lblEndDate.TabIndex = 6;
            lblEndDate.Text = "****/**/**";
            lblEndDate.TextAlign = ContentAlignment.MiddleLeft;
            pnlEndDate.SetVerticalDock(lblEndDate, LinerPanelVerticalDock.Center);
            lblEndDate.WordWrap = false;
            // 
            // labelEx10
            // 
            labelEx10.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx10.ForeColor2 = Color.Empty;
            labelEx10.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlEndDate.SetHorizontalDock(labelEx10, LinerPanelHorizontalDock.Left);
            labelEx10.Location = new Point(0, 0);
            labelEx10.Name = "labelEx10";
            labelEx10.ShadowColor = Color.Empty;
            labelEx10.ShadowOffset = new Point(4, 4);
            labelEx10.Size = new Size(110, 30);
            labelEx10.TabIndex = 0;
            labelEx10.Text = "||作業終了日||";
            labelEx10.TextAlign = ContentAlignment.MiddleLeft;
            pnlEndDate.SetVerticalDock(labelEx10, LinerPanelVerticalDock.Center);
            labelEx10.WordWrap = false;
            // 
            // panel30
            // 
            pnlDates.SetHorizontalDock(panel30, LinerPanelHorizontalDock.Left);
            panel30.Location = new Point(284, 0);
            panel30.Name = "panel30";
            panel30.Size = new Size(15, 30);
            panel30.TabIndex = 10;
            pnlDates.SetVerticalDock(panel30, LinerPanelVerticalDock.Fill);
            // 
            // pnlStartDate
            // 
            pnlStartDate.AutoSize = true;
            pnlStartDate.Controls.Add(btnStartDate);
            pnlStartDate.Controls.Add(lblStartDate);
            pnlStartDate.Controls.Add(labelEx17);
            pnlStartDate.Header.FontSize = 0f;
            pnlStartDate.Header.ForeColor = SystemColors.ControlText;
            pnlStartDate.Header.Padding = new Padding(0, 0, 4, 0);
            pnlStartDate.Header.Text = "";
            pnlStartDate.Header.TextAlign = ContentAlignment.MiddleLeft;
            pnlStartDate.Header.Visible = false;
            pnlStartDate.Header.Width = 150;
            pnlDates.SetHorizontalDock(pnlStartDate, LinerPanelHorizontalDock.Left);
            pnlStartDate.Location = new Point(3, 0);
            pnlStartDate.Name = "pnlStartDate";
            pnlStartDate.Size = new Size(281, 30);
            pnlStartDate.TabIndex = 8;
            pnlStartDate.UnderlineColor = SystemColors.ControlDark;
            pnlStartDate.UnderlineVisible = false;
            pnlDates.SetVerticalDock(pnlStartDate, LinerPanelVerticalDock.Center);
            // 
            // btnStartDate
            // 
            btnStartDate.BackgroundImage = (Image)resources.GetObject("btnStartDate.BackgroundImage");
            btnStartDate.BackgroundImageLayout = ImageLayout.Stretch;
            btnStartDate.BackgroundSize = 0;
            btnStartDate.DisabledImage = null;
            btnStartDate.EnabledImage = null;
            btnStartDate.FillColor = Color.Transparent;
            btnStartDate.FillColor2 = Color.Transparent;
            btnStartDate.Font = new Font("MS UI Gothic", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            pnlStartDate.SetHorizontalDock(btnStartDate, LinerPanelHorizontalDock.Left);
            btnStartDate.Location = new Point(248, 5);
            btnStartDate.Name = "btnStartDate";
            btnStartDate.Size = new Size(30, 21);
            btnStartDate.Style = Ralvero.Common.UI.ButtonStyle.Normal;
            btnStartDate.TabIndex = 7;
            btnStartDate.Text = "...";
            btnStartDate.TextAlign = ContentAlignment.TopCenter;
            btnStartDate.UseVisualStyleBackColor = true;
            pnlStartDate.SetVerticalDock(btnStartDate, LinerPanelVerticalDock.Center);
            btnStartDate.Click += new EventHandler(btnStartDate_Click);
            // 
            // lblStartDate
            // 
            lblStartDate.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblStartDate.ForeColor2 = Color.Empty;
            lblStartDate.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlStartDate.SetHorizontalDock(lblStartDate, LinerPanelHorizontalDock.Left);
            lblStartDate.Location = new Point(148, 5);
            lblStartDate.Name = "lblStartDate";
            lblStartDate.ShadowColor = Color.Empty;
            lblStartDate.ShadowOffset = new Point(4, 4);
            lblStartDate.Size = new Size(100, 21);
            lblStartDate.TabIndex = 5;
            lblStartDate.Text = "****/**/**";
            lblStartDate.TextAlign = ContentAlignment.MiddleLeft;
            pnlStartDate.SetVerticalDock(lblStartDate, LinerPanelVerticalDock.Center);
            lblStartDate.WordWrap = false;
            // 
            // labelEx17
            // 
            labelEx17.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx17.ForeColor2 = Color.Empty;
            labelEx17.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlStartDate.SetHorizontalDock(labelEx17, LinerPanelHorizontalDock.Left);
            labelEx17.Location = new Point(0, 0);
            labelEx17.Name = "labelEx17";
            labelEx17.ShadowColor = Color.Empty;
            labelEx17.ShadowOffset = new Point(4, 4);
            labelEx17.Size = new Size(148, 30);
            labelEx17.TabIndex = 0;
            labelEx17.Text = "||作業開始日||";
            labelEx17.TextAlign = ContentAlignment.MiddleLeft;
            pnlStartDate.SetVerticalDock(labelEx17, LinerPanelVerticalDock.Center);
            labelEx17.WordWrap = false;
            // 
            // panelEx7
            // 
            panelEx7.AutoScrollControlIntoView = true;
            panelEx7.BackColor = Color.Transparent;
            panelEx7.BorderColor = Color.Black;
            panelEx7.BorderStyle = DashStyle.Solid;
            panelEx7.BorderWidth = 0;
            panelEx7.Curvature = 0;
            panelEx7.Cutting = 0;
            panelEx7.Dock = DockStyle.Top;
            panelEx7.FillColor = Color.Transparent;
            panelEx7.FillColor2 = Color.Transparent;
            panelEx7.FillColor2Position = 0.5f;
            panelEx7.FillColor3 = Color.Empty;
            panelEx7.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx7.Location = new Point(0, 0);
            panelEx7.MouseDownBackColor = Color.Empty;
            panelEx7.MouseOverBackColor = Color.Empty;
            panelEx7.MouseWheelEnabled = true;
            panelEx7.Name = "panelEx7";
            panelEx7.SeparatorColor = SystemColors.ControlDark;
            panelEx7.SeparatorWidth = 1;
            panelEx7.ShowHSeparator = true;
            panelEx7.ShowVSeparator = false;
            panelEx7.Size = new Size(0, 5);
            panelEx7.TabIndex = 12;
            panelEx7.UseCurvatureLeftBottom = true;
            panelEx7.UseCurvatureLeftTop = true;
            panelEx7.UseCurvatureRightBottom = true;
            panelEx7.UseCurvatureRightTop = true;
            panelEx7.UseCuttingLeftBottom = true;
            panelEx7.UseCuttingLeftTop = true;
            panelEx7.UseCuttingRightBottom = true;
            panelEx7.UseCuttingRightTop = true;
            // 
            // pnlDetails
            // 
            pnlDetails.AutoScrollControlIntoView = true;
            pnlDetails.AutoSize = true;
            pnlDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlDetails.BackColor = Color.Transparent;
            pnlDetails.BorderColor = Color.Black;
            pnlDetails.BorderStyle = DashStyle.Solid;
            pnlDetails.BorderWidth = 0;
            pnlDetails.Controls.Add(linerPanel11);
            pnlDetails.Controls.Add(panelEx1);
            pnlDetails.Controls.Add(linerPanel9);
            pnlDetails.Controls.Add(panelEx9);
            pnlDetails.Controls.Add(linerPanel8);
            pnlDetails.Controls.Add(panelEx10);
            pnlDetails.Controls.Add(linerPanel7);
            pnlDetails.Controls.Add(panelEx11);
            pnlDetails.Controls.Add(linerPanel6);
            pnlDetails.Controls.Add(panelEx12);
            pnlDetails.Controls.Add(linerPanel5);
            pnlDetails.Controls.Add(panelEx3);
            pnlDetails.Curvature = 0;
            pnlDetails.Cutting = 0;
            pnlDetails.Dock = DockStyle.Top;
            pnlDetails.FillColor = Color.Transparent;
            pnlDetails.FillColor2 = Color.Transparent;
            pnlDetails.FillColor2Position = 0.5f;
            pnlDetails.FillColor3 = Color.Empty;
            pnlDetails.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlDetails.Location = new Point(0, 511);
            pnlDetails.MouseDownBackColor = Color.Empty;
            pnlDetails.MouseOverBackColor = Color.Empty;
            pnlDetails.MouseWheelEnabled = true;
            pnlDetails.Name = "pnlDetails";
            pnlDetails.SeparatorColor = SystemColors.ControlDark;
            pnlDetails.SeparatorWidth = 1;
            pnlDetails.ShowHSeparator = false;
            pnlDetails.ShowVSeparator = false;
            pnlDetails.Size = new Size(0, 390);
            pnlDetails.TabIndex = 19;
            pnlDetails.UseCurvatureLeftBottom = true;
            pnlDetails.UseCurvatureLeftTop = true;
            pnlDetails.UseCurvatureRightBottom = true;
            pnlDetails.UseCurvatureRightTop = true;
            pnlDetails.UseCuttingLeftBottom = true;
            pnlDetails.UseCuttingLeftTop = true;
            pnlDetails.UseCuttingRightBottom = true;
            pnlDetails.UseCuttingRightTop = true;
            // 
            // linerPanel11
            // 
            linerPanel11.Controls.Add(tbxNumericalData);
            linerPanel11.Controls.Add(lblHdNumericItems);
            linerPanel11.Dock = DockStyle.Top;
            linerPanel11.Header.FontSize = 0f;
            linerPanel11.Header.ForeColor = SystemColors.ControlText;
            linerPanel11.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel11.Header.Text = "";
            linerPanel11.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel11.Header.Visible = false;
            linerPanel11.Header.Width = 150;
            linerPanel11.Location = new Point(0, 330);
            linerPanel11.Name = "linerPanel11";
            linerPanel11.Padding = new Padding(3);
            linerPanel11.Size = new Size(0, 60);
            linerPanel11.TabIndex = 20;
            linerPanel11.UnderlineColor = SystemColors.ControlDark;
            linerPanel11.UnderlineVisible = false;
            // 
            // tbxNumericalData
            // 
            linerPanel11.SetHorizontalDock(tbxNumericalData, LinerPanelHorizontalDock.Fill);
            tbxNumericalData.Location = new Point(151, 3);
            tbxNumericalData.Multiline = true;
            tbxNumericalData.Name = "tbxNumericalData";
            tbxNumericalData.Size = new Size(0, 54);
            tbxNumericalData.TabIndex = 2;
            linerPanel11.SetVerticalDock(tbxNumericalData, LinerPanelVerticalDock.Fill);
            tbxNumericalData.Validated += new EventHandler(ctrl_Change);
            // 
            // lblHdNumericItems
            // 
            lblHdNumericItems.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblHdNumericItems.ForeColor2 = Color.Empty;
            lblHdNumericItems.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel11.SetHorizontalDock(lblHdNumericItems, LinerPanelHorizontalDock.Left);
            lblHdNumericItems.Location = new Point(3, 3);
            lblHdNumericItems.Margin = new Padding(3);
            lblHdNumericItems.Name = "lblHdNumericItems";
            lblHdNumericItems.ShadowColor = Color.Empty;
            lblHdNumericItems.ShadowOffset = new Point(4, 4);
            lblHdNumericItems.Size = new Size(148, 54);
            lblHdNumericItems.TabIndex = 4;
            lblHdNumericItems.Text = "||数値的データ||";
            linerPanel11.SetVerticalDock(lblHdNumericItems, LinerPanelVerticalDock.Fill);
            lblHdNumericItems.WordWrap = false;
            // 
            // panelEx1
            // 
            panelEx1.AutoScrollControlIntoView = true;
            panelEx1.BackColor = Color.Transparent;
            panelEx1.BorderColor = Color.Black;
            panelEx1.BorderStyle = DashStyle.Solid;
            panelEx1.BorderWidth = 0;
            panelEx1.Curvature = 0;
            panelEx1.Cutting = 0;
            panelEx1.Dock = DockStyle.Top;
            panelEx1.FillColor = Color.Transparent;
            panelEx1.FillColor2 = Color.Transparent;
            panelEx1.FillColor2Position = 0.5f;
            panelEx1.FillColor3 = Color.Empty;
            panelEx1.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx1.Location = new Point(0, 325);
            panelEx1.MouseDownBackColor = Color.Empty;
            panelEx1.MouseOverBackColor = Color.Empty;
            panelEx1.MouseWheelEnabled = true;
            panelEx1.Name = "panelEx1";
            panelEx1.SeparatorColor = SystemColors.ControlDark;
            panelEx1.SeparatorWidth = 1;
            panelEx1.ShowHSeparator = true;
            panelEx1.ShowVSeparator = false;
            panelEx1.Size = new Size(0, 5);
            panelEx1.TabIndex = 25;
            panelEx1.UseCurvatureLeftBottom = true;
            panelEx1.UseCurvatureLeftTop = true;
            panelEx1.UseCurvatureRightBottom = true;
            panelEx1.UseCurvatureRightTop = true;
            panelEx1.UseCuttingLeftBottom = true;
            panelEx1.UseCuttingLeftTop = true;
            panelEx1.UseCuttingRightBottom = true;
            panelEx1.UseCuttingRightTop = true;
            // 
            // linerPanel9
            // 
            linerPanel9.Controls.Add(tbxInspectionItemsAndResults);
            linerPanel9.Controls.Add(lblHdInspectionItemsAndResults);
            linerPanel9.Dock = DockStyle.Top;
            linerPanel9.Header.FontSize = 0f;
            linerPanel9.Header.ForeColor = SystemColors.ControlText;
            linerPanel9.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel9.Header.Text = "";
            linerPanel9.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel9.Header.Visible = false;
            linerPanel9.Header.Width = 150;
            linerPanel9.Location = new Point(0, 265);
            linerPanel9.Name = "linerPanel9";
            linerPanel9.Padding = new Padding(3);
            linerPanel9.Size = new Size(0, 60);
            linerPanel9.TabIndex = 19;
            linerPanel9.UnderlineColor = SystemColors.ControlDark;
            linerPanel9.UnderlineVisible = false;
            // 
            // tbxInspectionItemsAndResults
            // 
            linerPanel9.SetHorizontalDock(tbxInspectionItemsAndResults, LinerPanelHorizontalDock.Fill);
            tbxInspectionItemsAndResults.Location = new Point(151, 3);
            tbxInspectionItemsAndResults.Multiline = true;
            tbxInspectionItemsAndResults.Name = "tbxInspectionItemsAndResults";
            tbxInspectionItemsAndResults.Size = new Size(0, 54);
            tbxInspectionItemsAndResults.TabIndex = 2;
            linerPanel9.SetVerticalDock(tbxInspectionItemsAndResults, LinerPanelVerticalDock.Fill);
            tbxInspectionItemsAndResults.Validated += new EventHandler(ctrl_Change);
            // 
            // lblHdInspectionItemsAndResults
            // 
            lblHdInspectionItemsAndResults.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblHdInspectionItemsAndResults.ForeColor2 = Color.Empty;
            lblHdInspectionItemsAndResults.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel9.SetHorizontalDock(lblHdInspectionItemsAndResults, LinerPanelHorizontalDock.Left);
            lblHdInspectionItemsAndResults.Location = new Point(3, 3);
            lblHdInspectionItemsAndResults.Margin = new Padding(3);
            lblHdInspectionItemsAndResults.Name = "lblHdInspectionItemsAndResults";
            lblHdInspectionItemsAndResults.ShadowColor = Color.Empty;
            lblHdInspectionItemsAndResults.ShadowOffset = new Point(4, 4);
            lblHdInspectionItemsAndResults.Size = new Size(148, 54);
            lblHdInspectionItemsAndResults.TabIndex = 3;
            lblHdInspectionItemsAndResults.Text = "||点検項目と結果||";
            linerPanel9.SetVerticalDock(lblHdInspectionItemsAndResults, LinerPanelVerticalDock.Fill);
            lblHdInspectionItemsAndResults.WordWrap = false;
            // 
            // panelEx9
            // 
            panelEx9.AutoScrollControlIntoView = true;
            panelEx9.BackColor = Color.Transparent;
            panelEx9.BorderColor = Color.Black;
            panelEx9.BorderStyle = DashStyle.Solid;
            panelEx9.BorderWidth = 0;
            panelEx9.Curvature = 0;
            panelEx9.Cutting = 0;
            panelEx9.Dock = DockStyle.Top;
            panelEx9.FillColor = Color.Transparent;
            panelEx9.FillColor2 = Color.Transparent;
            panelEx9.FillColor2Position = 0.5f;
            panelEx9.FillColor3 = Color.Empty;
            panelEx9.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx9.Location = new Point(0, 260);
            panelEx9.MouseDownBackColor = Color.Empty;
            panelEx9.MouseOverBackColor = Color.Empty;
            panelEx9.MouseWheelEnabled = true;
            panelEx9.Name = "panelEx9";
            panelEx9.SeparatorColor = SystemColors.ControlDark;
            panelEx9.SeparatorWidth = 1;
            panelEx9.ShowHSeparator = true;
            panelEx9.ShowVSeparator = false;
            panelEx9.Size = new Size(0, 5);
            panelEx9.TabIndex = 26;
            panelEx9.UseCurvatureLeftBottom = true;
            panelEx9.UseCurvatureLeftTop = true;
            panelEx9.UseCurvatureRightBottom = true;
            panelEx9.UseCurvatureRightTop = true;
            panelEx9.UseCuttingLeftBottom = true;
            panelEx9.UseCuttingLeftTop = true;
            panelEx9.UseCuttingRightBottom = true;
            panelEx9.UseCuttingRightTop = true;
            // 
            // linerPanel8
            // 
            linerPanel8.Controls.Add(tbxRecurrencePrevention);
            linerPanel8.Controls.Add(lblHdRecurrencePrevention);
            linerPanel8.Dock = DockStyle.Top;
            linerPanel8.Header.FontSize = 0f;
            linerPanel8.Header.ForeColor = SystemColors.ControlText;
            linerPanel8.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel8.Header.Text = "";
            linerPanel8.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel8.Header.Visible = false;
            linerPanel8.Header.Width = 150;
            linerPanel8.Location = new Point(0, 200);
            linerPanel8.MinimumSize = new Size(0, 43);
            linerPanel8.Name = "linerPanel8";
            linerPanel8.Padding = new Padding(3);
            linerPanel8.Size = new Size(0, 60);
            linerPanel8.TabIndex = 18;
            linerPanel8.UnderlineColor = SystemColors.ControlDark;
            linerPanel8.UnderlineVisible = false;
            // 
            // tbxRecurrencePrevention
            // 
            linerPanel8.SetHorizontalDock(tbxRecurrencePrevention, LinerPanelHorizontalDock.Fill);
            tbxRecurrencePrevention.Location = new Point(151, 3);
            tbxRecurrencePrevention.Multiline = true;
            tbxRecurrencePrevention.Name = "tbxRecurrencePrevention";
            tbxRecurrencePrevention.Size = new Size(0, 54);
            tbxRecurrencePrevention.TabIndex = 2;
            linerPanel8.SetVerticalDock(tbxRecurrencePrevention, LinerPanelVerticalDock.Fill);
            tbxRecurrencePrevention.Validated += new EventHandler(ctrl_Change);
            // 
            // lblHdRecurrencePrevention
            // 
            lblHdRecurrencePrevention.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblHdRecurrencePrevention.ForeColor2 = Color.Empty;
            lblHdRecurrencePrevention.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel8.SetHorizontalDock(lblHdRecurrencePrevention, LinerPanelHorizontalDock.Left);
            lblHdRecurrencePrevention.Location = new Point(3, 3);
            lblHdRecurrencePrevention.Margin = new Padding(3);
            lblHdRecurrencePrevention.Name = "lblHdRecurrencePrevention";
            lblHdRecurrencePrevention.ShadowColor = Color.Empty;
            lblHdRecurrencePrevention.ShadowOffset = new Point(4, 4);
            lblHdRecurrencePrevention.Size = new Size(148, 54);
            lblHdRecurrencePrevention.TabIndex = 4;
            lblHdRecurrencePrevention.Text = "||再発防止\r\n及び現場PM依頼事項||";
            linerPanel8.SetVerticalDock(lblHdRecurrencePrevention, LinerPanelVerticalDock.Fill);
            lblHdRecurrencePrevention.WordWrap = false;
            // 
            // panelEx10
            // 
            panelEx10.AutoScrollControlIntoView = true;
            panelEx10.BackColor = Color.Transparent;
            panelEx10.BorderColor = Color.Black;
            panelEx10.BorderStyle = DashStyle.Solid;
            panelEx10.BorderWidth = 0;
            panelEx10.Curvature = 0;
            panelEx10.Cutting = 0;
            panelEx10.Dock = DockStyle.Top;
            panelEx10.FillColor = Color.Transparent;
            panelEx10.FillColor2 = Color.Transparent;
            panelEx10.FillColor2Position = 0.5f;
            panelEx10.FillColor3 = Color.Empty;
            panelEx10.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx10.Location = new Point(0, 195);
            panelEx10.MouseDownBackColor = Color.Empty;
            panelEx10.MouseOverBackColor = Color.Empty;
            panelEx10.MouseWheelEnabled = true;
            panelEx10.Name = "panelEx10";
            panelEx10.SeparatorColor = SystemColors.ControlDark;
            panelEx10.SeparatorWidth = 1;
            panelEx10.ShowHSeparator = true;
            panelEx10.ShowVSeparator = false;
            panelEx10.Size = new Size(0, 5);
            panelEx10.TabIndex = 27;
            panelEx10.UseCurvatureLeftBottom = true;
            panelEx10.UseCurvatureLeftTop = true;
            panelEx10.UseCurvatureRightBottom = true;
            panelEx10.UseCurvatureRightTop = true;
            panelEx10.UseCuttingLeftBottom = true;
            panelEx10.UseCuttingLeftTop = true;
            panelEx10.UseCuttingRightBottom = true;
            panelEx10.UseCuttingRightTop = true;
            // 
            // linerPanel7
            // 
            linerPanel7.Controls.Add(tbxTreatmentDetails);
            linerPanel7.Controls.Add(lblHdTreatmentDetails);
            linerPanel7.Dock = DockStyle.Top;
            linerPanel7.Header.FontSize = 0f;
            linerPanel7.Header.ForeColor = SystemColors.ControlText;
            linerPanel7.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel7.Header.Text = "";
            linerPanel7.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel7.Header.Visible = false;
            linerPanel7.Header.Width = 150;
            linerPanel7.Location = new Point(0, 135);
            linerPanel7.Name = "linerPanel7";
            linerPanel7.Padding = new Padding(3);
            linerPanel7.Size = new Size(0, 60);
            linerPanel7.TabIndex = 17;
            linerPanel7.UnderlineColor = SystemColors.ControlDark;
            linerPanel7.UnderlineVisible = false;
            // 
            // tbxTreatmentDetails
            // 
            linerPanel7.SetHorizontalDock(tbxTreatmentDetails, LinerPanelHorizontalDock.Fill);
            tbxTreatmentDetails.Location = new Point(151, 3);
            tbxTreatmentDetails.Multiline = true;
            tbxTreatmentDetails.Name = "tbxTreatmentDetails";
            tbxTreatmentDetails.Size = new Size(0, 54);
            tbxTreatmentDetails.TabIndex = 2;
            linerPanel7.SetVerticalDock(tbxTreatmentDetails, LinerPanelVerticalDock.Fill);
            tbxTreatmentDetails.Validated += new EventHandler(ctrl_Change);
            // 
            // lblHdTreatmentDetails
            // 
            lblHdTreatmentDetails.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblHdTreatmentDetails.ForeColor2 = Color.Empty;
            lblHdTreatmentDetails.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel7.SetHorizontalDock(lblHdTreatmentDetails, LinerPanelHorizontalDock.Left);
            lblHdTreatmentDetails.Location = new Point(3, 3);
            lblHdTreatmentDetails.Margin = new Padding(3);
            lblHdTreatmentDetails.Name = "lblHdTreatmentDetails";
            lblHdTreatmentDetails.ShadowColor = Color.Empty;
            lblHdTreatmentDetails.ShadowOffset = new Point(4, 4);
            lblHdTreatmentDetails.Size = new Size(148, 54);
            lblHdTreatmentDetails.TabIndex = 3;
            lblHdTreatmentDetails.Text = "||処置内容||";
            linerPanel7.SetVerticalDock(lblHdTreatmentDetails, LinerPanelVerticalDock.Fill);
            lblHdTreatmentDetails.WordWrap = false;
            // 
            // panelEx11
            // 
            panelEx11.AutoScrollControlIntoView = true;
            panelEx11.BackColor = Color.Transparent;
            panelEx11.BorderColor = Color.Black;
            panelEx11.BorderStyle = DashStyle.Solid;
            panelEx11.BorderWidth = 0;
            panelEx11.Curvature = 0;
            panelEx11.Cutting = 0;
            panelEx11.Dock = DockStyle.Top;
            panelEx11.FillColor = Color.Transparent;
            panelEx11.FillColor2 = Color.Transparent;
            panelEx11.FillColor2Position = 0.5f;
            panelEx11.FillColor3 = Color.Empty;
            panelEx11.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx11.Location = new Point(0, 130);
            panelEx11.MouseDownBackColor = Color.Empty;
            panelEx11.MouseOverBackColor = Color.Empty;
            panelEx11.MouseWheelEnabled = true;
            panelEx11.Name = "panelEx11";
            panelEx11.SeparatorColor = SystemColors.ControlDark;
            panelEx11.SeparatorWidth = 1;
            panelEx11.ShowHSeparator = true;
            panelEx11.ShowVSeparator = false;
            panelEx11.Size = new Size(0, 5);
            panelEx11.TabIndex = 28;
            panelEx11.UseCurvatureLeftBottom = true;
            panelEx11.UseCurvatureLeftTop = true;
            panelEx11.UseCurvatureRightBottom = true;
            panelEx11.UseCurvatureRightTop = true;
            panelEx11.UseCuttingLeftBottom = true;
            panelEx11.UseCuttingLeftTop = true;
            panelEx11.UseCuttingRightBottom = true;
            panelEx11.UseCuttingRightTop = true;
            // 
            // linerPanel6
            // 
            linerPanel6.Controls.Add(tbxCauses);
            linerPanel6.Controls.Add(lblHdCauses);
            linerPanel6.Dock = DockStyle.Top;
            linerPanel6.Header.FontSize = 0f;
            linerPanel6.Header.ForeColor = SystemColors.ControlText;
            linerPanel6.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel6.Header.Text = "";
            linerPanel6.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel6.Header.Visible = false;
            linerPanel6.Header.Width = 150;
            linerPanel6.Location = new Point(0, 70);
            linerPanel6.Name = "linerPanel6";
            linerPanel6.Padding = new Padding(3);
            linerPanel6.Size = new Size(0, 60);
            linerPanel6.TabIndex = 16;
            linerPanel6.UnderlineColor = SystemColors.ControlDark;
            linerPanel6.UnderlineVisible = false;
            // 
            // tbxCauses
            // 
            linerPanel6.SetHorizontalDock(tbxCauses, LinerPanelHorizontalDock.Fill);
            tbxCauses.Location = new Point(151, 3);
            tbxCauses.Multiline = true;
            tbxCauses.Name = "tbxCauses";
            tbxCauses.Size = new Size(0, 54);
            tbxCauses.TabIndex = 2;
            linerPanel6.SetVerticalDock(tbxCauses, LinerPanelVerticalDock.Fill);
            tbxCauses.Validated += new EventHandler(ctrl_Change);
            // 
            // lblHdCauses
            // 
            lblHdCauses.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblHdCauses.ForeColor2 = Color.Empty;
            lblHdCauses.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel6.SetHorizontalDock(lblHdCauses, LinerPanelHorizontalDock.Left);
            lblHdCauses.Location = new Point(3, 3);
            lblHdCauses.Margin = new Padding(3);
            lblHdCauses.Name = "lblHdCauses";
            lblHdCauses.ShadowColor = Color.Empty;
            lblHdCauses.ShadowOffset = new Point(4, 4);
            lblHdCauses.Size = new Size(148, 54);
            lblHdCauses.TabIndex = 4;
            lblHdCauses.Text = "||推定原因及び原因||";
            linerPanel6.SetVerticalDock(lblHdCauses, LinerPanelVerticalDock.Fill);
            lblHdCauses.WordWrap = false;
            // 
            // panelEx12
            // 
            panelEx12.AutoScrollControlIntoView = true;
            panelEx12.BackColor = Color.Transparent;
            panelEx12.BorderColor = Color.Black;
            panelEx12.BorderStyle = DashStyle.Solid;
            panelEx12.BorderWidth = 0;
            panelEx12.Curvature = 0;
            panelEx12.Cutting = 0;
            panelEx12.Dock = DockStyle.Top;
            panelEx12.FillColor = Color.Transparent;
            panelEx12.FillColor2 = Color.Transparent;
            panelEx12.FillColor2Position = 0.5f;
            panelEx12.FillColor3 = Color.Empty;
            panelEx12.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx12.Location = new Point(0, 65);
            panelEx12.MouseDownBackColor = Color.Empty;
            panelEx12.MouseOverBackColor = Color.Empty;
            panelEx12.MouseWheelEnabled = true;
            panelEx12.Name = "panelEx12";
            panelEx12.SeparatorColor = SystemColors.ControlDark;
            panelEx12.SeparatorWidth = 1;
            panelEx12.ShowHSeparator = true;
            panelEx12.ShowVSeparator = false;
            panelEx12.Size = new Size(0, 5);
            panelEx12.TabIndex = 29;
            panelEx12.UseCurvatureLeftBottom = true;
            panelEx12.UseCurvatureLeftTop = true;
            panelEx12.UseCurvatureRightBottom = true;
            panelEx12.UseCurvatureRightTop = true;
            panelEx12.UseCuttingLeftBottom = true;
            panelEx12.UseCuttingLeftTop = true;
            panelEx12.UseCuttingRightBottom = true;
            panelEx12.UseCuttingRightTop = true;
            // 
            // linerPanel5
            // 
            linerPanel5.Controls.Add(tbxJudgmentCriteria);
            linerPanel5.Controls.Add(lblHdJudgeCriteria);
            linerPanel5.Dock = DockStyle.Top;
            linerPanel5.Header.FontSize = 0f;
            linerPanel5.Header.ForeColor = SystemColors.ControlText;
            linerPanel5.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel5.Header.Text = "";
            linerPanel5.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel5.Header.Visible = false;
            linerPanel5.Header.Width = 150;
            linerPanel5.Location = new Point(0, 5);
            linerPanel5.Name = "linerPanel5";
            linerPanel5.Padding = new Padding(3);
            linerPanel5.Size = new Size(0, 60);
            linerPanel5.TabIndex = 5;
            linerPanel5.UnderlineColor = SystemColors.ControlDark;
            linerPanel5.UnderlineVisible = false;
            // 
            // tbxJudgmentCriteria
            // 
            linerPanel5.SetHorizontalDock(tbxJudgmentCriteria, LinerPanelHorizontalDock.Fill);
            tbxJudgmentCriteria.Location = new Point(151, 3);
            tbxJudgmentCriteria.Multiline = true;
            tbxJudgmentCriteria.Name = "tbxJudgmentCriteria";
            tbxJudgmentCriteria.Size = new Size(0, 54);
            tbxJudgmentCriteria.TabIndex = 2;
            linerPanel5.SetVerticalDock(tbxJudgmentCriteria, LinerPanelVerticalDock.Fill);
            tbxJudgmentCriteria.Validated += new EventHandler(ctrl_Change);
            // 
            // lblHdJudgeCriteria
            // 
            lblHdJudgeCriteria.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblHdJudgeCriteria.ForeColor2 = Color.Empty;
            lblHdJudgeCriteria.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel5.SetHorizontalDock(lblHdJudgeCriteria, LinerPanelHorizontalDock.Left);
            lblHdJudgeCriteria.Location = new Point(3, 3);
            lblHdJudgeCriteria.Margin = new Padding(3);
            lblHdJudgeCriteria.Name = "lblHdJudgeCriteria";
            lblHdJudgeCriteria.ShadowColor = Color.Empty;
            lblHdJudgeCriteria.ShadowOffset = new Point(4, 4);
            lblHdJudgeCriteria.Size = new Size(148, 54);
            lblHdJudgeCriteria.TabIndex = 3;
            lblHdJudgeCriteria.Text = "||判定基準||";
            linerPanel5.SetVerticalDock(lblHdJudgeCriteria, LinerPanelVerticalDock.Fill);
            lblHdJudgeCriteria.WordWrap = false;
            // 
            // panelEx3
            // 
            panelEx3.AutoScrollControlIntoView = true;
            panelEx3.BackColor = Color.Transparent;
            panelEx3.BorderColor = Color.Black;
            panelEx3.BorderStyle = DashStyle.Solid;
            panelEx3.BorderWidth = 0;
            panelEx3.Curvature = 0;
            panelEx3.Cutting = 0;
            panelEx3.Dock = DockStyle.Top;
            panelEx3.FillColor = Color.Transparent;
            panelEx3.FillColor2 = Color.Transparent;
            panelEx3.FillColor2Position = 0.5f;
            panelEx3.FillColor3 = Color.Empty;
            panelEx3.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx3.Location = new Point(0, 0);
            panelEx3.MouseDownBackColor = Color.Empty;
            panelEx3.MouseOverBackColor = Color.Empty;
            panelEx3.MouseWheelEnabled = true;
            panelEx3.Name = "panelEx3";
            panelEx3.SeparatorColor = SystemColors.ControlDark;
            panelEx3.SeparatorWidth = 1;
            panelEx3.ShowHSeparator = true;
            panelEx3.ShowVSeparator = false;
            panelEx3.Size = new Size(0, 5);
            panelEx3.TabIndex = 13;
            panelEx3.UseCurvatureLeftBottom = true;
            panelEx3.UseCurvatureLeftTop = true;
            panelEx3.UseCurvatureRightBottom = true;
            panelEx3.UseCurvatureRightTop = true;
            panelEx3.UseCuttingLeftBottom = true;
            panelEx3.UseCuttingLeftTop = true;
            panelEx3.UseCuttingRightBottom = true;
            panelEx3.UseCuttingRightTop = true;
            // 
            // pnlClassifications
            // 
            pnlClassifications.AutoScrollControlIntoView = true;
            pnlClassifications.AutoSize = true;
            pnlClassifications.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlClassifications.BackColor = Color.Transparent;
            pnlClassifications.BorderColor = Color.Black;
            pnlClassifications.BorderStyle = DashStyle.Solid;
            pnlClassifications.BorderWidth = 0;
            pnlClassifications.Controls.Add(linerPanel15);
            pnlClassifications.Controls.Add(linerPanel14);
            pnlClassifications.Controls.Add(linerPanel13);
            pnlClassifications.Controls.Add(panelEx6);
            pnlClassifications.Curvature = 0;
            pnlClassifications.Cutting = 0;
            pnlClassifications.Dock = DockStyle.Top;
            pnlClassifications.FillColor = Color.Transparent;
            pnlClassifications.FillColor2 = Color.Transparent;
            pnlClassifications.FillColor2Position = 0.5f;
            pnlClassifications.FillColor3 = Color.Empty;
            pnlClassifications.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnlClassifications.Location = new Point(0, 901);
            pnlClassifications.MouseDownBackColor = Color.Empty;
            pnlClassifications.MouseOverBackColor = Color.Empty;
            pnlClassifications.MouseWheelEnabled = true;
            pnlClassifications.Name = "pnlClassifications";
            pnlClassifications.SeparatorColor = SystemColors.ControlDark;
            pnlClassifications.SeparatorWidth = 1;
            pnlClassifications.ShowHSeparator = false;
            pnlClassifications.ShowVSeparator = false;
            pnlClassifications.Size = new Size(0, 95);
            pnlClassifications.TabIndex = 19;
            pnlClassifications.UseCurvatureLeftBottom = true;
            pnlClassifications.UseCurvatureLeftTop = true;
            pnlClassifications.UseCurvatureRightBottom = true;
            pnlClassifications.UseCurvatureRightTop = true;
            pnlClassifications.UseCuttingLeftBottom = true;
            pnlClassifications.UseCuttingLeftTop = true;
            pnlClassifications.UseCuttingRightBottom = true;
            pnlClassifications.UseCuttingRightTop = true;
            // 
            // linerPanel15
            // 
            linerPanel15.Controls.Add(lblCauseClassification);
            linerPanel15.Controls.Add(cbxCauseClassification);
            linerPanel15.Controls.Add(labelEx24);
            linerPanel15.Dock = DockStyle.Top;
            linerPanel15.Header.FontSize = 0f;
            linerPanel15.Header.ForeColor = SystemColors.ControlText;
            linerPanel15.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel15.Header.Text = "";
            linerPanel15.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel15.Header.Visible = false;
            linerPanel15.Header.Width = 150;
            linerPanel15.Location = new Point(0, 65);
            linerPanel15.Name = "linerPanel15";
            linerPanel15.Padding = new Padding(3);
            linerPanel15.Size = new Size(0, 30);
            linerPanel15.TabIndex = 16;
            linerPanel15.UnderlineColor = SystemColors.ControlDark;
            linerPanel15.UnderlineVisible = false;
            // 
            // lblCauseClassification
            // 
            lblCauseClassification.AutoSize = true;
            lblCauseClassification.ForeColor2 = Color.Empty;
            lblCauseClassification.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel15.SetHorizontalDock(lblCauseClassification, LinerPanelHorizontalDock.Left);
            lblCauseClassification.Location = new Point(382, 9);
            lblCauseClassification.Name = "lblCauseClassification";
            lblCauseClassification.ShadowColor = Color.Empty;
            lblCauseClassification.ShadowOffset = new Point(4, 4);
            lblCauseClassification.Size = new Size(23, 12);
            lblCauseClassification.TabIndex = 6;
            lblCauseClassification.Text = "***";
            linerPanel15.SetVerticalDock(lblCauseClassification, LinerPanelVerticalDock.Center);
            lblCauseClassification.Visible = false;
            lblCauseClassification.WordWrap = true;
            // 
            // cbxCauseClassification
            // 
            cbxCauseClassification.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxCauseClassification.FormattingEnabled = true;
            linerPanel15.SetHorizontalDock(cbxCauseClassification, LinerPanelHorizontalDock.Left);
            cbxCauseClassification.Location = new Point(151, 5);
            cbxCauseClassification.Name = "cbxCauseClassification";
            cbxCauseClassification.Size = new Size(231, 20);
            cbxCauseClassification.TabIndex = 4;
            linerPanel15.SetVerticalDock(cbxCauseClassification, LinerPanelVerticalDock.Center);
            cbxCauseClassification.SelectionChangeCommitted += new EventHandler(ctrl_Change);
            // 
            // labelEx24
            // 
            labelEx24.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx24.ForeColor2 = Color.Empty;
            labelEx24.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel15.SetHorizontalDock(labelEx24, LinerPanelHorizontalDock.Left);
            labelEx24.Location = new Point(3, 3);
            labelEx24.Margin = new Padding(3);
            labelEx24.Name = "labelEx24";
            labelEx24.ShadowColor = Color.Empty;
            labelEx24.ShadowOffset = new Point(4, 4);
            labelEx24.Size = new Size(148, 24);
            labelEx24.TabIndex = 3;
            labelEx24.Text = "||原因区分||";
            labelEx24.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel15.SetVerticalDock(labelEx24, LinerPanelVerticalDock.Fill);
            labelEx24.WordWrap = false;
            // 
            // linerPanel14
            // 
            linerPanel14.Controls.Add(lblMcMaintenanceClassification);
            linerPanel14.Controls.Add(cbxMcMaintenanceClassification);
            linerPanel14.Controls.Add(labelEx22);
            linerPanel14.Dock = DockStyle.Top;
            linerPanel14.Header.FontSize = 0f;
            linerPanel14.Header.ForeColor = SystemColors.ControlText;
            linerPanel14.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel14.Header.Text = "";
            linerPanel14.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel14.Header.Visible = false;
            linerPanel14.Header.Width = 150;
            linerPanel14.Location = new Point(0, 35);
            linerPanel14.Name = "linerPanel14";
            linerPanel14.Padding = new Padding(3);
            linerPanel14.Size = new Size(0, 30);
            linerPanel14.TabIndex = 15;
            linerPanel14.UnderlineColor = SystemColors.ControlDark;
            linerPanel14.UnderlineVisible = false;
            // 
            // lblMcMaintenanceClassification
            // 
            lblMcMaintenanceClassification.AutoSize = true;
            lblMcMaintenanceClassification.ForeColor2 = Color.Empty;
            lblMcMaintenanceClassification.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel14.SetHorizontalDock(lblMcMaintenanceClassification, LinerPanelHorizontalDock.Left);
            lblMcMaintenanceClassification.Location = new Point(382, 9);
            lblMcMaintenanceClassification.Name = "lblMcMaintenanceClassification";
            lblMcMaintenanceClassification.ShadowColor = Color.Empty;
            lblMcMaintenanceClassification.ShadowOffset = new Point(4, 4);
            lblMcMaintenanceClassification.Size = new Size(23, 12);
            lblMcMaintenanceClassification.TabIndex = 6;
            lblMcMaintenanceClassification.Text = "***";
            linerPanel14.SetVerticalDock(lblMcMaintenanceClassification, LinerPanelVerticalDock.Center);
            lblMcMaintenanceClassification.Visible = false;
            lblMcMaintenanceClassification.WordWrap = true;
            // 
            // cbxMcMaintenanceClassification
            // 
            cbxMcMaintenanceClassification.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxMcMaintenanceClassification.FormattingEnabled = true;
            linerPanel14.SetHorizontalDock(cbxMcMaintenanceClassification, LinerPanelHorizontalDock.Left);
            cbxMcMaintenanceClassification.Location = new Point(151, 5);
            cbxMcMaintenanceClassification.Name = "cbxMcMaintenanceClassification";
            cbxMcMaintenanceClassification.Size = new Size(231, 20);
            cbxMcMaintenanceClassification.TabIndex = 4;
            linerPanel14.SetVerticalDock(cbxMcMaintenanceClassification, LinerPanelVerticalDock.Center);
            cbxMcMaintenanceClassification.SelectionChangeCommitted += new EventHandler(ctrl_Change);
            // 
            // labelEx22
            // 
            labelEx22.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx22.ForeColor2 = Color.Empty;
            labelEx22.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel14.SetHorizontalDock(labelEx22, LinerPanelHorizontalDock.Left);
            labelEx22.Location = new Point(3, 3);
            labelEx22.Margin = new Padding(3);
            labelEx22.Name = "labelEx22";
            labelEx22.ShadowColor = Color.Empty;
            labelEx22.ShadowOffset = new Point(4, 4);
            labelEx22.Size = new Size(148, 24);
            labelEx22.TabIndex = 3;
            labelEx22.Text = "||保全区分||";
            labelEx22.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel14.SetVerticalDock(labelEx22, LinerPanelVerticalDock.Fill);
            labelEx22.WordWrap = false;
            // 
            // linerPanel13
            // 
            linerPanel13.Controls.Add(lblWorkClassification);
            linerPanel13.Controls.Add(cbxWorkClassification);
            linerPanel13.Controls.Add(labelEx23);
            linerPanel13.Dock = DockStyle.Top;
            linerPanel13.Header.FontSize = 0f;
            linerPanel13.Header.ForeColor = SystemColors.ControlText;
            linerPanel13.Header.Padding = new Padding(0, 0, 4, 0);
            linerPanel13.Header.Text = "";
            linerPanel13.Header.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel13.Header.Visible = false;
            linerPanel13.Header.Width = 150;
            linerPanel13.Location = new Point(0, 5);
            linerPanel13.Name = "linerPanel13";
            linerPanel13.Padding = new Padding(3);
            linerPanel13.Size = new Size(0, 30);
            linerPanel13.TabIndex = 6;
            linerPanel13.UnderlineColor = SystemColors.ControlDark;
            linerPanel13.UnderlineVisible = false;
            // 
            // lblWorkClassification
            // 
            lblWorkClassification.AutoSize = true;
            lblWorkClassification.ForeColor2 = Color.Empty;
            lblWorkClassification.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel13.SetHorizontalDock(lblWorkClassification, LinerPanelHorizontalDock.Left);
            lblWorkClassification.Location = new Point(382, 9);
            lblWorkClassification.Name = "lblWorkClassification";
            lblWorkClassification.ShadowColor = Color.Empty;
            lblWorkClassification.ShadowOffset = new Point(4, 4);
            lblWorkClassification.Size = new Size(23, 12);
            lblWorkClassification.TabIndex = 5;
            lblWorkClassification.Text = "***";
            linerPanel13.SetVerticalDock(lblWorkClassification, LinerPanelVerticalDock.Center);
            lblWorkClassification.Visible = false;
            lblWorkClassification.WordWrap = true;
            // 
            // cbxWorkClassification
            // 
            cbxWorkClassification.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxWorkClassification.FormattingEnabled = true;
            linerPanel13.SetHorizontalDock(cbxWorkClassification, LinerPanelHorizontalDock.Left);
            cbxWorkClassification.Location = new Point(151, 5);
            cbxWorkClassification.Name = "cbxWorkClassification";
            cbxWorkClassification.Size = new Size(231, 20);
            cbxWorkClassification.TabIndex = 4;
            linerPanel13.SetVerticalDock(cbxWorkClassification, LinerPanelVerticalDock.Center);
            cbxWorkClassification.SelectionChangeCommitted += new EventHandler(ctrl_Change);
            // 
            // labelEx23
            // 
            labelEx23.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelEx23.ForeColor2 = Color.Empty;
            labelEx23.GradientMode = LinearGradientMode.ForwardDiagonal;
            linerPanel13.SetHorizontalDock(labelEx23, LinerPanelHorizontalDock.Left);
            labelEx23.Location = new Point(3, 3);
            labelEx23.Margin = new Padding(3);
            labelEx23.Name = "labelEx23";
            labelEx23.ShadowColor = Color.Empty;
            labelEx23.ShadowOffset = new Point(4, 4);
            labelEx23.Size = new Size(148, 24);
            labelEx23.TabIndex = 3;
            labelEx23.Text = "||作業区分||";
            labelEx23.TextAlign = ContentAlignment.MiddleLeft;
            linerPanel13.SetVerticalDock(labelEx23, LinerPanelVerticalDock.Fill);
            labelEx23.WordWrap = false;
            // 
            // panelEx6
            // 
            panelEx6.AutoScrollControlIntoView = true;
            panelEx6.BackColor = Color.Transparent;
            panelEx6.BorderColor = Color.Black;
            panelEx6.BorderStyle = DashStyle.Solid;
            panelEx6.BorderWidth = 0;
            panelEx6.Curvature = 0;
            panelEx6.Cutting = 0;
            panelEx6.Dock = DockStyle.Top;
            panelEx6.FillColor = Color.Transparent;
            panelEx6.FillColor2 = Color.Transparent;
            panelEx6.FillColor2Position = 0.5f;
            panelEx6.FillColor3 = Color.Empty;
            panelEx6.GradientMode = LinearGradientMode.ForwardDiagonal;
            panelEx6.Location = new Point(0, 0);
            panelEx6.MouseDownBackColor = Color.Empty;
            panelEx6.MouseOverBackColor = Color.Empty;
            panelEx6.MouseWheelEnabled = true;
            panelEx6.Name = "panelEx6";
            panelEx6.SeparatorColor = SystemColors.ControlDark;
            panelEx6.SeparatorWidth = 1;
            panelEx6.ShowHSeparator = true;
            panelEx6.ShowVSeparator = false;
            panelEx6.Size = new Size(0, 5);
            panelEx6.TabIndex = 13;
            panelEx6.UseCurvatureLeftBottom = true;
            panelEx6.UseCurvatureLeftTop = true;
            panelEx6.UseCurvatureRightBottom = true;
            panelEx6.UseCurvatureRightTop = true;
            panelEx6.UseCuttingLeftBottom = true;
            panelEx6.UseCuttingLeftTop = true;
            panelEx6.UseCuttingRightBottom = true;
            panelEx6.UseCuttingRightTop = true;
            // 
            // McAccidentCtrl
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(pnlClassifications);
            Controls.Add(pnlDetails);
            Controls.Add(pnlRemarksAll);
            Controls.Add(pnlDocuments);
            Controls.Add(pnlDateTimeMoney);
            Controls.Add(pnlStaff);
            Controls.Add(pnlMaintenance);
            Controls.Add(pnlMcParts);
            Controls.Add(pnlImpactLevel);
            Name = "McAccidentCtrl";
            Size = new Size(0, 996);
            Load += new EventHandler(McMaintenanceItemCtrl_Load);
            pnlDocuments.ResumeLayout(false);
            linerPanel12.ResumeLayout(false);
            pnlReports.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel25.ResumeLayout(false);
            panel26.ResumeLayout(false);
            linerPanel16.ResumeLayout(false);
            pnlMaintenance.ResumeLayout(false);
            pnlContent.ResumeLayout(false);
            panel21.ResumeLayout(false);
            panel21.PerformLayout();
            panel20.ResumeLayout(false);
            pnlMaintName.ResumeLayout(false);
            pnlMaintName.PerformLayout();
            pnlOccuredDate.ResumeLayout(false);
            pnlMcParts.ResumeLayout(false);
            linerPanel10.ResumeLayout(false);
            pnlMcPartsNo.ResumeLayout(false);
            pnlMcPartsNo.PerformLayout();
            pnlMcPartsMaker.ResumeLayout(false);
            pnlMcPartsMaker.PerformLayout();
            pnlMcPartsName.ResumeLayout(false);
            pnlMcPartsName.PerformLayout();
            panel1.ResumeLayout(false);
            pnlImpactLevel.ResumeLayout(false);
            pnlImpact.ResumeLayout(false);
            pnlImpact.PerformLayout();
            pnlRemarksAll.ResumeLayout(false);
            pnlRemarks.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            panel11.ResumeLayout(false);
            pnlManHours.ResumeLayout(false);
            pnlManHours.PerformLayout();
            pnlActual.ResumeLayout(false);
            pnlActual.PerformLayout();
            pnlStaff.ResumeLayout(false);
            pnlMailAddress.ResumeLayout(false);
            panel40.ResumeLayout(false);
            pnlStaffMailAddress.ResumeLayout(false);
            pnlStaffMailAddress.PerformLayout();
            pnlMoneyAndSymbol.ResumeLayout(false);
            pnlSymbol.ResumeLayout(false);
            pnlSymbol.PerformLayout();
            pnlMoney.ResumeLayout(false);
            pnlMoney.PerformLayout();
            pnlDateTimeMoney.ResumeLayout(false);
            pnlDates.ResumeLayout(false);
            pnlDates.PerformLayout();
            pnlEndDate.ResumeLayout(false);
            pnlStartDate.ResumeLayout(false);
            pnlDetails.ResumeLayout(false);
            linerPanel11.ResumeLayout(false);
            linerPanel11.PerformLayout();
            linerPanel9.ResumeLayout(false);
            linerPanel9.PerformLayout();
            linerPanel8.ResumeLayout(false);
            linerPanel8.PerformLayout();
            linerPanel7.ResumeLayout(false);
            linerPanel7.PerformLayout();
            linerPanel6.ResumeLayout(false);
            linerPanel6.PerformLayout();
            linerPanel5.ResumeLayout(false);
            linerPanel5.PerformLayout();
            pnlClassifications.ResumeLayout(false);
            linerPanel15.ResumeLayout(false);
            linerPanel15.PerformLayout();
            linerPanel14.ResumeLayout(false);
            linerPanel14.PerformLayout();
            linerPanel13.ResumeLayout(false);
            linerPanel13.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
