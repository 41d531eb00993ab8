using System.Diagnostics;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// サーバ接続エラー画面: while the service is not connected, errors are shown with a link to the
    /// server status page instead of the plain message box.
    /// </summary>
    public class ServerInitErrorForm : KmDialogBase
    {
        private ServerInitErrorForm(string msg, string url)
        {
            Width = 480;
            Height = 220;
            var lblMsg = new Label { Dock = DockStyle.Fill, Text = msg };
            var lnkStatus = new LinkLabel { Dock = DockStyle.Bottom, Text = url };
            var btnOk = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };
            lnkStatus.LinkClicked += (s, e) => Skin.ExceptionIgnore(() => Process.Start(url));
            AcceptButton = btnOk;
            Controls.AddRange(new Control[] { lblMsg, lnkStatus, btnOk });
        }

        /// <summary>状態ページがあり、サービスがつながっていない</summary>
        public static bool CanShow(WebService service, string serverStatusUrl)
            => !serverStatusUrl.IsNullOrWhiteSpace() && (service == null || !service.IsConnected);

        public static void ShowDialog(string msg, string serverStatusUrl)
        {
            using (var form = new ServerInitErrorForm(msg, serverStatusUrl)) form.ShowDialog();
        }
    }
}
