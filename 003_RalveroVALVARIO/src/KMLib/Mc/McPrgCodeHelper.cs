using System.Text.RegularExpressions;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    /// <summary>
    /// NCプログラムの文字列処理 (program names and comment removal)
    /// </summary>
    public static class McPrgCodeHelper
    {
        /// <summary>プログラム番号からプログラム名 (1 → "O0001")</summary>
        public static string PrgNoToStr(this int prgNo) => "O" + prgNo.ToString("0000");

        /// <summary>(…) のコメントを除く</summary>
        public static string RemoveComment(string code) => Regex.Replace(code ?? "", @"\(.*?\)", "");

        /// <summary>(…) のコメントと […] の注記を除く</summary>
        public static string RemoveCommentAll(string code) => Regex.Replace(RemoveComment(code), @"\[.*?\]", "");
    }
}
