/*
 * Helpers for reading machine program text. They recognise program-number lines, convert between
 * program names and numbers, and pull tagged values out of parenthesised comments. GetRegexStr
 * builds the tag patterns; RegexCodeInfo applies one to a code line, then trims, cuts and prefixes
 * the captured value. Other helpers split pause comments, find the last edit-user comment near the
 * top of a program and read a version from a definition line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GalleVio;
using GalleVio.Enums;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public static class McPrgFuncs
    {
        /// <summary>
        /// Drops all parentheses, splits on "+" or the ResStr(1) separator and strips invalid
        /// characters from each piece. For example, "(A+B)" gives ["A", "B"], and null or empty
        /// input gives an empty list.
        /// </summary>
        public static List<string> CommentToPauseComment(this string comment)
        {
            if (comment.IsNullOrEmpty())
            {
                return new List<string>();
            }
            return comment.Replace("(", "").Replace(")", "").Split(new string[] { "+", ResStr(1) },
                    StringSplitOptions.RemoveEmptyEntries).Select(x => ReplaceNonValidStr(x)).ToList();
        }

        /// <summary>
        /// Removes every double quote, every "--", every semicolon and every asterisk. Null or
        /// empty input is returned unchanged.
        /// </summary>
        public static string ReplaceNonValidStr(string str)
        {
            if (str.IsNullOrEmpty())
            {
                return str;
            }
            // 半角は置換する
            return str.ReplaceByRegex("\"|--|;|\\*", "");
        }

        /// <summary>
        /// True when two conditions hold. The line must start, after any space separators
        /// (full-width spaces included), with O followed by word characters. No O-word in the line
        /// may be followed by spaces and another word. So "O1234" is accepted and "O1234 MAIN" is
        /// not.
        /// </summary>
        public static bool LineIsPgLine(string line)
        {
            if (line.IsNullOrEmpty())
            {
                return false;
            }
            bool firstO = (line.IsMatch("^[\\p{Zs}]*(?<!\\w+)O\\w+")); // 行の先頭(空白を除く)がOで始まっているかどうか
            var r2 = new Regex("O\\w+[\\p{Zs}]+\\w+"); // OXX 全角スペース もしくは 半角スペース YYのような正規表現
            bool hasSpace = r2.IsMatch(line); // 行にスペースを含んでいるかどうか

            return firstO && !hasSpace;
        }

        /// <summary>
        /// プログラム名をプログラム番号に変換する
        /// </summary>
        /// <param name="pgName">プログラム名</param>
        /// <returns>プログラム番号(不正な場合:-1)</returns>
        public static int PrgNameToNo(string pgName)
        {
            // A leading 'O' is skipped before parsing, so "O0123" and "123" both give 123. Text
            // that does not parse is passed to ToInt with InvalidPrgNo as the second argument.
            if (pgName.IsNullOrEmpty())
            {
                return InvalidPrgNo;
            }
            if (pgName[0] == 'O')
            {
                return pgName.Mid(1).ToInt(InvalidPrgNo);
            }
            return pgName.ToInt(InvalidPrgNo);
        }
        public static string ZeroPrgName
        {
            get
            {
                return PrgNoToStr(0);
            }
        }
        /// <summary>
        /// プログラム番号をプログラム名に変換する
        /// </summary>
        public static string PrgNoToStr(int prgNo)
        {
            return McPrgCodeHelper.PrgNoToStr(prgNo);
        }

        private static int SearchRowCount { get => 50; }
        /// <summary>
        /// Inserted into the SearchEditUserComment pattern as regex text.
        /// </summary>
        public static string EditUserHeader = "UPDATE";

        /// <summary>
        /// Scans only the first SearchRowCount (50) entries, and a later match overwrites an
        /// earlier one, so the result is the last edit comment in that range. For "(UPDATE3@name)"
        /// at index 5 it returns (true, 3, 5). With no match it returns (false, 0, 0).
        /// </summary>
        public static (bool en, int count, int row) SearchEditUserComment(System.Collections.ObjectModel.ReadOnlyCollection<string> datas)
        {
            (bool isUpDeta, int updateNum, int updateRow) result = (false, 0, 0);
            int count = 0;
            foreach ((string item, int i) in datas.Select((item, i) => (item, i)))
            {
                if (count >= SearchRowCount)
                {
                    break;
                }
                Regex regex = new Regex(@"\((" + EditUserHeader + @"(\d+))+@(.*)\)");
                Match match = regex.Match(item);
                if (match.Success)
                {
                    result.isUpDeta = true;
                    result.updateNum = match.Groups[2].Value.ToInt();
                    result.updateRow = i;
                }
                count++;
            }
            return result;
        }

        /// <param name="otherCommentEnabled">mcprg直下の(@以外のコメント含む場合はtrue</param>
        private static Regex GetInfoRegex(PrgCodeInfoType type, MachineMajorType majorType, bool otherCommentEnabled)
        {
            return new Regex(GetRegexStr(type, majorType, otherCommentEnabled));
        }

        /// <summary>
        /// The default pattern is a parenthesised comment: one or more tag repetitions, then '@' or
        /// OtherAtStr, then the value up to the last ')'. Welder groups use a bracketed form
        /// instead, with a backslash before the value. Because otherCommentEnabled is applied last,
        /// it overrides both with the same tag form minus the surrounding parentheses.
        /// </summary>
        public static string GetRegexStr(PrgCodeInfoType type, MachineMajorType majorType, bool otherCommentEnabled)
        {
            string pattern = @"\((" + type.CommentRegexStr() + @")+(@|" + OtherAtStrToRegex + @")(?<value>.*)\)";
            if (majorType.IsWelderGroup())
            {
                pattern = @"||ラベル||".RemoveWPipe() + @"[^\]]*\[(" + type.CommentRegexStr() + @")+(\\)(?<value>[^\]]*)\]";
            }
            if (otherCommentEnabled)
            {
                pattern = @"(" + type.CommentRegexStr() + @")+(@|" + OtherAtStrToRegex + @")(?<value>.*)";
            }
            return pattern;
        }

        private static string OtherAtStr { get => McPrgCode.OtherAtStr; }
        /// <summary>
        /// Only '+' is escaped, so OtherAtStr is matched literally only while it holds no other
        /// regex metacharacters.
        /// </summary>
        private static string OtherAtStrToRegex { get => McPrgCode.OtherAtStr.Replace("+", @"\+"); } // +を文字として使えるように、正規表現に変換する為の文字列

        /// <summary>
        /// Uses only the first match. Returns (null, false) when nothing matches, and (null, true)
        /// when a tag is found but its value is blank. Otherwise it returns the trimmed value, cut
        /// at its first unbalanced ')', with the process name prefix added for ProcessName.
        /// </summary>
        internal static (string value, bool result) RegexCodeInfo(PrgCodeInfoType type, string code, MachineMajorType majorType, bool otherCommentEnabled = false)
        {
            MatchCollection matchCommentDic = GetInfoRegex(type, majorType, otherCommentEnabled).Matches(code);
            if (matchCommentDic.Count <= 0)
            {
                return (null, false);
            }

            // The whole match, two numbered groups and value make four groups.
            if (matchCommentDic[0].Groups.Count < 4)
            {
                return (null, false);
            }

            string valueStr = matchCommentDic[0].Groups["value"].Value;
            valueStr = valueStr.Trim();
            if (valueStr.IsNullOrWhiteSpace())
            {
                // 値が取れなかったとき
                return (null, true);
            }

            valueStr = ValidateCodeInfo(valueStr);

            if (type == PrgCodeInfoType.ProcessName)
            {
                valueStr = GetProcessNamePrefix(majorType) + valueStr;
            }

            return (valueStr, true);
        }

        /// <summary>
        /// Copies characters until it meets a ')' with no open '(' before it, because the greedy
        /// value group can run past the comment's own closing parenthesis. For example, "X) (Y"
        /// becomes "X", while "A(B)C" stays whole.
        /// </summary>
        private static string ValidateCodeInfo(string valueStr)
        {
            string result = "";
            int closeCount = 0;
            foreach (var chr in valueStr)
            {
                if (chr == '(') closeCount++;
                if (chr == ')')
                {
                    if (closeCount <= 0) break;
                    closeCount--;
                }
                result += chr;
            }
            return result;
        }

        /// <summary>
        /// Welder machines get WelderProcessStr followed by a space. All other machines get no
        /// prefix.
        /// </summary>
        private static string GetProcessNamePrefix(MachineMajorType majorType)
        {
            if (majorType.IsWelderGroup())
            {
                return McPrgInfo.WelderProcessStr + " ";
            }

            return "";
        }

        /// <summary>
        /// A name counts as default when it is blank, or when it is nothing but one machine type's
        /// prefix, with no text after it.
        /// </summary>
        public static bool IsDefaultProcessName(string processName)
        {
            if (processName.IsNullOrWhiteSpace())
            {
                return true;
            }
            foreach (var machineMajorType in MachineMajorTypeMixIn.GetAll())
            {
                if (processName == McPrgFuncs.GetProcessNamePrefix(machineMajorType))
                {
                    return true;
                }
            }
            return false;
        }

        private static int InvalidPrgNo { get => -1; }

        private static string ResStr(int no)
        {
            return App.ResStr.Get("McPrgCodes", no);
        }

        /// <summary>
        /// プログラム番号定義書から等化バージョンの解析
        /// </summary>
        public static System.Version FindEqualizeVersion(string line)
        {
            if (line.IsNullOrEmpty())
            {
                return new System.Version();
            }

            // The lazy part stops at the first V after '@', and the greedy group then takes
            // everything up to the last ')'. For example, a value of "ABC V1.2.3" yields 1.2.3,
            // while "V1.2) x" captures "1.2) x" and fails to parse.
            Regex r = new Regex(@"\(KOM-MICS\d+@.*?V(.*)\)");
            Match match = r.Match(line);
            if (!match.Success)
            {
                // Every failure path returns new Version(), which is 0.0.
                return new System.Version();
            }

            if (match.Groups.Count < 2)
            {
                return new System.Version();
            }

            if (!System.Version.TryParse(match.Groups[1].Value, out var version))
            {
                // バージョンの解析に失敗
                return new System.Version();
            }

            return version;
        }

    }
}
