namespace Ralvero.Common.Data {
    using System.Collections.Generic;

    /// <summary>
    /// キーと値の組み合わせを格納するキューのクラス
    /// </summary>
    /// <typeparam name="TKey">キーの型</typeparam>
    /// <typeparam name="TValue">値の型</typeparam>
    public class KeyValueQueue<TKey, TValue> : Queue<KeyValuePair<TKey, TValue>> {
        #region Constractor

        public KeyValueQueue() {
        }

        /// <summary>
        /// Preallocates room for capacity items; the queue still grows past it.
        /// </summary>
        public KeyValueQueue(int capacity) : base(capacity) {
        }

        /// <summary>
        /// Pairs are enqueued in the collection's enumeration order, so its first item is dequeued
        /// first.
        /// </summary>
        public KeyValueQueue(IEnumerable<KeyValuePair<TKey, TValue>> collection) : base(collection) {
        }

        #endregion

    }
    /// <summary>
    /// <see cref="KeyValueQueue"/> 生成
    /// </summary>
    public static class KeyValueQueue {
        /// <summary>
        /// <see cref="KeyValueQueue"/> 生成
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="items"></param>
        /// <returns></returns>
        public static KeyValueQueue<TKey, TValue> New<TKey, TValue>(IEnumerable<KeyValuePair<TKey, TValue>> items) {
            // A generic method lets the compiler infer TKey and TValue from items, which a
            // constructor call cannot.
            return new KeyValueQueue<TKey, TValue>(items);
        }
    }
}
