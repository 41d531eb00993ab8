/*
 * Load copies Param into four text boxes, so Param must be set before the form is shown. On OK the
 * box texts are written back into Param and checked by IsValidExecParam, then
 * FtpSettingSeq.ExecFtpSetting runs with them. Any failure shows a message or returns quietly, and
 * the dialog stays open for another try.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// FTP設定画面: edits the account, password, site name and folder, and on OK runs the FTP
    /// setting program with them; it closes with OK only when that program succeeded.
    /// </summary>
    public class FtpSettingForm : KmDialogBase
    {
        private readonly TextBox tbxAccount = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbxPassword = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };
        private readonly TextBox tbxSiteName = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbxDirectory = new TextBox { Dock = DockStyle.Top };
        private readonly Button btnOk = new Button { Dock = DockStyle.Right, Text = "OK" };
        private readonly Button btnCancel = new Button { Dock = DockStyle.Right, Text = "Cancel", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// The form edits this same object. Values are written into it before they are checked, so
        /// a dialog cancelled after a failed OK still leaves the typed values in Param.
        /// </summary>
        public FtpSettingParam Param { get; set; }

        public FtpSettingForm()
        {
            Text = "FTP";
            Width = 400;
            Height = 260;
            CancelButton = btnCancel;
            // Top-docked controls stack in reverse add order, so Account ends up at the top and
            // Folder at the bottom.
            pnlMain.Controls.AddRange(new Control[]
            {
                tbxDirectory, new Label { Dock = DockStyle.Top, Text = "Folder" },
                tbxSiteName, new Label { Dock = DockStyle.Top, Text = "Site" },
                tbxPassword, new Label { Dock = DockStyle.Top, Text = "Password" },
                tbxAccount, new Label { Dock = DockStyle.Top, Text = "Account" },
            });
            pnlMenu.Controls.AddRange(new Control[] { btnOk, btnCancel });
            Load += (s, e) =>
            {
                tbxAccount.Text = Param.Account;
                tbxPassword.Text = Param.Password;
                tbxSiteName.Text = Param.FtpSiteName;
                tbxDirectory.Text = Param.FtpDirectory;
            };
            btnOk.Click += (s, e) =>
            {
                Param.Account = tbxAccount.Text.Trim();
                // Only the password is left untrimmed, so leading or trailing spaces stay part of
                // it.
                Param.Password = tbxPassword.Text;
                Param.FtpSiteName = tbxSiteName.Text.Trim();
                Param.FtpDirectory = tbxDirectory.Text.Trim();
                // On failure only the returned message is shown, and the dialog stays open.
                var (isValid, message) = Param.IsValidExecParam();
                if (!isValid) { MsgBox.Show(message); return; }
                try
                {
                    // A false result keeps the dialog open with no message from here; an exception
                    // shows its message and also keeps it open.
                    if (!FtpSettingSeq.ExecFtpSetting(Param)) { return; }
                }
                catch (Exception ex)
                {
                    MsgBox.Show(ex.Message);
                    return;
                }
                // btnOk has no DialogResult of its own, so OK is set only here, after a successful
                // run.
                DialogResult = DialogResult.OK;
                Close();
            };
        }
    }
}
