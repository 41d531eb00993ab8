using System;
using System.Threading;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.Common.Data.Err
{
    // Members the logger plug-in base (007) calls.
    public static partial class Common
    {
        public static void SetErr(string category, Exception ex) => SetErr(category, ex?.Message ?? "", ex);

        public static void SetErr(string category, string msg, Exception ex)
        {
            if (ex is CanceledException)
            {
                SetCancel();
                return;
            }
            SetErr(new ErrInfo(category, msg, ex, false));
        }

        /// <summary>Forgets the last error.</summary>
        public static void ResetErr()
        {
            lock (LockObj) mLast = new ErrInfo("", "", null, false);
        }

        public static void ShowErrMsgBoxAsync() => ShowAsync(() => ShowErrMsgBox());

        public static void ShowErrMsgBoxAsync(Exception ex)
        {
            SetErr(ex);
            ShowAsync(() => ShowErrMsgBox(ex.Message));
        }

        public static void ShowErrMsgBoxAsync(string msg) => ShowAsync(() => ShowErrMsgBox(msg));

        /// <summary>Tells that the work was cancelled (no error icon).</summary>
        public static void ShowCancelMsgBox(string msg) => MsgBox.Show(msg, "", MsgBoxButtons.OK, MessageBoxIcon.Information);

        /// <summary>Shows the box on a thread of its own, so the caller goes on.</summary>
        private static void ShowAsync(Action show)
        {
            var th = new Thread(() => show()) { IsBackground = true };
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
        }
    }
}
