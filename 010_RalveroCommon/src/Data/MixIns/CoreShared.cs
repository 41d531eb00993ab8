// Members common-core writes as well (010's own files use them); this file goes when its branch is merged.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Ralvero.Common.Data {
    public static partial class IntMixIn {
        public static TimeSpan MSec(this int value) => TimeSpan.FromMilliseconds(value);
        public static TimeSpan Sec(this int value) => TimeSpan.FromSeconds(value);
        public static TimeSpan Hour(this int value) => TimeSpan.FromHours(value);
    }
    public static partial class BoolMixIn {
        public static bool Not(this bool value) => !value;
        public static void IfFalseThenException(this bool value) => value.IfFalseThenException("");
        /// <summary>Throws exception (with message added in front when given) when value is false.</summary>
        public static void IfFalseThenException(this bool value, Exception exception, string message) {
            if (!value) throw message.IsNullOrEmpty() ? exception : new ApplicationException(message, exception);
        }
    }
    public static partial class TimeSpanMixIn {
        public static void Sleep(this TimeSpan span) => Thread.Sleep(span);
    }
    public static partial class DoubleMixIn {
        public static double Abs(this double value) => Math.Abs(value);
    }
    public static partial class DateTimeMixIn {
        public static string ToYYYYMMDD(this DateTime date, bool noSeparator) => Fmt(date, "yyyy/MM/dd", "yyyyMMdd", noSeparator);
        public static string ToHHMMSSFFF(this DateTime date, bool noSeparator) => Fmt(date, "HH:mm:ss.fff", "HHmmssfff", noSeparator);
        public static string ToYYMMDD_HHMMSS(this DateTime date, bool noSeparator) => Fmt(date, "yy/MM/dd HH:mm:ss", "yyMMdd_HHmmss", noSeparator);
        public static string ToYYYYMMDD_HHMMSSFFF(this DateTime date, bool noSeparator) => Fmt(date, "yyyy/MM/dd HH:mm:ss.fff", "yyyyMMdd_HHmmssfff", noSeparator);
    }
    public static partial class StringMixIn {
        public static bool IsNullOrEmpty(this string str) => string.IsNullOrEmpty(str);
        public static bool IsNullOrWhiteSpace(this string str) => string.IsNullOrWhiteSpace(str);
        public static bool IsNotEmpty(this string str) => !string.IsNullOrEmpty(str);
        public static string FormatStr(this string format, params object[] args) => string.Format(format, args);
        public static string Left(this string str, int length) => str.Length <= length ? str : str.Substring(0, Math.Max(length, 0));
        public static string Right(this string str, int length) => str.Length <= length ? str : str.Substring(str.Length - Math.Max(length, 0));
        public static string Mid(this string str, int start) => start >= str.Length ? "" : str.Substring(start);
        public static string Mid(this string str, int start, int length) => str.Mid(start).Left(length);
        public static string[] SplitCRLF(this string str) => str.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        public static string ReplaceCRLF(this string str, string replacement) => str.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", replacement);
        public static string AddBracket(this string str) => str.AddBracket("[");
        public static bool ContainsIgnoreCase(this string str, string value) => str.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        public static Match Match(this string str, string pattern) => Regex.Match(str, pattern);
        public static FileInfo ToFile(this string path) => new FileInfo(path);
        public static DirectoryInfo ToDir(this string path) => new DirectoryInfo(path);
        public static byte[] EncodeToBytes(this string str) => str.EncodeToBytes(Encoding.UTF8);
        public static byte[] EncodeToBytes(this string str, Encoding encoding) => encoding.GetBytes(str);
    }
}
