/*
 * Dialog for adding a new accident for one machine. Init shows the machine info and a blank
 * accident in the editor control. Cancel asks before discarding edits. OK confirms, sends the
 * accident to the service and refreshes its document condition before closing.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Ralvero.VALVARIO.McAccidentStatusPlugin.ViewerPlugin;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Forms
{
    public partial class McAccidentAddForm : KmDialogBase
    {
        public McAccidentAddForm()
        {
            InitializeComponent();

            // In the designer, return before the font, Gui and resource-string setup.
            if (Program.IsDesignMode)
            {
                return;
            }

            ControlMixIn.ChangeFont(this);
            Gui.Init(this);

            btnCancel.Text = ResStr(8);
            Text = ResStr(9);
        }

        public void Init(MachineInfo mcInfo, Bitmap mcImg)
        {
            ctrlMcInfo.Draw(mcInfo, mcImg);

            // The new accident defaults to the configured user's mail address, the default
            // currency symbol and the current time.
            var mcAccident = new McAccident()
            {
                McId = mcInfo.McId,
                MaintenanceStaffMailAddress = Program.Viewer.Config.UserMailAddress,
                CurrencySymbol = McAccident.DefaultCurrencySymbol,
                OccuredDate = DateTime.Now
            };

            mcAccident.Validate();
            ctrlMcAccident.Init(McAccidentCtrlMode.EditableWhenAdd, mcAccident, new System.Collections.Generic.List<McAccidentDocumentInfo>());

            Height = PrefHeight();
        }

        private int PrefHeight()
        {
            // Sums the three control heights and adds 58 pixels. With the designer sizes 100 + 175
            // + 40, this gives 373.
            return new Control[] { ctrlMcInfo, ctrlMcAccident, pnlMenu }.Sum(c => c.Height) + 8 + 50;
        }        
        

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With no changes the dialog closes at once. Otherwise it closes only if the user
            // answers yes, and a no keeps it open.
            if (ctrlMcAccident.CheckHasDiff().Not())
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            if (MsgBox.Show(ResStr(1), ResStr(2), MsgBoxButtons.YesNo).IsOk())
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

            ctrlMcAccident.Draw(true);
            ctrlMcAccident.CheckNonInputData();

            if (MsgBox.Show(ResStr(3), ResStr(4), MsgBoxButtons.YesNo).IsNotOk())
            {
                return;
            }

            // A false result from the wrapped service call shows an error and keeps the dialog
            // open with the entered data.
            if (Skin.Progress(ResStr(5), () => Skin.ExceptionResult(() =>
            {
                Program.Viewer.Service.AddMcAccident(ctrlMcAccident.Item);
            })).Not())
            {
                Program.ShowErrMsgBox(ResStr(6), MsgBoxButtons.OK);
                return;
            }

            // The refresh result is not checked, so once the accident is added the dialog closes
            // with OK.
            Skin.Progress(ResStr(7), () => { Skin.ExceptionResult(ctrlMcAccident.DocumentCondition.Refresh); });

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }


        /// <summary>
        /// Numbered strings under this form's name. Strings 8 and 9 replace the designer's cancel
        /// text and title.
        /// </summary>
        static string ResStr(int no) { return ViewerPlugin.ResStr.Get(nameof(McAccidentAddForm), no); }
    }
}
