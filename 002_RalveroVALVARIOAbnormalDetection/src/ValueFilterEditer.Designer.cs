using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio.Ai;
using GalleVio.Enums;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    partial class ValueFilterEditer
    {
        private System.ComponentModel.IContainer components = null;

        private BoolBox blnEnabled;
        private Label label4;
        private LinerPanel linerPanel5;
        private LinerPanel linerPanel1;
        private Panel panel1;
        private ComboBox cboComparisonOp12;
        private Label lblValue1;
        private LinerPanel linerPanel2;
        private Panel panel4;
        private ComboBox cboComparisonOp22;
        private Label lblValue2;
        private ComboBox cboLogicalOp;
        private NumericBox numValue12;
        private NumericBox numValue22;
        private Panel panel6;
        private Panel panel5;
        private Editor editor;
        private Panel panel8;
        private ComboBox cboComparisonOp11;
        private Panel panel7;
        private NumericBox numValue11;
        private Panel panel10;
        private ComboBox cboComparisonOp21;
        private Panel panel9;
        private NumericBox numValue21;
        private LinerPanel linerPanel3;
        private LinerPanel linerPanel4;
        private Panel pnlExpression;
        private LinerPanel linerPanel6;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.blnEnabled = new BoolBox();
            this.label4 = new Label();
            this.linerPanel5 = new LinerPanel();
            this.linerPanel1 = new LinerPanel();
            this.numValue12 = new NumericBox();
            this.panel1 = new Panel();
            this.cboComparisonOp12 = new ComboBox();
            this.panel5 = new Panel();
            this.lblValue1 = new Label();
            this.panel8 = new Panel();
            this.cboComparisonOp11 = new ComboBox();
            this.panel7 = new Panel();
            this.numValue11 = new NumericBox();
            this.linerPanel2 = new LinerPanel();
            this.numValue22 = new NumericBox();
            this.panel4 = new Panel();
            this.cboComparisonOp22 = new ComboBox();
            this.panel6 = new Panel();
            this.lblValue2 = new Label();
            this.panel10 = new Panel();
            this.cboComparisonOp21 = new ComboBox();
            this.panel9 = new Panel();
            this.numValue21 = new NumericBox();
            this.cboLogicalOp = new ComboBox();
            this.editor = new Editor(components);
            this.linerPanel3 = new LinerPanel();
            this.linerPanel6 = new LinerPanel();
            this.linerPanel4 = new LinerPanel();
            this.pnlExpression = new Panel();

            this.linerPanel5.SuspendLayout();
            this.linerPanel1.SuspendLayout();
            this.linerPanel2.SuspendLayout();
            this.linerPanel3.SuspendLayout();
            this.linerPanel6.SuspendLayout();
            this.linerPanel4.SuspendLayout();
            this.pnlExpression.SuspendLayout();
            this.SuspendLayout();
            // 
            // blnEnabled
            // 
            this.blnEnabled.Dock = System.Windows.Forms.DockStyle.Top;
            this.blnEnabled.FalseText = "||無効||";
            this.blnEnabled.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))); ;
            this.blnEnabled.IsVertical = false;
            this.blnEnabled.Location = new System.Drawing.Point(0, 16);
            this.blnEnabled.Name = "blnEnabled";
            this.blnEnabled.ReversArrange = false;
            this.blnEnabled.Size = new System.Drawing.Size(990, 40);
            this.blnEnabled.Style = BoolBoxStyle.Normal;
            this.blnEnabled.TabIndex = 20;
            this.blnEnabled.TrueText = "||有効||";
            this.blnEnabled.Value = true;
            this.blnEnabled.ValueChanged += new System.EventHandler(this.ctl_CtlChange);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))); ;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 16);
            this.label4.TabIndex = 19;
            this.label4.Text = "||値による絞り込み||";
            // 
            // linerPanel5
            // 
            this.linerPanel5.Controls.Add(this.linerPanel1);
            this.linerPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel5.Header.FontSize = 0F;
            this.linerPanel5.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel5.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel5.Header.Text = "";
            this.linerPanel5.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel5.Header.Visible = false;
            this.linerPanel5.Header.Width = 150;
            this.linerPanel5.Location = new System.Drawing.Point(0, 0);
            this.linerPanel5.Name = "linerPanel5";
            this.linerPanel5.Size = new System.Drawing.Size(990, 40);
            this.linerPanel5.TabIndex = 21;
            this.linerPanel5.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel5.UnderlineVisible = false;
            // 
            // linerPanel1
            // 
            this.linerPanel1.AutoSize = true;
            this.linerPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.linerPanel1.BackColor = System.Drawing.Color.White;
            this.linerPanel1.Controls.Add(this.numValue12);
            this.linerPanel1.Controls.Add(this.panel1);
            this.linerPanel1.Controls.Add(this.cboComparisonOp12);
            this.linerPanel1.Controls.Add(this.panel5);
            this.linerPanel1.Controls.Add(this.lblValue1);
            this.linerPanel1.Controls.Add(this.panel8);
            this.linerPanel1.Controls.Add(this.cboComparisonOp11);
            this.linerPanel1.Controls.Add(this.panel7);
            this.linerPanel1.Controls.Add(this.numValue11);
            this.linerPanel1.Header.FontSize = 0F;
            this.linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel1.Header.Text = "";
            this.linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel1.Header.Visible = false;
            this.linerPanel1.Header.Width = 150;
            this.linerPanel5.SetHorizontalDock(this.linerPanel1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.linerPanel1.Location = new System.Drawing.Point(0, 0);
            this.linerPanel1.Name = "linerPanel1";
            this.linerPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.linerPanel1.Size = new System.Drawing.Size(553, 40);
            this.linerPanel1.TabIndex = 22;
            this.linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel1.UnderlineVisible = false;
            this.linerPanel5.SetVerticalDock(this.linerPanel1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numValue12
            // 
            this.linerPanel1.SetHorizontalDock(this.numValue12, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numValue12.Increment = new decimal(new int[] {0,0,0,0});
            this.numValue12.Location = new System.Drawing.Point(440, 9);
            this.numValue12.Name = "numValue12";
            this.numValue12.Size = new System.Drawing.Size(100, 23);
            this.numValue12.TabIndex = 4;
            this.numValue12.Text = "0";
            this.numValue12.Value = new decimal(new int[] {0,0,0,0});
            this.linerPanel1.SetVerticalDock(this.numValue12, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.numValue12.Validated += new System.EventHandler(this.ctl_CtlChange);
            // 
            // panel1
            // 
            this.linerPanel1.SetHorizontalDock(this.panel1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel1.Location = new System.Drawing.Point(435, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 40);
            this.panel1.TabIndex = 3;
            this.linerPanel1.SetVerticalDock(this.panel1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // cboComparisonOp12
            // 
            this.cboComparisonOp12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComparisonOp12.FormattingEnabled = true;
            this.linerPanel1.SetHorizontalDock(this.cboComparisonOp12, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.cboComparisonOp12.Location = new System.Drawing.Point(355, 8);
            this.cboComparisonOp12.Name = "cboComparisonOp12";
            this.cboComparisonOp12.Size = new System.Drawing.Size(80, 24);
            this.cboComparisonOp12.TabIndex = 1;
            this.linerPanel1.SetVerticalDock(this.cboComparisonOp12, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.cboComparisonOp12.SelectedIndexChanged += new System.EventHandler(this.ctl_CtlChange);
            // 
            // panel5
            // 
            this.linerPanel1.SetHorizontalDock(this.panel5, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel5.Location = new System.Drawing.Point(350, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(5, 40);
            this.panel5.TabIndex = 5;
            this.linerPanel1.SetVerticalDock(this.panel5, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // lblValue1
            // 
            this.linerPanel1.SetHorizontalDock(this.lblValue1, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblValue1.Location = new System.Drawing.Point(200, 0);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(150, 40);
            this.lblValue1.TabIndex = 0;
            this.lblValue1.Text = "***";
            this.lblValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel1.SetVerticalDock(this.lblValue1, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // panel8
            // 
            this.linerPanel1.SetHorizontalDock(this.panel8, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel8.Location = new System.Drawing.Point(195, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(5, 40);
            this.panel8.TabIndex = 9;
            this.linerPanel1.SetVerticalDock(this.panel8, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // cboComparisonOp11
            // 
            this.cboComparisonOp11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComparisonOp11.FormattingEnabled = true;
            this.linerPanel1.SetHorizontalDock(this.cboComparisonOp11, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.cboComparisonOp11.Location = new System.Drawing.Point(115, 8);
            this.cboComparisonOp11.Name = "cboComparisonOp11";
            this.cboComparisonOp11.Size = new System.Drawing.Size(80, 24);
            this.cboComparisonOp11.TabIndex = 8;
            this.linerPanel1.SetVerticalDock(this.cboComparisonOp11, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.cboComparisonOp11.SelectedIndexChanged += new System.EventHandler(this.ctl_CtlChange);
            // 
            // panel7
            // 
            this.linerPanel1.SetHorizontalDock(this.panel7, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel7.Location = new System.Drawing.Point(110, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(5, 40);
            this.panel7.TabIndex = 7;
            this.linerPanel1.SetVerticalDock(this.panel7, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numValue11
            // 
            this.linerPanel1.SetHorizontalDock(this.numValue11, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numValue11.Increment = new decimal(new int[] {0,0,0,0});
            this.numValue11.Location = new System.Drawing.Point(10, 9);
            this.numValue11.Name = "numValue11";
            this.numValue11.Size = new System.Drawing.Size(100, 23);
            this.numValue11.TabIndex = 6;
            this.numValue11.Text = "0";
            this.numValue11.Value = new decimal(new int[] {0,0,0,0});
            this.linerPanel1.SetVerticalDock(this.numValue11, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.numValue11.Validated += new System.EventHandler(this.ctl_CtlChange);
            //
            // linerPanel3
            //
            this.linerPanel3.Controls.Add(this.linerPanel6);
            this.linerPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel3.Header.FontSize = 0;
            this.linerPanel3.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel3.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel3.Header.Text = "";
            this.linerPanel3.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel3.Header.Visible = false;
            this.linerPanel3.Header.Width = 150;
            this.linerPanel3.Location = new System.Drawing.Point(0, 40);
            this.linerPanel3.Name = "linerPanel3";
            this.linerPanel3.Size = new System.Drawing.Size(990, 40);
            this.linerPanel3.TabIndex = 22;
            this.linerPanel3.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel3.UnderlineVisible = false;
            // 
            // linerPanel6
            // 
            this.linerPanel6.Controls.Add(this.cboLogicalOp);
            this.linerPanel6.Header.FontSize = 0F;
            this.linerPanel6.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel6.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel6.Header.Text = "";
            this.linerPanel6.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel6.Header.Visible = false;
            this.linerPanel6.Header.Width = 150;
            this.linerPanel3.SetHorizontalDock(this.linerPanel6, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.linerPanel6.Location = new System.Drawing.Point(0, 0);
            this.linerPanel6.Name = "linerPanel6";
            this.linerPanel6.Size = new System.Drawing.Size(553, 40);
            this.linerPanel6.TabIndex = 24;
            this.linerPanel6.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel6.UnderlineVisible = false;
            this.linerPanel3.SetVerticalDock(this.linerPanel6, Ralvero.Common.UI.LinerPanelVerticalDock.Center);

            // 
            // linerPanel4
            //
            this.linerPanel4.Controls.Add(this.linerPanel2);
            this.linerPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.linerPanel4.Header.FontSize = 0;
            this.linerPanel4.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel4.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel4.Header.Text = "";
            this.linerPanel4.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel4.Header.Visible = false;
            this.linerPanel4.Header.Width = 150;
            this.linerPanel4.Location = new System.Drawing.Point(0, 80);
            this.linerPanel4.Name = "linerPanel4";
            this.linerPanel4.Size = new System.Drawing.Size(990, 40);
            this.linerPanel4.TabIndex = 23;
            this.linerPanel4.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel4.UnderlineVisible = false;
            // 
            // linerPanel2
            // 
            this.linerPanel2.AutoSize = true;
            this.linerPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.linerPanel2.BackColor = System.Drawing.Color.White;
            this.linerPanel2.Controls.Add(this.numValue22);
            this.linerPanel2.Controls.Add(this.panel4);
            this.linerPanel2.Controls.Add(this.cboComparisonOp22);
            this.linerPanel2.Controls.Add(this.panel6);
            this.linerPanel2.Controls.Add(this.lblValue2);
            this.linerPanel2.Controls.Add(this.panel10);
            this.linerPanel2.Controls.Add(this.cboComparisonOp21);
            this.linerPanel2.Controls.Add(this.panel9);
            this.linerPanel2.Controls.Add(this.numValue21);
            this.linerPanel2.Header.FontSize = 0F;
            this.linerPanel2.Header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linerPanel2.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.linerPanel2.Header.Text = "";
            this.linerPanel2.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linerPanel2.Header.Visible = false;
            this.linerPanel2.Header.Width = 150;
            this.linerPanel4.SetHorizontalDock(this.linerPanel2, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.linerPanel2.Location = new System.Drawing.Point(0, 0);
            this.linerPanel2.Name = "linerPanel2";
            this.linerPanel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.linerPanel2.Size = new System.Drawing.Size(553, 40);
            this.linerPanel2.TabIndex = 25;
            this.linerPanel2.UnderlineColor = System.Drawing.SystemColors.ControlDark;
            this.linerPanel2.UnderlineVisible = false;
            this.linerPanel4.SetVerticalDock(this.linerPanel2, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numValue22
            // 
            this.linerPanel2.SetHorizontalDock(this.numValue22, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numValue22.Increment = new decimal(new int[] {0,0,0,0});
            this.numValue22.Location = new System.Drawing.Point(440, 9);
            this.numValue22.Name = "numValue22";
            this.numValue22.Size = new System.Drawing.Size(100, 23);
            this.numValue22.TabIndex = 5;
            this.numValue22.Text = "0";
            this.numValue22.Value = new decimal(new int[] {0,0,0,0});
            this.linerPanel2.SetVerticalDock(this.numValue22, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.numValue22.Validated += new System.EventHandler(this.ctl_CtlChange);
            // 
            // panel4
            // 
            this.linerPanel2.SetHorizontalDock(this.panel4, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel4.Location = new System.Drawing.Point(435, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 40);
            this.panel4.TabIndex = 3;
            this.linerPanel2.SetVerticalDock(this.panel4, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // cboComparisonOp22
            // 
            this.cboComparisonOp22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComparisonOp22.FormattingEnabled = true;
            this.linerPanel2.SetHorizontalDock(this.cboComparisonOp22, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.cboComparisonOp22.Location = new System.Drawing.Point(355, 8);
            this.cboComparisonOp22.Name = "cboComparisonOp22";
            this.cboComparisonOp22.Size = new System.Drawing.Size(80, 24);
            this.cboComparisonOp22.TabIndex = 1;
            this.linerPanel2.SetVerticalDock(this.cboComparisonOp22, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.cboComparisonOp22.SelectedIndexChanged += new System.EventHandler(this.ctl_CtlChange);
            // 
            // panel6
            // 
            this.linerPanel2.SetHorizontalDock(this.panel6, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel6.Location = new System.Drawing.Point(350, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(5, 40);
            this.panel6.TabIndex = 6;
            this.linerPanel2.SetVerticalDock(this.panel6, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // lblValue2
            // 
            this.linerPanel2.SetHorizontalDock(this.lblValue2, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.lblValue2.Location = new System.Drawing.Point(200, 0);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(150, 40);
            this.lblValue2.TabIndex = 0;
            this.lblValue2.Text = "***";
            this.lblValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linerPanel2.SetVerticalDock(this.lblValue2, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // panel10
            // 
            this.linerPanel2.SetHorizontalDock(this.panel10, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel10.Location = new System.Drawing.Point(195, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(5, 40);
            this.panel10.TabIndex = 10;
            this.linerPanel2.SetVerticalDock(this.panel10, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // cboComparisonOp21
            // 
            this.cboComparisonOp21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComparisonOp21.FormattingEnabled = true;
            this.linerPanel2.SetHorizontalDock(this.cboComparisonOp21, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.cboComparisonOp21.Location = new System.Drawing.Point(115, 8);
            this.cboComparisonOp21.Name = "cboComparisonOp21";
            this.cboComparisonOp21.Size = new System.Drawing.Size(80, 24);
            this.cboComparisonOp21.TabIndex = 9;
            this.linerPanel2.SetVerticalDock(this.cboComparisonOp21, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.cboComparisonOp21.SelectedIndexChanged += new System.EventHandler(this.ctl_CtlChange);
            // 
            // panel9
            // 
            this.linerPanel2.SetHorizontalDock(this.panel9, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.panel9.Location = new System.Drawing.Point(110, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(5, 40);
            this.panel9.TabIndex = 8;
            this.linerPanel2.SetVerticalDock(this.panel9, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
            // 
            // numValue21
            // 
            this.linerPanel2.SetHorizontalDock(this.numValue21, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
            this.numValue21.Increment = new decimal(new int[] {0,0,0,0});
            this.numValue21.Location = new System.Drawing.Point(10, 9);
            this.numValue21.Name = "numValue21";
            this.numValue21.Size = new System.Drawing.Size(100, 23);
            this.numValue21.TabIndex = 7;
            this.numValue21.Text = "0";
            this.numValue21.Value = new decimal(new int[] {0,0,0,0});
            this.linerPanel2.SetVerticalDock(this.numValue21, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.numValue21.Validated += new System.EventHandler(this.ctl_CtlChange);
            // 
            // cboLogicalOp
            // 
            this.cboLogicalOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLogicalOp.FormattingEnabled = true;
            this.linerPanel6.SetHorizontalDock(this.cboLogicalOp, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
            this.cboLogicalOp.Location = new System.Drawing.Point(226, 10);
            this.cboLogicalOp.Name = "cboLogicalOp";
            this.cboLogicalOp.Size = new System.Drawing.Size(100, 20);
            this.cboLogicalOp.TabIndex = 23;
            this.linerPanel6.SetVerticalDock(this.cboLogicalOp, Ralvero.Common.UI.LinerPanelVerticalDock.Top);
            this.cboLogicalOp.SelectedIndexChanged += new System.EventHandler(this.ctl_CtlChange);
            // 
            // editor
            // 
            this.editor.ConfigToCtl += new System.EventHandler(this.editor_ConfigToCtl);
            this.editor.CtlToConfig += new System.EventHandler(this.editor_CtlToConfig);
            this.editor.Validate += new System.EventHandler(this.editor_Validate);
            // 
            // pnlExpression
            // 
            this.pnlExpression.AutoSize = true;
            this.pnlExpression.Controls.Add(this.linerPanel4);
            this.pnlExpression.Controls.Add(this.linerPanel3);
            this.pnlExpression.Controls.Add(this.linerPanel5);
            this.pnlExpression.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExpression.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlExpression.Location = new System.Drawing.Point(0, 56);
            this.pnlExpression.Name = "pnlExpression";
            this.pnlExpression.Size = new System.Drawing.Size(990, 120);
            this.pnlExpression.TabIndex = 24;
            // 
            // ValueFilterEditer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlExpression);
            this.Controls.Add(this.blnEnabled);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))); ;
            this.Name = "ValueFilterEditer";
            this.Size = new System.Drawing.Size(990, 230);
            this.Load += new System.EventHandler(this.ValueFilterEditer_Load);
            this.linerPanel5.ResumeLayout(false);
            this.linerPanel5.PerformLayout();
            this.linerPanel1.ResumeLayout(false);
            this.linerPanel1.PerformLayout();
            this.linerPanel2.ResumeLayout(false);
            this.linerPanel2.PerformLayout();
            this.linerPanel3.ResumeLayout(false);
            this.linerPanel6.ResumeLayout(false);
            this.linerPanel4.ResumeLayout(false);
            this.linerPanel4.PerformLayout();
            this.pnlExpression.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
