using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Common.Data {
    public static partial class IDictionaryMixIn {
        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key) => dic.ValueOrDefault(key, default(TValue));

        /// <summary>
        /// A null dictionary or a null key gives defaultValue instead of throwing.
        /// </summary>
        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key, TValue defaultValue) =>
            dic != null && key != null && dic.TryGetValue(key, out var value) ? value : defaultValue;

        /// <summary>The value of a key that may be missing (null): default then.</summary>
        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey? key) where TKey : struct =>
            key.HasValue ? dic.ValueOrDefault(key.Value) : default(TValue);

        /// <summary>Adds value as its text, as the SQL column/value lists take their numbers.</summary>
        public static void Add<T>(this IDictionary<string, string> dic, string key, T value) => dic.Add(key, value?.ToString());

        /// <summary>The value of key, added first (made by creator) when missing.</summary>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key, Func<TKey, TValue> creator) {
            if (!dic.TryGetValue(key, out var value)) {
                // creator runs only when the key is missing. If it throws, nothing is added.
                value = creator(key);
                dic.Add(key, value);
            }
            return value;
        }

        /// <summary>
        /// value is computed by the caller even when the key is already there.
        /// </summary>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key, TValue value) => dic.GetOrAdd(key, _ => value);

        /// <summary>The dictionary holds items only (items may come from the dictionary itself).</summary>
        public static void Initialize<TKey, TValue>(this IDictionary<TKey, TValue> dic, IEnumerable<KeyValuePair<TKey, TValue>> items) {
            // The items are copied before Clear. Without the copy, items drawn from this
            // dictionary would be emptied or would break the enumeration.
            var copy = items.ToList();
            dic.Clear();
            // A repeated key in items throws here, after Clear, and leaves only the items added
            // before it.
            dic.AddRange(copy);
        }

        /// <summary>The dictionary holds keys only, each value made by creator.</summary>
        public static void Initialize<TKey, TValue>(this IDictionary<TKey, TValue> dic, IEnumerable<TKey> keys, Func<TKey, TValue> creator) {
            var copy = keys.ToList();
            dic.Clear();
            foreach (var key in copy) dic.Add(key, creator(key));
        }

        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dic, IEnumerable<KeyValuePair<TKey, TValue>> items) {
            // Add throws on a key that is already present. Items added before it stay.
            foreach (var item in items) dic.Add(item.Key, item.Value);
        }

        public static void ForEach<TKey, TValue>(this IDictionary<TKey, TValue> dic, Action<TKey, TValue> action) {
            // Takes a snapshot, so action may add or remove entries without breaking the loop.
            foreach (var item in dic.ToList()) action(item.Key, item.Value);
        }

        public static ReadOnlyDictionary<TKey, TValue> AsReadOnly<TKey, TValue>(this IDictionary<TKey, TValue> dic) => new ReadOnlyDictionary<TKey, TValue>(dic);
        public static FixedDictionary<TKey, TValue> AsFixed<TKey, TValue>(this IDictionary<TKey, TValue> dic) => new FixedDictionary<TKey, TValue>(dic);

        /// <summary>Disposes every value, then clears.</summary>
        public static void ClearAndDispose<TKey, TValue>(this IDictionary<TKey, TValue> dic) where TValue : IDisposable {
            // Null values are skipped. A Dispose that throws stops the loop, and the dictionary is
            // not cleared.
            foreach (var v in dic.Values) v?.Dispose();
            dic.Clear();
        }
    }

    public static partial class KeyValuePairMixIn {
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items) => items.ToDictionary(x => x.Key, x => x.Value);
    }
}
