using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Ralvero.Common.Data
{
    public static partial class StringMixIn
    {
        public static bool IsNullOrEmpty(this string str) => string.IsNullOrEmpty(str);

        public static bool IsNotEmpty(this string str) => !string.IsNullOrEmpty(str);

        public static bool IsNullOrWhiteSpace(this string str) => string.IsNullOrWhiteSpace(str);

        /// <summary>A null text as empty, so it can be compared.</summary>
        public static string Validate(this string str) => str ?? "";

        /// <summary>null for an empty path (as a dialog's answer when cancelled).</summary>
        public static FileInfo ToFile(this string path) => string.IsNullOrWhiteSpace(path) ? null : new FileInfo(path);

        public static DirectoryInfo ToDir(this string path) => new DirectoryInfo(path);

        public static string FormatStr(this string format, params object[] args) => string.Format(format, args);

        /// <summary>
        /// "\r\n", "\r" and "\n" all become replacement.
        /// </summary>
        public static string ReplaceCRLF(this string str, string replacement) =>
            str.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", replacement);

        public static string[] SplitCRLF(this string str) => str.ReplaceCRLF("\n").Split('\n');

        /// <summary>
        /// The first length characters, or the whole string when it is shorter.
        /// </summary>
        public static string Left(this string str, int length) => str.Length <= length ? str : str.Substring(0, length);

        public static string Right(this string str, int length) => str.Length <= length ? str : str.Substring(str.Length - length);

        /// <summary>
        /// The characters from start on; empty when start is past the end.
        /// </summary>
        public static string Mid(this string str, int start) => start >= str.Length ? "" : str.Substring(start);

        public static string Mid(this string str, int start, int length) => str.Mid(start).Left(length);

        public static Match Match(this string str, string pattern) => Regex.Match(str, pattern);

        public static string AddBracket(this string str) => "[" + str + "]";

        public static bool ContainsIgnoreCase(this string str, string value) =>
            str != null && value != null && str.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;

        public static bool ContainsIgnoreCase(this IEnumerable<string> items, string value) =>
            items.Any(x => string.Equals(x, value, StringComparison.OrdinalIgnoreCase));

        public static byte[] EncodeToBytes(this string str) => str.EncodeToBytes(Encoding.UTF8);

        public static byte[] EncodeToBytes(this string str, Encoding encoding) => encoding.GetBytes(str);
    }
}
