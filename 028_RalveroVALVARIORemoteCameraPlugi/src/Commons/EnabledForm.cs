/*
 * Dialog with one on/off switch whose value callers read and write through IsEnabled; OK and
 * Cancel close it with the matching DialogResult. Outside design mode, the constructor replaces
 * every designer text with ResStr entries 1 to 6 under the "EnabledForm" key.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.Commons
{
	public class EnabledForm : KmDialogBase
	{
		public EnabledForm()
		{
			InitializeComponent();
			if (Program.IsDesignMode) return;
			Gui.Init(this);
			this.ChangeFont();
			this.RefreshTabIndex();
			label9.Text = ResStr(1);
			blnEnabled.FalseText = ResStr(2);
			blnEnabled.TrueText = ResStr(3);
			btnCancel.Text = ResStr(4);
			btnOk.Text = ResStr(5);
			Text = ResStr(6);
		}

		/// <summary>
		/// Passes straight through to the switch, which the designer sets to true. Callers set it
		/// before showing and read it after OK.
		/// </summary>
		public bool IsEnabled { get => blnEnabled.Value; set => blnEnabled.Value = value; }

		void btnOk_Click(object sender, EventArgs e)
		{
			this.Close(DialogResult.OK);
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close(DialogResult.Cancel);
		}

		static string ResStr(int no) => ViewerPlugin.ResStr.Get("EnabledForm", no);

		System.ComponentModel.IContainer components;
		Ralvero.Common.UI.BoolBox blnEnabled;
		System.Windows.Forms.Label label9;
		Ralvero.VALVARIO.KMLib.Controls.KmButton btnOk;
		Ralvero.VALVARIO.KMLib.Controls.KmButton btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(EnabledForm));
			label9 = new System.Windows.Forms.Label();
			blnEnabled = new Ralvero.Common.UI.BoolBox();
			btnCancel = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			btnOk = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			pnlMenu.SuspendLayout();
			pnlMain.SuspendLayout();
			SuspendLayout();
			//
			// pnlMenu
			//
			pnlMenu.Controls.Add(btnOk);
			pnlMenu.Controls.Add(btnCancel);
			pnlMenu.Location = new System.Drawing.Point(0, 111);
			pnlMenu.Size = new System.Drawing.Size(324, 40);
			//
			// pnlMain
			//
			pnlMain.Controls.Add(blnEnabled);
			pnlMain.Controls.Add(label9);
			pnlMain.Padding = new System.Windows.Forms.Padding(20);
			pnlMain.Size = new System.Drawing.Size(324, 103);
			//
			// label9
			//
			label9.AutoSize = true;
			label9.Dock = System.Windows.Forms.DockStyle.Top;
			label9.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			label9.Location = new System.Drawing.Point(20, 20);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(127, 16);
			label9.TabIndex = 29;
			label9.Text = "||設定有効/無効||";
			//
			// blnEnabled
			//
			blnEnabled.Dock = System.Windows.Forms.DockStyle.Top;
			blnEnabled.FalseText = "||無効||";
			blnEnabled.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			blnEnabled.IsVertical = false;
			blnEnabled.Location = new System.Drawing.Point(20, 36);
			blnEnabled.Name = "blnEnabled";
			blnEnabled.ReversArrange = false;
			blnEnabled.Size = new System.Drawing.Size(284, 50);
			blnEnabled.Style = Ralvero.Common.UI.BoolBoxStyle.RadioButton;
			blnEnabled.TabIndex = 28;
			blnEnabled.TrueText = "||有効||";
			blnEnabled.Value = true;
			//
			// btnCancel
			//
			btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnCancel.BackgroundSize = 0;
			btnCancel.DisabledImage = null;
			btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			btnCancel.EnabledImage = null;
			btnCancel.FillColor = System.Drawing.Color.Transparent;
			btnCancel.FillColor2 = System.Drawing.Color.Transparent;
			btnCancel.Location = new System.Drawing.Point(202, 2);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(120, 36);
			btnCancel.Style = Ralvero.Common.UI.ButtonStyle.Normal;
			btnCancel.TabIndex = 0;
			btnCancel.Text = "||キャンセル||";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			//
			// btnOk
			//
			btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
			btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnOk.BackgroundSize = 0;
			btnOk.DisabledImage = null;
			btnOk.Dock = System.Windows.Forms.DockStyle.Right;
			btnOk.EnabledImage = null;
			btnOk.FillColor = System.Drawing.Color.Transparent;
			btnOk.FillColor2 = System.Drawing.Color.Transparent;
			btnOk.Location = new System.Drawing.Point(82, 2);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(120, 36);
			btnOk.Style = Ralvero.Common.UI.ButtonStyle.Normal;
			btnOk.TabIndex = 1;
			btnOk.Text = "||保存||";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += new System.EventHandler(btnOk_Click);
			//
			// EnabledForm
			//
			AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(324, 151);
			Name = "EnabledForm";
			Text = "||有効/無効切替||";
			pnlMenu.ResumeLayout(false);
			pnlMain.ResumeLayout(false);
			pnlMain.PerformLayout();
			ResumeLayout(false);
		}
	}
}
