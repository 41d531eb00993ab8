using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.ViewerPluginBase
{
    using Common = Ralvero.Common.Data.Err.Common;

    /// <summary>
    /// ビューアプラグインベース用プログラム
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// ビューア (set by the viewer's start before it loads the plug-ins)
        /// </summary>
        public static IViewer Viewer { get; set; }

        /// <summary>通常ログを追加します</summary>
        public static void AddLog(string msg, bool err = false)
            => Log.Add(msg, err);

        /// <summary>通常ログを追加します</summary>
        public static void AddLog(MethodBase method, string msg, bool err = false)
            => Log.Add(method, msg, err);

        /// <summary>エラーメッセージを設定します(エラー扱い)</summary>
        public static void SetErr(string msg)
            => Common.SetErr(msg);

        /// <summary>エラーメッセージを設定します(エラー扱い)</summary>
        public static void SetErr(Exception ex)
            => Common.SetErr(ex);

        /// <summary>キャンセル例外を送出します</summary>
        [DoesNotReturn]
        public static void ThrowCancel()
            => Common.ThrowCancel();

        /// <summary>例外を送出します</summary>
        [DoesNotReturn]
        public static void ThrowException(string msg)
            => Common.ThrowException(msg);

        /// <summary>例外を送出します</summary>
        [DoesNotReturn]
        public static void ThrowException(Exception ex, string msg = "")
            => Common.ThrowException(ex, msg);

        /// <summary>プログラム名</summary>
        public static string Name => System.Windows.Forms.Application.ProductName;

        /// <summary>デザインモードかどうかを取得します</summary>
        public static bool IsDesignMode => Viewer == null;
    }
}
