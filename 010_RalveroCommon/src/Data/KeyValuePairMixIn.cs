namespace Ralvero.Common.Data {
    using System.Collections.Generic;

    /// <summary>
    /// <see cref="KeyValuePair.Key"/>, <see cref="KeyValuePair.Value"/> 拡張メソッド
    /// </summary>
    public static partial class KeyValuePairMixIn {
        /// <summary>
        /// <see cref="KeyValuePair.Key"/> を列挙する
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="items"><see cref="KeyValuePair"/> 配列</param>
        /// <returns><see cref="KeyValuePair.Key"/> 配列</returns>
        public static IEnumerable<TKey> Keys<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items) {
            // A null source yields an empty sequence. Since this is an iterator, the check runs on
            // first enumeration, not at the call.
            if (items != null) {
                foreach(var v in items) {
                    yield return v.Key;
                }
            }
        }

        /// <summary>
        /// <see cref="KeyValuePair.Value"/> を列挙する
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="items"><see cref="KeyValuePair"/> 配列</param>
        /// <returns><see cref="KeyValuePair.Value"/> 配列</returns>
        public static IEnumerable<TValue> Values<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items) {
            // As with Keys, a null source yields nothing, and the check waits until enumeration.
            if(items != null) {
                foreach(var v in items) {
                    yield return v.Value;
                }
            }
        }

        /// <summary>
        /// 指定キーが存在するか
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="items"><see cref="KeyValuePair"/> 配列</param>
        /// <param name="key"></param>
        /// <returns>true:存在する false:存在しない</returns>
        public static bool ContainsKey<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items, TKey key) {
            // Linear scan in enumeration order that stops at the first matching key. A null source
            // counts as not found.
            if(items == null) return false;

            foreach(var v in items) {
                if(v.Key.Equals(key)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 指定値が存在するか
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="items"><see cref="KeyValuePair"/> 配列</param>
        /// <param name="value"></param>
        /// <returns>true:存在する false:存在しない</returns>
        public static bool ContainsValue<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items, TValue value) {
            // Linear scan that stops at the first matching value. A null source counts as not
            // found.
            if(items == null) return false;

            foreach(var v in items) {
                if(EqualityComparer<TValue>.Default.Equals(v.Value, value)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Lets tuple syntax split a pair, e.g. foreach (var (k, v) in list).
        /// </summary>
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value) {
            key = pair.Key;
            value = pair.Value;
        }
    }
}
