/*
 * Stores small UI values as strings keyed by owner type name and key, converting them on Get and
 * Set through IniBase. The whole dictionary is mirrored to and from an ini section.
 */
using System.Collections.Generic;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// 画面などが覚えておく値(分割位置、チェック状態など)。持ち主の型名とキーで区別して、設定ファイルの子として保存する。
    /// </summary>
    public class AppValuesConfig : ConfigBase
    {
        private Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Uses only the type's short name, so two owners of the same class share a key. For
        /// example, a Form1 owner with key Split gives Form1.Split.
        /// </summary>
        private static string FullKey(object owner, string key) => owner.GetType().Name + "." + key;

        /// <summary> 保存された値、なければ(変換できなければ) defaultValue </summary>
        public T Get<T>(object owner, string key, T defaultValue)
            => Values.TryGetValue(FullKey(owner, key), out var str) ? (T)IniBase.StrToT(str, typeof(T), defaultValue) : defaultValue;

        public void Set<T>(object owner, string key, T value) => Values[FullKey(owner, key)] = IniBase.TToStr(value);

        protected override bool ReadInner(IniBase ini)
        {
            Values.Clear();
            foreach (var item in ini.GetItems()) { Values[item.Key] = item.Value; }
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            foreach (var item in Values) { ini.SetValue(item.Key, item.Value); }
            return true;
        }
    }
}
