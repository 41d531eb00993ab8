/*
 * Records the application's last error in one shared ErrInfo and reports it. Every SetErr overload
 * builds an ErrInfo and funnels into the private SetErr, which swaps the stored value under
 * LockObj, then logs it and raises ErrSet. A CanceledException is recorded as a cancel rather than
 * an error. The Throw methods record before throwing, so a catch handler can read Last.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Ralvero.Common.UI;

namespace Ralvero.Common.Data.Err
{
    /// <summary>
    /// Keeps the last error of the application: SetErr records and logs it, ShowErrMsgBox shows
    /// it, and the Throw methods record it and raise it as an exception.
    /// </summary>
    public static partial class Common
    {
        private static readonly object LockObj = new object();
        private static ErrInfo mLast = new ErrInfo("", "", null, false);

        public static event EventHandler<ErrSetEventArgs> ErrSet;

        public static ErrInfo Last
        {
            get { lock (LockObj) return mLast; }
        }

        public static string FullMsg => Last.FullMsg;

        public static bool IsCancel() => Last.IsCancel;

        public static void SetErr(string msg) => SetErr(new ErrInfo("", msg, null, false));

        public static void SetErr(string category, string msg) => SetErr(new ErrInfo(category, msg, null, false));

        public static void SetErr(Exception ex) => SetErr(ex, "");

        public static void SetErr(Exception ex, string msg)
        {
            if (ex is CanceledException)
            {
                SetCancel();
                return;
            }
            // An empty msg falls back to the exception's message, and to "" when ex is also null.
            SetErr(new ErrInfo("", msg.IsNullOrEmpty() ? ex?.Message ?? "" : msg, ex, false));
        }

        public static void SetCancel() => SetErr(new ErrInfo("", "Cancel", null, true));

        private static void SetErr(ErrInfo info)
        {
            lock (LockObj)
            {
                mLast = info;
            }
            // Logging and the ErrSet handlers run after the lock is released, and handlers get a
            // null sender.
            Data.Log.Add(info);
            ErrSet?.Invoke(null, new ErrSetEventArgs(info));
        }

        [DoesNotReturn]
        public static void ThrowCancel()
        {
            SetCancel();
            throw new CanceledException();
        }

        /// <summary>
        /// Throws the stored error's full message without recording anything new.
        /// </summary>
        [DoesNotReturn]
        public static void ThrowException() => throw new Exception(FullMsg);

        [DoesNotReturn]
        public static void ThrowException(string msg)
        {
            SetErr(msg);
            throw new Exception(msg);
        }

        [DoesNotReturn]
        public static void ThrowException(string category, string msg)
        {
            SetErr(category, msg);
            throw new Exception(msg);
        }

        [DoesNotReturn]
        public static void ThrowException(Exception ex, string msg = "")
        {
            SetErr(ex, msg);
            // With no msg the same exception object is thrown again; otherwise it becomes the
            // inner exception of a new one carrying msg.
            if (msg.IsNullOrEmpty())
                throw ex;
            throw new Exception(msg, ex);
        }

        public static MsgBoxButtons ShowErrMsgBox(MsgBoxButtons buttons = MsgBoxButtons.OK) => ShowErrMsgBox(FullMsg, buttons);

        public static MsgBoxButtons ShowErrMsgBox(string msg, MsgBoxButtons buttons = MsgBoxButtons.OK)
        {
            return MsgBox.Show(msg, "Error", buttons, System.Windows.Forms.MessageBoxIcon.Error);
        }

        public static MsgBoxButtons ShowErrMsgBox(Exception ex, MsgBoxButtons buttons = MsgBoxButtons.OK)
        {
            // Recorded first, so Last and the log hold the error while the box is up.
            SetErr(ex);
            return ShowErrMsgBox(ex.Message, buttons);
        }
    }
}
