/*
 * Shows the FTP settings dialog and runs the FTP setup program elevated, with the settings as
 * arguments. Show stores the log directory in a static property that ExecFtpSetting later passes
 * on, so Show must run first or that argument is null. ExecFtpSetting returns whether the program
 * exited with code 0, and it turns every failure into an exception that carries a resource
 * message.
 */
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.Common;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using WinForm = System.Windows.Forms;
using static Ralvero.Common.UI.DialogResultMixIn;
using static Ralvero.Common.UI.FormMixIn;
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// FTP設定処理を行う
    /// </summary>
    public static class FtpSettingSeq
    {
        /// <summary>
        /// FTP設定プログラムを管理者権限で実行する。
        /// </summary>
        /// <param name="param">FTP設定プログラムに渡すパラメータ</param>
        /// <returns>true:FTP設定プログラムが正常終了した</returns>
        public static bool ExecFtpSetting(FtpSettingParam param)
        {
            try
            {
                var BinaryFolder = Path.GetDirectoryName(WinForm.Application.ExecutablePath);
                var FTPSetting = Path.Combine("FtpSetting", "FtpSetting.exe");
                var FTPSettingPath = Path.Combine(BinaryFolder, FTPSetting);
                var args = param.GetArgs(LogDir, ResString.Language);

                // This exception is caught by the general catch below and wrapped like any other
                // failure.
                if (!File.Exists(FTPSettingPath)) throw new FileNotFoundException(string.Format(ResStr(1), FTPSettingPath));
                // UseShellExecute with the RunAs verb starts the program elevated, which can show
                // an elevation prompt. WaitForExit then blocks the caller until the program ends.
                Process process = new Process
                {
                    StartInfo =
                    {
                        FileName = FTPSettingPath,
                        Arguments = args,
                        CreateNoWindow = true,
                        UseShellExecute = true,
                        Verb = "RunAs",
                        WindowStyle = ProcessWindowStyle.Hidden
                    }
                };
                process.Start();
                process.WaitForExit();
                return 0 == process.ExitCode;
            }
            catch (Win32Exception e)
            {
                //この例外は「ユーザーによって処理がキャンセルされた」ときなどに起こる。
                //NativeErrorCode // ユーザーのキャンセルは1223。SystemErrorCodes: from winerror.h
                throw new System.Exception(string.Format(ResStr(2), e));
            }
            catch (System.Exception e) //FileNotFound or other
            {
                throw new System.Exception(string.Format(ResStr(3), e));
            }
        }

        /// <summary>
        /// FTP設定画面を表示する。
        /// </summary>
        /// <param name="param">画面に表示する初期値</param>
        /// <param name="logFilePath">ログファイルのパス（ログ出力先ディレクトリの取得に使用）</param>
        /// <returns>OKで閉じられた場合は設定内容、それ以外はnull</returns>
        public static FtpSettingParam Show(FtpSettingParam param, string logFilePath)
        {
            // Control characters in the directory are escaped before the form displays it.
            param.Validate();
            LogDir = Path.GetDirectoryName(logFilePath);
            var dlg = new FtpSettingForm() { Param = param };
            // Any dialog result other than OK returns null.
            return dlg.ShowDialogAndDispose().IsOk() ? dlg.Param : null;
        }
        private static string LogDir { get; set; }


        private static string ResStr(int no) => App.ResStr.Get(nameof(FtpSettingSeq), no);
    }
}
