/*
 * Describes one graph item: its column name, display text, unit, CLR type, order and two
 * sign-handling flags. The item can be written to a pipe-separated key=value string and rebuilt
 * from it. GetSerializedStr builds that string from the dump helper, and SetFromSerializedStr and
 * Parse set the fields back from it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>
    /// GraphItemInfo
    /// </summary>
    public struct GraphItemInfo : IComparable
    {
        private const string NullStr = "null";

        /// <summary>
        /// カラム名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 表示名
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Unit { get; set; }

       /// <summary>
        /// 型
        /// </summary>
        public Type Type { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 負の符号なし記号除外
        /// </summary>
        public bool IsMinusIgnore { get; set; }

        /// <summary>
        /// 純粋な負の数字として扱う場合はtrue
        /// </summary>
        public bool IsSupportedMinusScale { get; set; }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>比較結果</returns>
        public int CompareTo(object obj)
        {
            // Returns 0 for an instance equal to this one and -1 otherwise, including for an
            // argument of another type, so it gives no ordering.
            if (this.Equals(obj) == false)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 単位付き名称
        /// </summary>
        public string NameWithUnit
        {
            get
            {
                // For example, Text "Load" with Unit "%" gives "Load[%]"; a null or empty unit
                // gives the text alone.
                return Unit.IsNullOrEmpty() ? Text : $"{Text}[{Unit}]";
            }
        }

        /// <summary>
        /// このインスタンスの値をserializedStrに変換する。
        /// </summary>
        /// <returns>this convert to serializedStr.</returns>
        public string GetSerializedStr()
        {
            // Each pair becomes Key=Value, and the pairs are joined with "|".
            var dumpStr = this.GetDumpKeyValueList().Select(x => $"{x.Key}={x.Value}").JoinStr("|");
            return dumpStr;
        }

        /// <summary>
        /// このインスタンスの値をserializedStrから設定する。
        /// <para>SetSerializedStrは破壊的メソッドです。</para>
        /// </summary>
        /// <param name="str">GetSerializedStrから得られた値を入れてください。</param>
        public void SetFromSerializedStr(string str)
        {
            var dic = new Dictionary<string, string>();
            // Pieces that do not split on '=' into exactly one key and one value are skipped.
            str.Split('|').Select(x => x.Split('=')).Where(x => x.Length == 2).ToList()
                .ForEach(x => dic.GetOrAdd(x.ValueOrDefault(0, ""), x.ValueOrDefault(1, "")));



            // Matches "null" in any letter case and turns it into a real null; keys that are
            // missing default to that marker, so they become null too.
            string NullOr(string a)
            {
                return a.EqualsIgnoreCase(NullStr) ? null : a;
            }

            ColumnName = NullOr(dic.ValueOrDefault("ColumnName", NullStr));
            Text = NullOr(dic.ValueOrDefault("Text", NullStr));
            Unit = NullOr(dic.ValueOrDefault("Unit", NullStr));
            // The Type value must be a name that Type.GetType can resolve from here.
            Type = Type.GetType(dic.ValueOrDefault("Type", ""));
            Order = dic.ValueOrDefault("Order", "").ToInt();
            IsMinusIgnore = dic.ValueOrDefault("IsMinusIgnore", "").ToBool();
            IsSupportedMinusScale = dic.ValueOrDefault("IsSupportedMinusScale", "").ToBool();
        }

        /// <summary>
        /// serializedStrからのパース処理
        /// </summary>
        /// <param name="s">GetSerializedStrから得られた値</param>
        /// <returns>GraphItemInfo</returns>
        public static GraphItemInfo Parse(string s)
        {
            // Because the type is a struct, the setter changes this local copy, and the filled
            // copy is returned by value.
            GraphItemInfo graphItemInfo = new GraphItemInfo();

            graphItemInfo.SetFromSerializedStr(s);

            return graphItemInfo;
        }

    }
}
