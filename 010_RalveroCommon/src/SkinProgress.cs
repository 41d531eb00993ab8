/*
 * Carries progress messages, values and bar style to a progress display. Its constructors are
 * internal, so instances come only from this assembly. The cancelable variant asks a supplied
 * delegate on every read.
 */
using System;
using System.ComponentModel;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common {
    public class SkinProgressArgs {
        public string Message { get; set; }
        public double Value { get; set; }
        public ProgressFormBarStyle BarStyle { get; set; } = ProgressFormBarStyle.Marquee;
        internal SkinProgressArgs() { }
    }

    public class SkinCancelableProgressArgs : SkinProgressArgs, ICancellationPending {
        private Func<bool> GetCancellationPendingFunc { get; }

        /// <summary>
        /// The delegate is called on each property read, so the result reflects the current
        /// cancellation state.
        /// </summary>
        internal SkinCancelableProgressArgs(Func<bool> getCancellationPendingFunc) {
            GetCancellationPendingFunc = getCancellationPendingFunc;
        }

        /// <summary>
        /// Hidden from the editor; it returns the same value as CancellationPending.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] public bool cancellationPending => GetCancellationPendingFunc();
        public bool CancellationPending => GetCancellationPendingFunc();
    }
}
