/*
 * Small bool helpers for text forms and for turning a false condition into an exception.
 */
using System;

namespace Ralvero.Common.Data {
    public static partial class BoolMixIn {
        public static bool IsNot(this bool value) => !value;
        public static bool IsFalse(this bool value) => !value;

        public static int To01(this bool value) => value ? 1 : 0;
        public static string To01Str(this bool value) => value ? "1" : "0";
        public static string ToOnOff(this bool value) => value ? "ON" : "OFF";
        /// <summary>
        /// Returns the circle and cross marks used in tables.
        /// </summary>
        public static string ToCircleOrCross(this bool value) => value ? "○" : "×";


        public static void IfFalseThenException(this bool value, string message) {
            // With an empty message, the exception is built without one.
            if (!value) throw message.IsNullOrEmpty() ? new ApplicationException() : new ApplicationException(message);
        }


        /// <summary>Throws <see cref="CanceledException"/> when value is false.</summary>
        public static void IfFalseThenCancel(this bool value) {
            if (!value) throw new CanceledException();
        }
    }

    /// <summary>The user or the code cancelled the operation.</summary>
    public class CanceledException : OperationCanceledException {
        /// <summary>
        /// Deriving from OperationCanceledException means handlers that catch that type also catch
        /// this one.
        /// </summary>
        public CanceledException() : base("") { }
        public CanceledException(string message) : base(message) { }
    }
}
