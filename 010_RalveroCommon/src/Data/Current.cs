/*
 * Reports the calling method, its type, and the current thread and process, by reading the stack
 * frame one level above each getter.
 */
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// The caller's method, type, thread and process, as a shorthand for logging.
    /// </summary>
    public static class Current
    {
        public static MethodBase Method
        {
            // NoInlining keeps the getter in its own frame, so StackFrame(1) is its caller; if the
            // getter were inlined, the frame would point one level higher.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new StackFrame(1).GetMethod(); }
        }

        public static string MethodName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new StackFrame(1).GetMethod()?.Name ?? ""; }
        }

        public static string TypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new StackFrame(1).GetMethod()?.DeclaringType?.Name ?? ""; }
        }

        public static string TypeAndMethodName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var method = new StackFrame(1).GetMethod();
                // When no method is found this gives "." rather than an empty string, because the
                // null parts concatenate as empty.
                return method?.DeclaringType?.Name + "." + method?.Name;
            }
        }

        public static System.Threading.Thread Thread => System.Threading.Thread.CurrentThread;

        public static Process Process => Process.GetCurrentProcess();
    }
}
