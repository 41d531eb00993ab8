/*
 * Holds the FTP account, site, directory and encrypted password as an INI-backed configuration,
 * and turns them into command-line arguments for the FTP setup program. The constructor registers
 * the four stored properties with IniFlow together with their defaults, and ReadInner and
 * WriteInner hand the INI object to that flow. The plain password exists only through the Password
 * property, which decrypts or encrypts CryptPassword on each access. IsValidExecParam checks the
 * fields before use, and Validate escapes control characters in the directory.
 */
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// FTP設定の起動引数
    /// </summary>
    public class FtpSettingParam : ConfigBase
    {
        /// <summary>
        /// FTPアカウント名
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// FTPサイトのディレクトリ名
        /// </summary>
        public string FtpDirectory { get; set; }

        /// <summary>
        /// FTPサイト名
        /// </summary>
        public string FtpSiteName { get; set; }

        /// <summary>
        /// FTPパスワード
        /// </summary>
        public string CryptPassword { get; set; }

        private IniFlow<FtpSettingParam> Flow { get; }
        public FtpSettingParam()
        {
            // Only properties registered here are read from and written to the INI, and the second
            // argument is each one's default.
            this.Flow = new IniFlow<FtpSettingParam>(this);
            this.Flow.Add(x => x.Account, "");
            this.Flow.Add(x => x.FtpDirectory, DefaultFtpDir);
            this.Flow.Add(x => x.FtpSiteName, "tosnuc");
            this.Flow.Add(x => x.CryptPassword, "");
        }

        /// <summary>
        /// FTPパスワード（平文。保存は暗号化した<see cref="CryptPassword"/>で行う）
        /// </summary>
        public string Password
        {
            // An empty or null CryptPassword reads as an empty password without calling Decrypto.
            get => this.CryptPassword.IsNullOrEmpty() ? "" : CryptoString.Decrypto(this.CryptPassword);
            set => this.CryptPassword = CryptoString.Encrypto(value);
        }

        /// <summary>
        /// プロセスの起動引数を返す
        /// </summary>
        /// <returns>プロセスの起動引数</returns>
        public string GetArgs(string logDir, string langStr)
                => this.Account.AddWQuote() + " "
                + this.Password.AddWQuote() + " "
                + this.FtpSiteName.AddWQuote() + " "
                + this.FtpDirectory.AddWQuote() + " "
                + logDir.AddWQuote() + " "
                + langStr.AddWQuote();
        /// <summary>
        /// デフォルトのFTPディレクトリ。ドライブ名を取らず、新規でルートにファイル作成し、アプリの動作が重くなる危険性があるため
        /// ドライブ名を取ったものをデフォルトとしておく。
        /// </summary>
        private static string DefaultFtpDir
        {
            // Puts the folder at the root of the executable's drive: an executable under C:\App
            // gives C:\ followed by the fixed folder name.
            get { return Path.GetPathRoot(Application.ExecutablePath) + "tosnucftp"; }
        }

        /// <summary>
        /// パラメータの正当性を判断する（FTP情報をチェック）
        /// </summary>
        /// <returns></returns>
        public (bool IsValid, string Message) IsValidExecParam()
        {
            // Fields are checked in this order, and the first empty one decides the message. The
            // password check decrypts CryptPassword.
            if (this.Account.IsNullOrEmpty()) { return (false, ResStr(1)); }
            if (this.Password.IsNullOrEmpty()) { return (false, ResStr(2)); }
            if (this.FtpSiteName.IsNullOrEmpty()) { return (false, ResStr(3)); }
            if (this.FtpDirectory.IsNullOrEmpty()) { return (false, ResStr(4)); }
            return (true,"");
        }

        protected override bool ReadInner(IniBase ini) => this.Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => this.Flow.Write(ini, all);


        /// <inheritdoc/>
        public override void Validate()
            => this.FtpDirectory = string.Join("", this.FtpDirectory.Select(Converter));  //Directoryの制御文字をエスケープ

        /// <summary>
        /// 別の場所で制御文字にされないように、制御文字をエスケープ表記にする
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private static string Converter(char c)
        {
            // A tab becomes the two characters \t, and char 0x1B, which has no table entry,
            // becomes \U001B.
            if (!char.IsControl(c)) { return c.ToString(); }
            var escapes = new Dictionary<char, string>()
            {
                { '\0', "\\0" }, { '\r', "\\r" }, { '\n', "\\n" }, { '\t', "\\t" },
                { '\b', "\\b" }, { '\f', "\\f" }, { '\a', "\\a" }, { '\v', "\\v" }
            };
            return escapes.Keys.Contains(c)
                ? escapes[c]
                : string.Format(@"\U{0:X4}", (int)c);//Unicode表記でエスケープ
        }
        /// <summary>
        /// Messages are looked up by this class's name and a number.
        /// </summary>
        private static string ResStr(int no) => App.ResStr.Get(nameof(FtpSettingParam), no);
    }
}
