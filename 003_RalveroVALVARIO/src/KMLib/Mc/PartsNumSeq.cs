/*
 * Normalises and checks parts numbers. The basic ConvertPartsNum strips separator characters,
 * accepts a 10- or 12-character alphanumeric run and rewrites it with hyphens at fixed places. The
 * overload with attribute and format lists decides between that basic rule and testing against
 * configured PartsNoFormat patterns. EqualsPartsNum and IsPartsNum reuse the same separator
 * removal and conversion.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using GalleVio;
using GalleVio.SqlServerModel;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public static class PartsNumSeq
    {
        static readonly int[] _numLengths = { 10, 12 }; // 12桁は納品部品用
        static readonly string[] _exclusionStrs = { "-", " ", "　", "_" };
        static readonly string NumRegexStr = @"[\d\p{Ll}\p{Lu}]*"; // 半角スペースを含めない
        static readonly int[] HyphenPos = { 4, 7, 13 }; // ハイフンを挿入する位置。12桁の納品部品用
        public static int TargetPartsNumCount = 10;

        /// <summary>
        /// Only the leading letter-and-digit run left after separator removal is measured. That
        /// pattern can match an empty run, so Success holds whenever the input is not empty and the
        /// length check does the filtering.
        /// </summary>
        public static (string result, bool success) ConvertPartsNum(string baseNum)
        {
            var result = ("", false);
            if (baseNum.IsNullOrEmpty())
            {
                return result;
            }

            baseNum = RemoveHyphens(baseNum);
            var m = Regex.Match(baseNum, NumRegexStr);
            if (!m.Success)
            {
                return result;
            }

            if (!m.Groups[0].Length.EqualsAny(_numLengths))
            {
                return result;
            }

            string ret = "";
            string value = m.Groups[0].Value;
            for (int i = 0; i < value.Length; i++)
            {
                char chr = value[i];
                // A hyphen is inserted whenever the output is about to reach length 4, 7 or 13. So
                // the 10 characters ABC1234567 become ABC-12-34567, and the 12 characters
                // ABC123456789 become ABC-12-34567-89.
                if ((ret.Length + 1).EqualsAny(HyphenPos))
                {
                    ret += "-";
                }
                ret += chr;
            }

            return (ret, true);
        }

        /// <summary>
        /// 文字列から除外したい文字列の除去(半角ハイフン/半角スペース/全角スペースなど)
        /// </summary>
        /// <param name="baseStr">元文字列</param>
        /// <returns>除去処理後の文字列</returns>
        public static string RemoveHyphens(string baseStr)
        {
            foreach (string exclusionStr in _exclusionStrs)
            {
                baseStr = baseStr.Replace(exclusionStr, string.Empty);
            }
            return baseStr;
        }

        /// <summary>
        /// Separators are removed from both sides before EqualsIgnoreCase, so "AB-12" and "AB 12"
        /// compare equal.
        /// </summary>
        public static bool EqualsPartsNum(this string num1, string num2)
        {
            var p1 = RemoveHyphens(num1);
            var p2 = RemoveHyphens(num2);
            return p1.EqualsIgnoreCase(p2);
        }

        public static bool IsPartsNum(string baseNum)
        {
            return ConvertPartsNum(baseNum).success;
        }
        public static (string result, bool success) ConvertPartsNum(string baseNum, List<DataAttributeInfo> dataAttributeInfos, List<int> attNos = null, List<PartsNoFormat> list = null)
        {
            // Keeps the formats that match attNos. It is null when list is null.
            var mcPartsNumFormatInfos = list?.Where(x => x.MatchDataAttribute(attNos)).ToList();

            // True only when attNos is given and every data attribute whose ID is listed reports
            // IsMyAttribute. With no listed attributes it is also true.
            var identifyState = attNos != null && dataAttributeInfos.Where(x => attNos.Contains(x.ID)).All(x => x.IsMyAttribute);

            // 포맷 정보가 없는데 화이트리스트 처리가 필요한 경우 Alldata를 넣어 양식을 만들어 줌
            if (mcPartsNumFormatInfos?.Count <= 0 && identifyState)
                mcPartsNumFormatInfos?.AddRange(list.Where(x=>x.IsAllData));

            // The earlier ?. comparison is false when the filtered list is null. The basic
            // conversion runs when there is no format list, any remaining format is an admin
            // format, or none is left. Its result is returned if it succeeds, if there is no list,
            // or if all formats are admin.
            if (list == null ||
                 mcPartsNumFormatInfos != null && mcPartsNumFormatInfos.Any(x => x.IsAdminFormat) ||
                 mcPartsNumFormatInfos != null && mcPartsNumFormatInfos.Count <= 0)
            {
                // 포맷이 하나라도 값이 없는 경우와 포맷을 조회하는데 전부 admin인 경우, 기본처리를 우선으로
                (string result, bool success) numRes = ConvertPartsNum(baseNum);
                if (numRes.success || mcPartsNumFormatInfos == null || mcPartsNumFormatInfos.All(x => x.IsAdminFormat))
                {
                    return numRes;
                }
            }

            // Otherwise the raw baseNum is tested against each format in turn. It is returned
            // unchanged, without hyphen rewriting, on the first match.
            foreach (var nFormat in mcPartsNumFormatInfos)
            {
                if (nFormat.IsMatch(baseNum))
                {
                    return (baseNum, true);
                }
            }

            return ("", false);
        }
    }
}
