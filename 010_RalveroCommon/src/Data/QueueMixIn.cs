namespace Ralvero.Common.Data {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Queue 拡張
    /// </summary>
    public static class QueueMixIn {
        /// <summary>
        /// 指定数未満まで先頭要素を削除する
        /// </summary>
        /// <typeparam name="T">キューの保持する型</typeparam>
        /// <param name="q"><see cref="Queue"/></param>
        /// <param name="count">残しておきたい数</param>
        public static void RemoveUnderCount<T>(this Queue<T> q, int count) {
            // count is how many of the newest items to keep. E.g. with 5 items and count 2, three
            // are dequeued. A count of zero or less clears everything.
            if(q.IsNullOrEmpty()) return;

            if(count <= 0) {
                q.Clear();
                return;
            }

            while(q.Count > count) {
                q.Dequeue();
            }
        }

        /// <summary>
        /// 指定キー未満まで先頭要素を削除する
        /// </summary>
        /// <typeparam name="TKey">キーの型</typeparam>
        /// <typeparam name="TValue">値の型</typeparam>
        /// <param name="q">キューの保持する型</param>
        /// <param name="key">残しておきたいキー</param>
        public static void RemoveUnderKey<TKey, TValue>(this Queue<KeyValuePair<TKey, TValue>> q, TKey key) where TKey : IComparable {
            // Drops leading entries whose key is less than or equal to key and stops at the first
            // greater one. Keys 1,2,3,4 with key 2 leave 3,4. Entries past the stop are not
            // examined, so keys are expected in ascending order.
            if(q.IsNullOrEmpty()) return;

            while(q.Count >= 1) {
                if(q.Peek().Key.CompareTo(key) > 0) {
                    break;
                }
                q.Dequeue();
            }
        }

        /// <summary>
        /// 指定キー以上まで先頭要素を削除する
        /// </summary>
        /// <typeparam name="TKey">キーの型</typeparam>
        /// <typeparam name="TValue">値の型</typeparam>
        /// <param name="q">キューの保持する型</param>
        /// <param name="key">残しておきたいキー</param>
        public static void RemoveOverKey<TKey, TValue>(this Queue<KeyValuePair<TKey, TValue>> q, TKey key) where TKey : IComparable {
            // Drops leading entries whose key is greater than or equal to key and stops at the
            // first smaller one. Keys 5,4,3 with key 4 leave 3.
            if(q.IsNullOrEmpty()) return;

            while(q.Count >= 1) {
                if(q.Peek().Key.CompareTo(key) < 0) {
                    break;
                }
                q.Dequeue();
            }
        }

        /// <summary>
        /// キーと値をキューにセットする
        /// </summary>
        /// <typeparam name="TKey">キーの型</typeparam>
        /// <typeparam name="TValue">値の型</typeparam>
        /// <param name="q">キューの保持する型</param>
        /// <param name="key">セットするキー</param>
        /// <param name="value">セットする値</param>
        public static void Enqueue<TKey, TValue>(this Queue<KeyValuePair<TKey, TValue>> q, TKey key, TValue value) {
            q.Enqueue(new KeyValuePair<TKey, TValue>(key, value));
        }

        /// <summary>
        /// Queue.Enqueue(item) から値に変換し生成する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="q"></param>
        /// <param name="collection"> ICollection</param>
        public static void EnqueueRange<T>(this Queue<T> q, IEnumerable<T> collection) {
            // A null queue is ignored. The collection must not be null, since foreach over null
            // throws.
            if(q == null) return;

            foreach(var v in collection) {
                q.Enqueue(v);
            }
        }

        /// <summary>
        /// Queue.Dequeue() から値に変換し生成する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="q"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static IList<T> DequeueRange<T>(this Queue<T> q, int count) {
            // Returns at most count items, fewer if the queue runs out. A count of zero or less,
            // or a null queue, gives an empty list.
            var items = new List<T>();
            if(q == null) {
                return items;
            }

            for(var i = 0; i < count; i++) {
                if(q.Count <= 0) break;

                items.Add(q.Dequeue());
            }

            return items;
        }

        /// <summary>
        /// 先頭の要素を取り出す　なければデフォルト値を返す
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="q"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static T DequeueOrDefault<T>(this Queue<T> q, T defaultValue = default(T)) {
            // A null or empty queue returns defaultValue instead of throwing.
            if(q.IsNullOrEmpty()) {
                return defaultValue;
            }
            return q.Dequeue();
        }

        /// <summary>
        /// 先頭の要素を返す　なければデフォルト値を返す
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="q"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static T PeekOrDefault<T>(this Queue<T> q, T defaultValue = default(T)) {
            // Leaves the queue unchanged; a null or empty queue returns defaultValue.
            if(q.IsNullOrEmpty()) {
                return defaultValue;
            }
            return q.Peek();
        }
    }
}
