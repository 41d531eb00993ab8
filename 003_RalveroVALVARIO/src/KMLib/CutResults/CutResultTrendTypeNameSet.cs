/*
 * Keeps trend-type display names in INI form, with each key being the enum value's name. ReadInner
 * rebuilds the map from scratch, and WriteInner writes back only the names it holds.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary>
    /// 加工結果ファイルに保存された、トレンド種別ごとの表示名。キーはトレンド種別の名前。名前がない種別は既定の名称を使う。
    /// </summary>
    public class CutResultTrendTypeNameSet : ConfigBase
    {
        private Dictionary<CutResultTrendType, string> Names { get; } = new Dictionary<CutResultTrendType, string>();

        /// <summary> 保存された名前、なければnull </summary>
        public string GetOrNull(CutResultTrendType type) => Names.TryGetValue(type, out var name) ? name : null;

        protected override bool ReadInner(IniBase ini)
        {
            Names.Clear();
            // Every enum value is probed, so keys in the file for other names are ignored. An
            // empty or absent value leaves the type out, and GetOrNull then returns null.
            foreach (CutResultTrendType type in Enum.GetValues(typeof(CutResultTrendType)))
            {
                var name = ini.GetValue(type.ToString(), "");
                if (name != "") { Names[type] = name; }
            }
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            foreach (var item in Names)
            {
                ini.SetValue(item.Key.ToString(), item.Value);
            }
            return true;
        }
    }
}
