/*
 * Collects command-line switches for a separate helper executable and then starts that executable
 * once with all of them. Each Add method appends one switch of the form /Key or /Key=value to
 * ArgsList, so several calls can be made on one instance before Exec. Exec joins the switches with
 * spaces, starts the exe found under the application folder, and hands a wait-for-exit action to
 * Skin.Log. The static helpers build a one-off instance for a single switch and run it straight
 * away.
 */
using Ralvero.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 管理者モードで実行する編集処理を一括して行います。
    /// </summary>
    public class AdminFuncSeq
    {
        #region private メンバ変数

        /// <summary>
        /// 管理者モードで実行する exe 名
        /// </summary>
        private const string AdminFuncExe = @"AdminFuncs\LoggerAdminFuncs.exe";

        //----------------------------------------
        // ここから exe に渡す引数名
        //----------------------------------------

        private const string SmbEnabledKey = "SmbEnable";
        /// <summary>
        /// Each key becomes a switch name after a leading slash, so changing a spelling changes
        /// what the helper receives.
        /// </summary>
        private const string ChangeIpKey = "ChangeIp";
        private const string TelnetClientKey = "TelnetClientOn";
        private const string WindowsUpdateKey = "WindowsUpdateExec";
        private const string WindowsUpdateIotKey = "WindowsUpdateIotExec";
        private const string DeleteEasKey = "DeleteEas";
        private const string SetNetworkDiscoveryEnabledKey = "SetNetworkDiscoveryEnabled";
        private const string ShareFolderKey = "ShareFolder";
        private const string SetUwfKey = "SetUwf";
        private const string SetScrollWidthKey = "SetScrollWidth";

        /// <summary>
        /// 管理者モードで実行する exe に渡す引数リスト
        /// </summary>
        protected List<string> ArgsList { get; } = new List<string>();
        #endregion
        #region private メソッド
        #endregion private メソッド

        #region public メソッド

        /// <summary>
        /// IP アドレスを設定します。
        /// </summary>
        /// <param name="kvList">ネットワーク名, IP アドレスのリスト</param>
        public void AddIpSet(KeyValueList<string, string> kvList)
        {
            // Each pair becomes "name,address", and the pairs are then joined with commas, so for
            // (N1, A1) and (N2, A2) the switch is /ChangeIp="N1,A1,N2,A2", with names and
            // addresses alternating in kvList order.
            IEnumerable<string> strs = kvList.Select(kv => kv.Key + "," + kv.Value);
            ArgsList.Add(string.Format("/{0}=\"{1}\"", ChangeIpKey, strs.JoinStr(",")));
        }

        /// <summary>
        /// SMBを有効化します。
        /// </summary>
        public void AddSmbEnabled()
        {
            ArgsList.Add(string.Format("/{0}", SmbEnabledKey));
        }
        /// <summary>
        /// Telnetクライアントを有効化します。
        /// </summary>
        public void AddTelnetClient()
        {
            ArgsList.Add(string.Format("/{0}", TelnetClientKey));
        }

        /// <summary>
        /// Windows Updateを実行します。
        /// </summary>
        public void AddWindowsUpdateTablet()
        {
            ArgsList.Add(string.Format("/{0}", WindowsUpdateKey));
        }

        /// <summary>
        /// Windows Updateを実行します。
        /// </summary>
        public void AddWindowsUpdateIot()
        {
            ArgsList.Add(string.Format("/{0}", WindowsUpdateIotKey));
        }

        /// <summary>
        /// Easフォルダを削除します。
        /// </summary>
        public void AddDeleteEas()
        {
            ArgsList.Add(string.Format("/{0}", DeleteEasKey));
        }

        /// <summary>
        /// ネットワーク探索をオンにします。
        /// </summary>
        public void AddSetNetworkDiscoveryEnabled()
        {
            ArgsList.Add(string.Format("/{0}", SetNetworkDiscoveryEnabledKey));
        }

        /// <summary>
        /// フォルダを共有します。
        /// </summary>
        public void AddShareFolder(string shareName, DirectoryInfo dir)
        {
            // The share name and the directory go into one quoted value, separated by a comma,
            // with dir formatted through DirectoryInfo.ToString.
            ArgsList.Add(string.Format("/{0}=\"{1},{2}\"", ShareFolderKey, shareName, dir));
        }

        /// <summary>
        /// UWFサービスを設定します。
        /// </summary>
        /// <param name="execBatchPath"></param>
        public void AddSetUwf(string execBatchPath)
        {
            // Unlike the other switches that carry a value, this one leaves the quoting of the
            // batch path to AddWQuote rather than to the format string.
            ArgsList.Add(string.Format("/{0}=", SetUwfKey) + execBatchPath.AddWQuote());
        }

        /// <summary>
        /// 編集された管理者モードの処理を一括実行します。
        /// </summary>
        /// <returns>
        /// 正常に動作した場合は True を返します。
        /// </returns>
        public bool Exec()
        {
            try
            {
                // The helper is resolved relative to App.ExePath, so it must be present in the
                // AdminFuncs subfolder beside the application.
                string exe = App.ExePath + @"\" + AdminFuncExe;

                Process p = new Process();
                p.StartInfo.FileName = exe;
                // Switches are separated by single spaces, so values containing spaces depend on
                // the quotes added by the Add methods.
                p.StartInfo.Arguments = ArgsList.JoinStr(" ");
                p.StartInfo.CreateNoWindow = false;
                p.Start();
                // The arguments are logged, and waiting for the helper to exit is passed to
                // Skin.Log as an action, so any blocking happens inside that call.
                Skin.Log(this.Method("Exec"), p.StartInfo.Arguments, new Action(() => p.WaitForExit()));
                return true;
            }
            catch (Win32Exception e)
            {
                // Process.Start throws Win32Exception when the exe cannot be started, and this
                // path shows a message, records the error and returns false.
                MsgBox.Show(ResStr(2), ResStr(3));
                App.SetErr(e);
                return false;
            }
            catch (Exception exp)
            {
                App.SetErr(exp);
                return true;
            }
        }
        #endregion public メソッド

        #region public static メソッド
        /// <summary>
        /// Easフォルダを削除します。
        /// </summary>
        public static void ExecDeleteEasKey()
        {
            // The result of Exec is not checked here, so a failed start shows up only through
            // Exec's own message and error record.
            AdminFuncSeq seq = new AdminFuncSeq();
            seq.AddDeleteEas();
            seq.Exec();
        }

        /// <summary>
        /// スクロールバー幅を変更します。（初回のみ）
        /// </summary>
        /// <param name="width"></param>
        public static void SetScrollWidth(int width)
        {
            // The collection initializer calls ArgsList.Add on the getter-only list, and width is
            // written unquoted, so a width of 20 gives /SetScrollWidth=20.
            new AdminFuncSeq { ArgsList = { string.Format("/{0}={1}", SetScrollWidthKey, width) } }.Exec().IfFalseThenCancel();
        }
        #endregion
        #region private static メソッド
        /// <summary>
        /// Looks up numbered text in the AdminFuncSeq section of the application resources.
        /// </summary>
        private static string ResStr(int no) => App.ResStr.Get("AdminFuncSeq", no);
        #endregion
    }
}
