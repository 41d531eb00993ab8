/*
 * Holds one recorded error or cancel, stamped with the local time it was made, and the EventArgs
 * that carries it to ErrSet handlers.
 */
using System;

namespace Ralvero.Common.Data
{
    public class ErrInfo
    {
        public ErrInfo(string category, string msg, Exception exception, bool isCancel)
        {
            // Null texts become "" so FullMsg can concatenate and search without null checks.
            Category = category ?? "";
            Msg = msg ?? "";
            Exception = exception;
            IsCancel = isCancel;
            Date = DateTime.Now;
        }

        public string Category { get; }
        public string Msg { get; }
        public Exception Exception { get; }
        public bool IsCancel { get; }
        public DateTime Date { get; }

        /// <summary>
        /// The message with its category tag, then the exception's message when it adds to it.
        /// </summary>
        public string FullMsg
        {
            get
            {
                var msg = Category.IsNullOrEmpty() ? Msg : "[" + Category + "]" + Msg;
                // Example: category "IO", message "open failed" and exception "Access denied" give
                // "[IO]open failed\r\nAccess denied"; when the message already contains the
                // exception's text, that text is not repeated.
                if (Exception != null && !msg.Contains(Exception.Message))
                    msg += (msg.IsNullOrEmpty() ? "" : "\r\n") + Exception.Message;
                return msg;
            }
        }
    }

    public class ErrSetEventArgs : EventArgs
    {
        public ErrSetEventArgs(ErrInfo info)
        {
            Info = info;
        }

        public ErrInfo Info { get; }
    }
}
