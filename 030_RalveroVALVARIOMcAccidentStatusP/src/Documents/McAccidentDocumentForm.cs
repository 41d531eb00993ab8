/*
 * Displays one accident maintenance document, read-only, from a sequence object. Both constructors
 * run InitInner, which builds the designer controls and, outside design mode, sets up fonts, tab
 * order and height. The sequence constructor then shows the machine info and accident control only
 * when the sequence asks for them, and the control is drawn later in the Shown handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Documents
{
	public partial class McAccidentDocumentForm : McMaintenanceDocumentFormBase
	{
		#region Public Constructors

		public McAccidentDocumentForm()
		{
			InitInner();
		}

		public McAccidentDocumentForm(McAccidentDocumentSeq seq) : base(seq)
		{
			InitInner();
			Text = seq.GetFormName();
			// 気種情報の表示設定をそのままコントロールに反映
			ctrlMcMaintenanceInfo.Visible = seq.IsDisplayedFullInfo;
			if (seq.IsDisplayedFullInfo)
			{
				ctrlMcMaintenanceInfo.Draw(seq.McInfo, seq.McImg);
			}

			// 各種settingの表示設定
			pnlItem.Visible = ctrlMcAccident.Visible = seq.IsDisplayedMainInfo && seq.Accident != null;

			// Validate runs whenever an accident exists, even when the main info stays hidden.
			if (seq.Accident != null) seq.Accident.Validate();

			if (seq.IsDisplayedMainInfo && seq.Accident != null)
			{
				ctrlMcAccident.Init(McAccidentCtrlMode.ReadOnlyShort, seq.Accident, new List<McAccidentDocumentInfo>());
			}
		}

		#endregion

		#region Private Methods

		private void InitInner()
		{
			InitializeComponent();

			if (Program.IsDesignMode) return;
			Gui.Init(this);
			this.ChangeFont();
			this.RefreshTabIndex();

			// 高さ設定
			Height = (int)(Screen.FromPoint(Cursor.Position).WorkingArea.Height * 0.95);
			// Reads pnlMain after the window height is set above; e.g. main 800 and info 200 give
			// 420.
			pnlItem.Height = (int)((pnlMain.Height - ctrlMcMaintenanceInfo.Height) * 0.7);
		}

		private void McAccidentDocumentForm_Shown(object sender, EventArgs e)
		{
			ctrlMcAccident.Draw(false);
		}

		#endregion
	}
}
