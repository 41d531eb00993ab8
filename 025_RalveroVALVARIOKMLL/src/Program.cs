using System;
using System.Diagnostics.CodeAnalysis;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLL
{
    using Common = Ralvero.Common.Data.Err.Common;

    /// <summary>
    /// ロガー
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// ロガー
        /// </summary>
        public static ILogger Logger { get; set; }

        public static ResString ResStr { get; } = new ResString(Properties.Resources.ResourceManager);

        public static void AddLog(string msg, bool err = false)
            => Log.Add(msg, err);

        public static void AddLog(string category, string msg, bool err = false)
            => Log.Add(category, msg, err);

        public static void AddLog(MethodInfoLite method, string msg, bool err = false)
            => Log.Add(method, msg, err);

        public static void SetErr(Exception ex)
            => Common.SetErr(ex);

        [DoesNotReturn]
        public static void ThrowException(string msg)
            => Common.ThrowException(msg);
    }
}
