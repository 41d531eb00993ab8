/*
 * Wraps a List or Dictionary copied at construction so that items or values can be read and
 * replaced, but the count and the key set stay as built. Add, insert, remove and clear are
 * implemented explicitly and throw NotSupportedException, so callers reach them only through the
 * interface types. ReadOnlyDictionary wraps a dictionary without copying it, and OneBasedList
 * stores items in a dictionary keyed from 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Ralvero.Common.Data {
    /// <summary>A list whose length is fixed: items can be replaced but not added or removed.</summary>
    public class FixedList<T> : IList<T>, IReadOnlyList<T> {
        /// <summary>
        /// Copy of the constructor's sequence; its Count never changes after construction.
        /// </summary>
        private readonly List<T> _Items;

        public FixedList(IEnumerable<T> items) {
            _Items = new List<T>(items);
        }

        public T this[int index] {
            get => _Items[index];
            // Replaces in place; an index outside 0..Count-1 throws from List<T> instead of
            // growing the list.
            set => _Items[index] = value;
        }

        public int Count => _Items.Count;
        /// <summary>
        /// False because the indexer setter works, even though Add and Remove throw.
        /// </summary>
        public bool IsReadOnly => false;
        public int IndexOf(T item) => _Items.IndexOf(item);
        public bool Contains(T item) => _Items.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => _Items.CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => _Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        void ICollection<T>.Add(T item) => throw new NotSupportedException();
        void ICollection<T>.Clear() => throw new NotSupportedException();
        void IList<T>.Insert(int index, T item) => throw new NotSupportedException();
        bool ICollection<T>.Remove(T item) => throw new NotSupportedException();
        void IList<T>.RemoveAt(int index) => throw new NotSupportedException();
    }

    /// <summary>A dictionary whose keys are fixed: values of existing keys can be replaced, keys can't be added or removed.</summary>
    public class FixedDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IReadOnlyDictionary<TKey, TValue> {
        private readonly Dictionary<TKey, TValue> _Items;

        public FixedDictionary(IDictionary<TKey, TValue> items) {
            // The copy uses the default key comparer, not the one of items, so a case-insensitive
            // source becomes case-sensitive here.
            _Items = new Dictionary<TKey, TValue>(items);
        }

        public TValue this[TKey key] {
            get => _Items[key];
            set {
                // Checked first because the Dictionary indexer would add an unknown key; this
                // keeps the key set fixed.
                if (!_Items.ContainsKey(key)) throw new KeyNotFoundException(key?.ToString());
                _Items[key] = value;
            }
        }

        /// <summary>
        /// Live views of the inner dictionary; since no key is ever added or removed, Keys stays
        /// the same set.
        /// </summary>
        public ICollection<TKey> Keys => _Items.Keys;
        public ICollection<TValue> Values => _Items.Values;
        IEnumerable<TKey> IReadOnlyDictionary<TKey, TValue>.Keys => _Items.Keys;
        IEnumerable<TValue> IReadOnlyDictionary<TKey, TValue>.Values => _Items.Values;
        public int Count => _Items.Count;
        public bool IsReadOnly => false;
        public bool ContainsKey(TKey key) => _Items.ContainsKey(key);
        public bool TryGetValue(TKey key, out TValue value) => _Items.TryGetValue(key, out value);
        /// <summary>
        /// Matches only when the key is present and its value equals the pair's value.
        /// </summary>
        public bool Contains(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)_Items).Contains(item);
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => ((ICollection<KeyValuePair<TKey, TValue>>)_Items).CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => _Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        void IDictionary<TKey, TValue>.Add(TKey key, TValue value) => throw new NotSupportedException();
        bool IDictionary<TKey, TValue>.Remove(TKey key) => throw new NotSupportedException();
        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item) => throw new NotSupportedException();
        void ICollection<KeyValuePair<TKey, TValue>>.Clear() => throw new NotSupportedException();
        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item) => throw new NotSupportedException();
    }

    /// <summary>Read-only view of a dictionary.</summary>
    public class ReadOnlyDictionary<TKey, TValue> : System.Collections.ObjectModel.ReadOnlyDictionary<TKey, TValue> {
        /// <summary>
        /// Wraps dictionary without copying it, so later changes to it show through this view.
        /// </summary>
        public ReadOnlyDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary) { }
    }

    /// <summary>Items numbered from 1 (key) in the order given.</summary>
    public class OneBasedList<T> : Dictionary<int, T> {
        public OneBasedList() { }

        /// <summary>
        /// Keys run from 1 to n in enumeration order, e.g. ["a","b"] gives {1:"a", 2:"b"}; because
        /// this is a Dictionary, callers can still add or remove keys afterwards.
        /// </summary>
        public OneBasedList(IEnumerable<T> items) {
            int no = 1;
            foreach (var item in items) Add(no++, item);
        }
    }
}
