/*
 * Shows a read-only dialog with one machine's info and one accident with its documents. Init
 * validates the accident, fills both controls with the accident control fixed to
 * ReadOnlyWhenCompleted, and sets the height from the screen under the cursor. Closing returns OK
 * only if the control reports edited documents.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Documents;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Forms
{
    public partial class McAccidentViewForm : KmDialogBase
    {
        public McAccidentViewForm()
        {
            InitializeComponent();

            // In the designer only InitializeComponent runs.
            if (Program.IsDesignMode)
                return;

            ControlMixIn.ChangeFont(this);
            Gui.Init(this);

            // Captions come from resource numbers 1 and 2 and replace the designer placeholders.
            this.btnClose.Text = ResStr(1);
            this.Text = ResStr(2);
        }

        private void McAccidentViewForm_Shown(object sender, EventArgs e)
        {
            // Ctrlはサイズ変更後に再描画する
            this.ctrlMcAccident.Draw(doCtrlToConfig: false);
        }

        public void Init(MachineInfo info, Bitmap mcImg, McAccident accident, List<McAccidentDocumentInfo> documents)
        {
            accident.Validate();
            this.ctrlMcInfo.Draw(info, mcImg);
            this.ctrlMcAccident.Init(McAccidentCtrlMode.ReadOnlyWhenCompleted, accident, documents);

            // No preferred height is measured here: a 1000-pixel working area always gives a
            // height of 950.
            this.Height = (int)(Screen.FromPoint(Cursor.Position).WorkingArea.Height * 0.95);
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel is returned when no documents were edited.
            this.DialogResult = ctrlMcAccident.EditedDocuments ? DialogResult.OK : DialogResult.Cancel;
        }

        private static string ResStr(int no) => ViewerPlugin.ResStr.Get("McAccidentViewForm", no);

        private void McAccidentViewForm_Load(object sender, EventArgs e)
        {

        }
}
}
