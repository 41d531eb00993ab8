/*
 * Small fixed dialog with a number box and an OK button. It opens showing the current vertical
 * scroll bar width; on OK it passes the chosen value to AdminFuncSeq.SetScrollWidth and closes
 * with DialogResult.OK.
 */
using Ralvero.VALVARIO.KMLib;
using System;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Configs
{
    /// <summary>
    /// Asks for the width of the Windows scroll bars and has the administrator functions set it.
    /// </summary>
    public class ScrollWidthEditForm : Form
    {
        private readonly NumericUpDown numWidth = new NumericUpDown { Dock = DockStyle.Top, Minimum = 1, Maximum = 100 };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "OK" };

        public ScrollWidthEditForm()
        {
            Controls.Add(numWidth);
            Controls.Add(btnOk);
            ClientSize = new System.Drawing.Size(240, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOk;
            // Clamps the system width to 1 to 100, because setting a NumericUpDown value outside
            // its range throws; a width of 120 shows as 100.
            numWidth.Value = Math.Max(numWidth.Minimum, Math.Min(numWidth.Maximum, SystemInformation.VerticalScrollBarWidth));
            btnOk.Click += btnOk_Click;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            AdminFuncSeq.SetScrollWidth((int)numWidth.Value);
            DialogResult = DialogResult.OK;
        }
    }
}
