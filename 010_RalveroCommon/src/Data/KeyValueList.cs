namespace Ralvero.Common.Data {
    using System.Collections.Generic;

    /// <summary>
    /// キーと値の組み合わせを格納するリストのクラス
    /// Pair List としての機能を拡張する
    /// </summary>
    /// <typeparam name="TKey">キーの型</typeparam>
    /// <typeparam name="TValue">値の型</typeparam>
    public partial class KeyValueList<TKey, TValue> : List<KeyValuePair<TKey, TValue>> {
        #region Constractor
        public KeyValueList() {
        }

        /// <summary>
        /// Preallocates room for capacity pairs; Count stays 0 and the list can grow past it.
        /// </summary>
        public KeyValueList(int capacity) : base(capacity) {
        }

        /// <summary>
        /// Copies the pairs in enumeration order, so later changes to the source do not reach this
        /// list.
        /// </summary>
        public KeyValueList(IEnumerable<KeyValuePair<TKey, TValue>> collection) : base(collection) {
        }

        #endregion

        public void Add(TKey key, TValue value) {
            Add(new KeyValuePair<TKey, TValue>(key, value));
        }
    }
    /// <summary>
    /// <see cref="KeyValueList"/> 生成
    /// </summary>
    public static class KeyValueList {
        /// <summary>
        /// <see cref="KeyValueList"/> 生成
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="items"></param>
        /// <returns></returns>
        public static KeyValueList<TKey, TValue> New<TKey, TValue>(IEnumerable<KeyValuePair<TKey, TValue>> items) {
            // A generic method, so TKey and TValue are inferred from items instead of spelled out.
            return new KeyValueList<TKey, TValue>(items);
        }
    }
}
