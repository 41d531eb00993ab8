using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.NcLib;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Logger;
using GalleVio;

namespace Ralvero.VALVARIO.LoggerPluginBase
{
    using Common = Ralvero.Common.Data.Err.Common;

    /// <summary>
    /// ロガープラグインベース用プログラム
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// ロガー
        /// </summary>
        public static ILogger Logger { get; set; }

        /// <summary>
        /// 通常ログを追加します
        /// </summary>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="err">エラーメッセージフラグ</param>
        public static void AddLog(string msg, bool err = false)
            => Log.Add(msg, err);

        /// <summary>
        /// 通常ログを追加します
        /// </summary>
        /// <param name="category">カテゴリー</param>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="err">エラーメッセージフラグ</param>
        public static void AddLog(string category, string msg, bool err = false)
            => Log.Add(category, msg, err);

        /// <summary>
        /// 通常ログを追加します
        /// </summary>
        /// <param name="method">メソッド</param>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="err">エラーメッセージフラグ</param>
        public static void AddLog(MethodBase method, string msg, bool err = false)
            => Log.Add(method, msg, err);

        /// <summary>
        /// 開発者用ログを追加します
        /// </summary>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="err">エラーメッセージフラグ</param>
        public static void AddDeveloperLog(string msg, bool err = false)
            => App.AddDeveloperLog(msg, err);

        /// <summary>
        /// 開発者用ログを追加します
        /// </summary>
        /// <param name="category">カテゴリー</param>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="err">エラーメッセージフラグ</param>
        public static void AddDeveloperLog(string category, string msg, bool err = false)
            => App.AddDeveloperLog(category, msg, err);

        /// <summary>
        /// 開発者用ログを追加します
        /// </summary>
        /// <param name="method">メソッド</param>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="err">エラーメッセージフラグ</param>
        public static void AddDeveloperLog(MethodBase method, string msg, bool err = false)
            => App.AddDeveloperLog(method, msg, err);

        /// <summary>
        /// 詳細ログを追加します
        /// </summary>
        /// <param name="msg">出力メッセージ</param>
        public static void AddDetailLog(string msg)
        {
            // Logger is read without a null check, so calling this while Logger is unset (the
            // design-mode case, see IsDesignMode) throws NullReferenceException. Only MajorType
            // below guards against a null Logger. When Config.DetailLog is false the message is
            // dropped and nothing is written.
            if (!Logger.Config.DetailLog)
                return;

            // Detail logs are sent to the normal log with err fixed to false, so a detail message
            // never counts as an error. Only the DetailLog switch separates them from AddLog
            // output.
            Log.Add(msg, false);
        }

        /// <summary>
        /// 詳細ログを追加します
        /// </summary>
        /// <param name="category">カテゴリー</param>
        /// <param name="msg">出力メッセージ</param>
        public static void AddDetailLog(string category, string msg)
        {
            // Same rule as the message-only overload: Logger must be set, and the entry is dropped
            // when DetailLog is off.
            if (!Logger.Config.DetailLog)
                return;

            // Written under the given category with err fixed to false.
            Log.Add(category, msg, false);
        }

        /// <summary>
        /// 詳細ログを追加します　
        /// </summary>
        /// <param name="method">メソッド</param>
        /// <param name="msg">出力メッセージ</param>
        public static void AddDetailLog(MethodBase method, string msg)
        {
            // Same rule as the other detail-log overloads: Logger must be set, and the entry is
            // dropped when DetailLog is off.
            if (!Logger.Config.DetailLog)
                return;

            // Written with the calling method as context and err fixed to false.
            Log.Add(method, msg, false);
        }

        /// <summary>
        /// 前回の最終エラーメッセージを返します
        /// </summary>
        public static string LastErrMsg => Common.FullMsg;

        /// <summary>
        /// メッセージダイアログを表示します
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        /// <param name="buttons">ボタン表示フラグ</param>
        /// <returns>選択されたボタンフラグ</returns>
        public static MsgBoxButtons ShowErrMsgBox(string msg, MsgBoxButtons buttons = MsgBoxButtons.OK)
            => App.ShowErrMsgBox(msg, buttons);

        /// <summary>
        /// メッセージダイアログを表示します
        /// </summary>
        /// <param name="buttons">ボタン表示フラグ</param>
        /// <returns>選択されたボタンフラグ</returns>
        public static MsgBoxButtons ShowErrMsgBox(MsgBoxButtons buttons = MsgBoxButtons.OK)
            => App.ShowErrMsgBox(buttons);

