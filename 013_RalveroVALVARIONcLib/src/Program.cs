/*
 * Static helper through which the NC library writes to the shared log and raises errors. Each call
 * is forwarded to Log or to Err.Common without adding anything of its own. The detail-log
 * overloads write only while DetailLog is true, and always as non-error entries.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.NcLib
{
    using Common = Ralvero.Common.Data.Err.Common;

    /// <summary>
    /// NCライブラリ用プログラム
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 詳細ログを出力するか (the host sets it from its config)
        /// </summary>
        public static bool DetailLog { get; set; }

        public static void AddLog(string msg, bool err = false)
            => Log.Add(msg, err);

        public static void AddLog(string category, string msg, bool err = false)
            => Log.Add(category, msg, err);

        public static void AddLog(MethodInfoLite method, string msg, bool err = false)
            => Log.Add(method, msg, err);

        public static void AddDetailLog(MethodBase method, string msg)
        {
            // While DetailLog is false the message is dropped, but the caller has still built the
            // string.
            if (DetailLog) Log.Add(method, msg, false);
        }

        public static void AddDetailLog(MethodInfoLite method, string msg)
        {
            if (DetailLog) Log.Add(method, msg, false);
        }

        public static void SetErr(Exception ex)
            => Common.SetErr(ex);

        /// <summary>
        /// DoesNotReturn lets nullable flow analysis at call sites treat the code after this call
        /// as unreachable.
        /// </summary>
        [DoesNotReturn]
        public static void ThrowException(string msg)
            => Common.ThrowException(msg);
    }
}
