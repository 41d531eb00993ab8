using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Ralvero.Common.Data {
    public partial class MethodInfoLite {
        /// <summary>"Type.Method"</summary>
        public string TypeAndMethodName => ToString();
    }

    public static partial class MethodInfoLiteMixIn {
        /// <summary>The calling method of obj.</summary>
        public static MethodInfoLite Method<T>(this T obj, [CallerMemberName] string name = "") => new MethodInfoLite(obj.GetType().ImplementationName(), name);

        /// <summary>Runs act, logged as method with msg (see <see cref="Skin.Log(MethodInfoLite, string, Action)"/>).</summary>
        public static void Log(this MethodInfoLite method, string msg, Action act) => Skin.Log(method, msg, act);
        public static TResult Log<TResult>(this MethodInfoLite method, string msg, Func<TResult> func) => Skin.Log(method, msg, func);
    }

    public static partial class StringMixIn {
        /// <summary>Runs act with the progress window showing msg.</summary>
        public static void Progress(this string msg, Action act) => Skin.Progress(msg, act);
        public static TResult Progress<TResult>(this string msg, Func<TResult> func) => Skin.Progress(msg, func);
        public static void CancelableProgress(this string msg, SkinCancelableProgressAction act) => Skin.CancelableProgress(msg, act);
        public static TResult CancelableProgress<TResult>(this string msg, SkinCancelableProgressFunc<TResult> func) => Skin.CancelableProgress(msg, func);

        /// <summary>Runs act, logged under category (this text) with msg.</summary>
        public static void Log(this string category, string msg, Action act) => Skin.Log(category, msg, act);
        public static TResult Log<TResult>(this string category, string msg, Func<TResult> func) => Skin.Log(category, msg, func);
    }

    public static partial class ICancellationPendingMixIn {
        /// <summary>
        /// func run on another thread; when cancel becomes pending first, <see cref="CanceledException"/>
        /// is thrown at once and func is left to end on its own.
        /// </summary>
        public static TResult ForcedCancelableInvoke<TResult>(this ICancellationPending cancel, Func<TResult> func) {
            var task = Task.Run(func);
            while (!((IAsyncResult)task).AsyncWaitHandle.WaitOne(10)) {
                if (cancel != null && cancel.CancellationPending) throw new CanceledException();
            }
            return task.GetAwaiter().GetResult();
        }
    }
}