        /// <summary>
        /// メッセージダイアログを表示します
        /// </summary>
        /// <param name="ex">エラー情報</param>
        /// <param name="buttons">ボタン表示フラグ</param>
        /// <returns>選択されたボタンフラグ</returns>
        public static MsgBoxButtons ShowErrMsgBox(Exception ex, MsgBoxButtons buttons = MsgBoxButtons.OK)
            => App.ShowErrMsgBox(ex, buttons);

        /// <summary>
        /// メッセージダイアログを表示します(非同期処理)
        /// </summary>
        public static void ShowErrMsgBoxAsync()
            => Common.ShowErrMsgBoxAsync();

        /// <summary>
        /// メッセージダイアログを表示します(非同期処理)
        /// </summary>
        /// <param name="ex">エラー情報</param>
        public static void ShowErrMsgBoxAsync(Exception ex)
            => Common.ShowErrMsgBoxAsync(ex);

        /// <summary>
        /// メッセージダイアログを表示します(非同期処理)
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        public static void ShowErrMsgBoxAsync(string msg)
            => Common.ShowErrMsgBoxAsync(msg);

        /// <summary>
        /// キャンセル用メッセージダイアログを表示します
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        public static void ShowCancelMsgBox(string msg)
            => Common.ShowCancelMsgBox(msg);

        /// <summary>
        /// エラーメッセージを設定します(エラー扱い)
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        public static void SetErr(string msg)
            => Common.SetErr(msg);

        /// <summary>
        /// エラーメッセージを設定します(エラー扱い)
        /// </summary>
        /// <param name="ex">エラー情報</param>
        public static void SetErr(Exception ex)
            => Common.SetErr(ex);

        /// <summary>
        /// エラーメッセージを設定します(エラー扱い)
        /// </summary>
        /// <param name="category">カテゴリー</param>
        /// <param name="ex">エラー情報</param>
        public static void SetErr(string category, Exception ex)
            => Common.SetErr(category, ex);

        /// <summary>
        /// エラーメッセージを設定します(エラー扱い)
        /// </summary>
        /// <param name="category">カテゴリー</param>
        /// <param name="msg">エラーメッセージ</param>
        public static void SetErr(string category, string msg)
            => Common.SetErr(category, msg);

        /// <summary>
        /// エラーメッセージを設定します(エラー扱い)
        /// </summary>
        /// <param name="category">カテゴリー</param>
        /// <param name="msg">エラーメッセージ</param>
        /// <param name="ex">エラー情報</param>
        public static void SetErr(string category, string msg, Exception ex)
            => Common.SetErr(category, msg, ex);

        /// <summary>
        /// キャンセル扱いの情報を設定します
        /// </summary>
        public static void SetCancel()
            => Common.SetCancel();

        /// <summary>
        /// キャンセル例外を送出します
        /// </summary>
        [DoesNotReturn]
        public static void ThrowCancel()
            => Common.ThrowCancel();

        /// <summary>
        /// エラー情報をクリアします
        /// </summary>
        public static void ResetErr()
            => Common.ResetErr();

        /// <summary>
        /// 例外を送出します
        /// </summary>
        [DoesNotReturn]
        public static void ThrowException()
            => Common.ThrowException();

        /// <summary>
        /// 例外を送出します
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        [DoesNotReturn]
        public static void ThrowException(string msg)
            => Common.ThrowException(msg);

        /// <summary>
        /// 例外を送出します
        /// </summary>
        /// <param name="ex">エラー情報</param>
        /// <param name="msg">エラーメッセージ</param>
        [DoesNotReturn]
        public static void ThrowException(Exception ex, string msg = "")
            => Common.ThrowException(ex, msg);

        /// <summary>
        /// 例外を送出します
        /// </summary>
        /// <param name="category">カテゴリー</param>
        /// <param name="msg">エラーメッセージ</param>
        [DoesNotReturn]
        public static void ThrowException(string category, string msg)
            => Common.ThrowException(category, msg);

        /// <summary>
        /// プログラム名
        /// </summary>
        public static string Name => System.Windows.Forms.Application.ProductName;

        /// <summary>
        /// デザインモードかどうかを取得します
        /// </summary>
        public static bool IsDesignMode => Logger == null;

        /// <summary>
        /// マシン大分類
        /// </summary>
        public static MachineMajorType MajorType => Logger?.Config?.McInfo?.MajorType ?? default;
    }
}
