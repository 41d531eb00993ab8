using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;

namespace Ralvero.Common.Data
{
    public static partial class TypeMixIn
    {
        /// <summary>
        /// The name as written in code: "List&lt;Int32&gt;" rather than "List`1", and the outer
        /// type for compiler-made nested classes ("&lt;&gt;c").
        /// </summary>
        public static string ImplementationName(this Type type)
        {
            while (type.DeclaringType != null && type.Name.StartsWith("<"))
                type = type.DeclaringType;
            var name = Regex.Replace(type.Name, "`\\d+$", "");
            if (type.IsGenericType)
                name += "<" + string.Join(",", Array.ConvertAll(type.GetGenericArguments(), ImplementationName)) + ">";
            return name;
        }
    }

    public static partial class MethodBaseMixIn
    {
        /// <summary>
        /// The method name; for a lambda "&lt;Main&gt;b__0" it is the method it was written in.
        /// </summary>
        public static string ImplementationName(this MethodBase method)
        {
            var m = Regex.Match(method.Name, "^<([^>]+)>");
            return m.Success ? m.Groups[1].Value : method.Name;
        }
    }

    public static partial class DelegateMixIn
    {
        public static string GetName(this Delegate func) => func.Method.ImplementationName();

        public static string GetFullName(this Delegate func) =>
            func.Method.DeclaringType?.ImplementationName() + "." + func.Method.ImplementationName();
    }

    public static partial class ThreadMixIn
    {
        /// <summary>
        /// A thread can be named once; later names are ignored.
        /// </summary>
        public static void SetName(this Thread thread, string name)
        {
            if (thread.Name == null)
                thread.Name = name;
        }
    }

    public static partial class ExceptionMixIn
    {
        private const string LogDisableKey = "Ralvero.LogDisable";

        public static Exception GetInnerException(this Exception ex) => ex.InnerException;

        /// <summary>
        /// Marks an exception not to be logged; with inner also the inner exceptions' marks count.
        /// </summary>
        public static void SetLogDisable(this Exception ex, bool disable = true) => ex.Data[LogDisableKey] = disable;

        public static bool GetLogDisable(this Exception ex, bool inner)
        {
            for (var e = ex; e != null; e = inner ? e.InnerException : null)
            {
                if (e.Data.Contains(LogDisableKey) && (bool)e.Data[LogDisableKey])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Exception.InnerException has no setter; the field behind it is set.
        /// </summary>
        public static void SetInnerException(this Exception ex, Exception inner)
        {
            var field = typeof(Exception).GetField("_innerException", BindingFlags.Instance | BindingFlags.NonPublic)
                ?? typeof(Exception).GetField("inner_exception", BindingFlags.Instance | BindingFlags.NonPublic);
            field.SetValue(ex, inner);
        }
    }

    public static partial class ProcessMixIn
    {
        /// <summary>
        /// Kills the process and waits until it has ended; a process that already ended is fine.
        /// </summary>
        public static void DefinitelyKill(this System.Diagnostics.Process process)
        {
            try
            {
                if (process.HasExited)
                    return;
                process.Kill();
            }
            catch (InvalidOperationException)
            {
                return;
            }
            process.WaitForExit();
        }
    }

    public static partial class ULongMixIn
    {
        public static double ToDbl(this ulong value) => value;
    }
}
