using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Ralvero.Common.Data {
    public static partial class StringMixIn {
        public static string ToNotEmpty(this string str, string valueIfEmpty) => string.IsNullOrEmpty(str) ? valueIfEmpty : str;



        /// <summary>Text after the first separator is dropped (separator too); str when not found.</summary>
        public static string DeleteAfter(this string str, string separator) {
            int i = str.IndexOf(separator, StringComparison.Ordinal);
            return i < 0 ? str : str.Substring(0, i);
        }

        /// <summary>Text up to and including the first separator is dropped; str when not found.</summary>
        public static string DeleteBefore(this string str, string separator) {
            int i = str.IndexOf(separator, StringComparison.Ordinal);
            return i < 0 ? str : str.Substring(i + separator.Length);
        }

        /// <summary>Cuts at the first '\0' (fixed-length byte buffers).</summary>
        public static string DeleteNullBack(this string str) => str.DeleteAfter("\0");

        /// <summary>(before, after) the first separator; (str, "") when not found.</summary>
        public static Tuple<string, string> SplitTwo(this string str, char separator) {
            int i = str.IndexOf(separator);
            return i < 0 ? Tuple.Create(str, "") : Tuple.Create(str.Substring(0, i), str.Substring(i + 1));
        }


        /// <summary>"[" + str + "]"</summary>

        /// <summary>Encloses str in open and its closing partner ("(" -> ")", "[" -> "]", "{" -> "}", "&lt;" -> "&gt;", other: the same text).</summary>
        public static string AddBracket(this string str, string open) {
            string close;
            switch (open) {
                case "(": close = ")"; break;
                case "[": close = "]"; break;
                case "{": close = "}"; break;
                case "<": close = ">"; break;
                case "「": close = "」"; break;
                default: close = open; break;
            }
            return open + str + close;
        }

        /// <summary>Drops bracket from both ends of str where present.</summary>
        public static string RemoveBracket(this string str, string bracket) {
            if (str.StartsWith(bracket)) str = str.Substring(bracket.Length);
            if (str.EndsWith(bracket)) str = str.Substring(0, str.Length - bracket.Length);
            return str;
        }

        public static string AddWQuote(this string str) => "\"" + str + "\"";

        /// <summary>Drops every "||" marker.</summary>
        public static string RemoveWPipe(this string str) => str.Replace("||", "");

        public static bool EqualsIgnoreCase(this string str, string value) => string.Equals(str, value, StringComparison.OrdinalIgnoreCase);
        public static bool StartsWithIgnoreCase(this string str, string value) => str.StartsWith(value, StringComparison.OrdinalIgnoreCase);
        public static bool EqualsAny(this string str, params string[] values) => values.Contains(str);
        public static bool ContainsAny(this string str, IEnumerable<char> chars) => chars.Any(c => str.IndexOf(c) >= 0);
        public static bool ContainsAny(this string str, params char[] chars) => str.IndexOfAny(chars) >= 0;
        public static bool ContainsAny(this string str, params string[] values) => values.Any(v => str.Contains(v));

        /// <summary>Both texts with white space removed and compared case-insensitively.</summary>
        public static bool NearlyContains(this string str, string value) => Regex.Replace(str ?? "", @"\s", "").ContainsIgnoreCase(Regex.Replace(value ?? "", @"\s", ""));

        public static bool IsMatch(this string str, string pattern) => Regex.IsMatch(str, pattern);
        public static string ReplaceByRegex(this string str, string pattern, string replacement) => Regex.Replace(str, pattern, replacement);

        /// <summary>Control characters (other than tab) are dropped.</summary>
        public static string ReplaceNonValidStr(this string str) => new string(str.Where(c => c == '\t' || !char.IsControl(c)).ToArray());

        /// <summary>Characters not allowed in file names become '_'.</summary>
        public static string ToValidFileName(this string str) {
            var invalid = Path.GetInvalidFileNameChars();
            return new string(str.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }

        public static bool IsFullPath(this string path) => !path.IsNullOrWhiteSpace() && Path.IsPathRooted(path) && (path.StartsWith(@"\\") || path.StartsWith("/") || Regex.IsMatch(path, @"^[A-Za-z]:[\\/]"));


        public static bool IsInt(this string str) => int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out _);
        public static int ToInt(this string str) => int.Parse(str.Trim(), NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
        public static int ToInt(this string str, int defaultValue) => int.TryParse(str?.Trim(), NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static short ToShort(this string str) => short.Parse(str.Trim(), CultureInfo.InvariantCulture);
        public static double ToDbl(this string str) => double.Parse(str.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
        public static double ToDbl(this string str, double defaultValue) => double.TryParse(str?.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;

        /// <summary>"1"/"true" -> true, "0"/"false" -> false (case-insensitive), anything else null.</summary>
        public static bool? ToNullableBool(this string str) {
            switch ((str ?? "").Trim().ToLowerInvariant()) {
                case "1": case "true": return true;
                case "0": case "false": return false;
                default: return null;
            }
        }


        /// <summary>"0A1B.." (two hex digits a byte, optional '-' or ' ' between) to bytes.</summary>
        public static byte[] HexStrToBytes(this string hex) {
            hex = hex.Replace("-", "").Replace(" ", "");
            var ret = new byte[hex.Length / 2];
            for (int i = 0; i < ret.Length; i++) ret[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return ret;
        }

        /// <summary>Running processes whose exe file name is fileName (withExtension false: the name is compared without ".exe").</summary>
        public static Process[] GetProcessesByFileName(this string fileName, bool withExtension) {
            var name = withExtension ? fileName : Path.GetFileNameWithoutExtension(fileName);
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(name));
        }

        /// <summary>
        /// Evaluates expression (DataColumn expression syntax) with {0}, {1}.. standing for args.
        /// </summary>
        public static T Calc<T>(string expression, params object[] args) {
            var dic = new Dictionary<string, object>();
            for (int i = 0; i < args.Length; i++) {
                expression = expression.Replace("{" + i + "}", "[__arg" + i + "]");
                dic.Add("__arg" + i, args[i]);
            }
            return expression.CalcByDictionary<T>(dic);
        }

        /// <summary>
        /// Evaluates expression (DataColumn expression syntax) where [key] (or a plain key) stands
        /// for the value of key in values.
        /// </summary>
        public static T CalcByDictionary<T>(this string expression, Dictionary<string, object> values) {
            using (var table = new DataTable { Locale = CultureInfo.InvariantCulture }) {
                foreach (var kv in values) {
                    table.Columns.Add(kv.Key, kv.Value?.GetType() ?? typeof(object));
                }
                var row = table.NewRow();
                foreach (var kv in values) row[kv.Key] = kv.Value ?? DBNull.Value;
                table.Rows.Add(row);
                table.Columns.Add("__result", typeof(object), expression);
                var result = table.Rows[0]["__result"];
                if (typeof(T) == typeof(object)) return (T)result;
                if (typeof(T) == typeof(string)) return (T)(object)Convert.ToString(result, CultureInfo.InvariantCulture);
                return (T)Convert.ChangeType(result, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), CultureInfo.InvariantCulture);
            }
        }
    }
}
