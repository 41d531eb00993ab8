/*
 * Shows a form that collects the mail address twice, a message to the administrator and a token,
 * and copies them into the shared PcAuthenticationSeq before either action runs. Seq must be set
 * before the form loads, because Load copies its mail address into both mail boxes. Request raises
 * TokenRequest only when Skin.ExceptionResult reports success for Seq.RequestPcToken. OK closes
 * with DialogResult.OK only when it reports success for Seq.AuthenticatePc. Any other outcome
 * shows the error box and leaves the form open.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// PC認証画面: asks the administrator for a token (mail address, confirmation, message) and
    /// authenticates this PC with the token received.
    /// </summary>
    public class PcAuthenticationForm : KmDialogBase
    {
        private readonly TextBox tbxMail = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbxMailConfirm = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbxMsgToAdmin = new TextBox { Dock = DockStyle.Top, Multiline = true, Height = 60 };
        private readonly Button btnRequest = new Button { Dock = DockStyle.Top, Text = "Request" };
        private readonly TextBox tbxToken = new TextBox { Dock = DockStyle.Top };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "OK" };
        private readonly Button btnCancel = new Button { Dock = DockStyle.Bottom, Text = "Cancel", DialogResult = DialogResult.Cancel };

        public PcAuthenticationSeq Seq { get; set; }

        /// <summary>トークン発行を依頼した</summary>
        public event EventHandler TokenRequest;

        public PcAuthenticationForm()
        {
            Text = "PC Authentication";
            Width = 400;
            Height = 320;
            CancelButton = btnCancel;
            // The controls are listed in reverse of their on-screen order, because docking works
            // from the end of the collection. tbxMail ends up topmost and btnCancel bottommost,
            // with btnOk just above it.
            Controls.AddRange(new Control[] { tbxToken, btnRequest, tbxMsgToAdmin, tbxMailConfirm, tbxMail, btnOk, btnCancel });
            Load += (s, e) => tbxMail.Text = tbxMailConfirm.Text = Seq.UserMailAdress;
            btnRequest.Click += (s, e) =>
            {
                // Copying first makes RequestPcToken read what is on screen now, not what Load put
                // in Seq.
                CtlToSeq();
                if (Skin.ExceptionResult(Seq.RequestPcToken)) TokenRequest?.Invoke(this, EventArgs.Empty);
                else App.ShowErrMsgBox();
            };
            btnOk.Click += (s, e) =>
            {
                CtlToSeq();
                if (!Skin.ExceptionResult(Seq.AuthenticatePc)) { App.ShowErrMsgBox(); return; }
                DialogResult = DialogResult.OK;
                Close();
            };
        }

        /// <summary>
        /// The mail addresses and the token are trimmed, but the message is not, so the
        /// administrator sees its line breaks and spacing as typed.
        /// </summary>
        private void CtlToSeq()
        {
            Seq.UserMailAdress = tbxMail.Text.Trim();
            Seq.UserMailAdressConfirm = tbxMailConfirm.Text.Trim();
            Seq.MsgToAdmin = tbxMsgToAdmin.Text;
            Seq.PcToken = tbxToken.Text.Trim();
        }
    }
}
