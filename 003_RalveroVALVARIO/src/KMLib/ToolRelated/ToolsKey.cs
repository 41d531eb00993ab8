/*
 * Names a tool set by three strings and a save date. Equality and hashing use only the three
 * names, so a dictionary or set treats two saves of the same tool set as one key; EqualsKey also
 * compares SaveDate.
 */
using System;
using System.Linq;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工程ごとの工具セットのキー (program, process and parts number; all empty = common tools)
    /// </summary>
    public class ToolsKey
    {
        public ToolsKey(string pgName, string processName, string partsNo, DateTime saveDate)
        {
            // Nulls become empty strings, so the string comparisons and KeyIsCommon never meet
            // null.
            PgName = pgName ?? "";
            ProcessName = processName ?? "";
            PartsNo = partsNo ?? "";
            SaveDate = saveDate;
        }

        public string PgName { get; }
        public string ProcessName { get; }
        public string PartsNo { get; }
        public DateTime SaveDate { get; }

        /// <summary>表示名</summary>
        public string GetName => string.Join(" ", new[] { PartsNo, ProcessName, PgName }.Where(x => x != ""));

        public static ToolsKey CreateCommonKey() => new ToolsKey("", "", "", default);

        public bool KeyIsCommon() => PgName == "" && ProcessName == "" && PartsNo == "";

        public bool EqualsName(ToolsKey key) => key != null && PgName == key.PgName && ProcessName == key.ProcessName && PartsNo == key.PartsNo;

        public bool EqualsKey(ToolsKey key) => EqualsName(key) && SaveDate == key.SaveDate;

        public override bool Equals(object obj) => EqualsName(obj as ToolsKey);

        /// <summary>
        /// The newline between parts keeps names such as "ab","c" and "a","bc" from giving the same
        /// joined string.
        /// </summary>
        public override int GetHashCode() => (PgName + "\n" + ProcessName + "\n" + PartsNo).GetHashCode();
    }
}
