using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Common.Data {
    public static partial class IEnumerableMixIn {
        /// <summary>
        /// Any() reads the first item, so a sequence that can be read only once loses that item for
        /// later reads.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items) => items == null || !items.Any();
        public static bool IsNotEmpty<T>(this IEnumerable<T> items) => !items.IsNullOrEmpty();

        /// <summary>Each item with its position: foreach (var (item, i) in items.AndIndex()).</summary>
        public static IEnumerable<(T item, int index)> AndIndex<T>(this IEnumerable<T> items) => items.Select((x, i) => (x, i));

        /// <summary>A parallel query on at most half the processors (at least one), leaving the rest to the screen.</summary>
        public static ParallelQuery<T> AsLimitedParallel<T>(this IEnumerable<T> items) =>
            items.AsParallel().WithDegreeOfParallelism(Math.Max(1, Environment.ProcessorCount / 2));

        public static IEnumerable<T> Flat<T>(this IEnumerable<IEnumerable<T>> items) => items.SelectMany(x => x);
        public static IEnumerable<T> RemoveNull<T>(this IEnumerable<T> items) where T : class => items.Where(x => x != null);
        /// <summary>
        /// An IList comes back as the same instance, so changes to it show in the caller's list.
        /// Anything else is copied.
        /// </summary>
        public static IList<T> CastOrToIList<T>(this IEnumerable<T> items) => items as IList<T> ?? items.ToList();
        /// <summary>
        /// Precision beyond float is lost, and values beyond the float range become infinity.
        /// </summary>
        public static IEnumerable<float> ToFloats(this IEnumerable<double> items) => items.Select(x => (float)x);
        public static TResult[] ToArray<T, TResult>(this IEnumerable<T> items, Func<T, TResult> selector) => items.Select(selector).ToArray();

        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> items) => items.OrderBy(x => x);

        /// <summary>Descending when descending is true (callers take the newest / best first), else ascending.</summary>
        public static IOrderedEnumerable<T> OrderBy<T, TKey>(this IEnumerable<T> items, bool descending, Func<T, TKey> keySelector) =>
            descending ? items.OrderByDescending(keySelector) : items.OrderBy(keySelector);

        /// <summary>The first item of each key.</summary>
        public static IEnumerable<T> Distinct<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector) => items.GroupBy(keySelector).Select(x => x.First());

        /// <summary>selector over the items of both lists at the same index, as far as the shorter one reaches.</summary>
        public static List<TResult> ToList<T1, T2, TResult>(this (List<T1> first, List<T2> second) lists, Func<T1, T2, TResult> selector) =>
            lists.first.Zip(lists.second, selector).ToList();

        /// <summary>The first item of each group of items that equals calls equal, in their order.</summary>
        public static IEnumerable<T> Distinct<T>(this IEnumerable<T> items, Func<T, T, bool> equals) {
            // The result is built eagerly. Each item is checked against every kept item, so the
            // cost grows with the square of the count.
            var ret = new List<T>();
            foreach (var item in items) {
                if (!ret.Any(x => equals(x, item))) ret.Add(item);
            }
            return ret;
        }

        public static T FirstOrDefault<T>(this IEnumerable<T> items, T defaultValue) {
            // The first item is returned even when it is null or default. defaultValue is given
            // only for an empty sequence.
            foreach (var item in items) return item;
            return defaultValue;
        }

        public static T FirstOrDefault<T>(this IEnumerable<T> items, Func<T, bool> predicate, T defaultValue) => items.Where(predicate).FirstOrDefault(defaultValue);

        public static T LastOrDefault<T>(this IEnumerable<T> items, T defaultValue) {
            // A sequence that is not an IList is fully copied just to reach its end.
            var list = items as IList<T> ?? items.ToList();
            return list.Count == 0 ? defaultValue : list[list.Count - 1];
        }

        public static IEnumerable<(T1, T2)> Zip<T1, T2>(this IEnumerable<T1> items1, IEnumerable<T2> items2) => items1.Zip(items2, (a, b) => (a, b));
        public static IEnumerable<(T1, T2)> Zip<T1, T2>(this (List<T1>, List<T2>) lists) => lists.Item1.Zip(lists.Item2);
        /// <summary>
        /// Stops at the shortest of the three sequences.
        /// </summary>
        public static IEnumerable<(T1, T2, T3)> Zip<T1, T2, T3>(this IEnumerable<T1> items1, IEnumerable<T2> items2, IEnumerable<T3> items3) =>
            items1.Zip(items2, (a, b) => (a, b)).Zip(items3, (ab, c) => (ab.a, ab.b, c));
        public static IEnumerable<(T1, T2, T3, T4)> Zip<T1, T2, T3, T4>(this IEnumerable<T1> items1, IEnumerable<T2> items2, IEnumerable<T3> items3, IEnumerable<T4> items4) =>
            items1.Zip(items2, items3).Zip(items4, (abc, d) => (abc.Item1, abc.Item2, abc.Item3, d));

        /// <summary>Every pair of items1 x items2.</summary>
        public static IEnumerable<(T1, T2)> Product<T1, T2>(this IEnumerable<T1> items1, IEnumerable<T2> items2) =>
            items1.SelectMany(a => items2.Select(b => (a, b)));

        /// <summary>
        /// The Any guard matters because Max over an empty sequence of value types throws. The
        /// sequence is enumerated twice.
        /// </summary>
        public static TResult MaxOrDefault<T, TResult>(this IEnumerable<T> items, Func<T, TResult> selector, TResult defaultValue) =>
            items.Any() ? items.Max(selector) : defaultValue;
        public static TResult MinOrDefault<T, TResult>(this IEnumerable<T> items, Func<T, TResult> selector, TResult defaultValue = default) =>
            items.Any() ? items.Min(selector) : defaultValue;
        public static T MaxOrDefault<T>(this IEnumerable<T> items, T defaultValue) => items.Any() ? items.Max() : defaultValue;
        public static T MinOrDefault<T>(this IEnumerable<T> items, T defaultValue) => items.Any() ? items.Min() : defaultValue;
        public static double AverageOrDefault(this IEnumerable<double> items) => items.AverageOrDefault(0);
        public static double AverageOrDefault(this IEnumerable<double> items, double defaultValue) => items.Any() ? items.Average() : defaultValue;
        public static double AverageOrDefault(this IEnumerable<float> items, double defaultValue) => items.Any() ? items.Average() : defaultValue;
        public static double AverageOrDefault(this IEnumerable<int> items, double defaultValue) => items.Any() ? items.Average() : defaultValue;

        /// <summary>Middle value (mean of the two middle values for an even count); NaN when empty.</summary>
        public static double Median(this IEnumerable<double> items) {
            // Sorted first, so the input order does not matter. NaN sorts first and is never
            // skipped.
            var list = items.OrderBy(x => x).ToList();
            if (list.Count == 0) return double.NaN;
            int mid = list.Count / 2;
            // {3, 1, 2} gives 2. {4, 1, 3, 2} has mid 2 and gives (2 + 3) / 2 = 2.5.
            return list.Count % 2 == 1 ? list[mid] : (list[mid - 1] + list[mid]) / 2;
        }

        public static bool IsUnique<T>(this IEnumerable<T> items) {
            var set = new HashSet<T>();
            // HashSet.Add returns false for a repeat, and All stops there. An empty sequence is
            // unique.
            return items.All(set.Add);
        }

        /// <summary>The item whose key is largest (first of equals); default when empty.</summary>
        public static T GetMaxItem<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector) => items.OrderByDescending(keySelector).FirstOrDefault();
        /// <summary>
        /// OrderBy is stable, so the first of equal keys wins. An empty sequence gives default.
        /// </summary>
        public static T GetMinItem<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector) => items.OrderBy(keySelector).FirstOrDefault();

        /// <summary>Index of the largest value (first of equals); -1 when empty.</summary>
        public static int GetMaxIndex<T>(this IEnumerable<T> items) where T : IComparable<T> {
            // ret < 0 means no item has been seen yet, so the first item is taken even though max
            // still holds default.
            int ret = -1, i = 0;
            T max = default(T);
            foreach (var v in items) {
                // A strict > keeps the first of equal values: {2, 5, 5} gives 1.
                if (ret < 0 || v.CompareTo(max) > 0) { ret = i; max = v; }
                i++;
            }
            return ret;
        }

        /// <summary>The value nearest to target; default when empty.</summary>
        public static DateTime GetNearestValue(this IEnumerable<DateTime> items, DateTime target) =>
            items.OrderBy(x => Math.Abs((x - target).Ticks)).FirstOrDefault();

        /// <summary>Every interval-th item starting at the first.</summary>
        public static IEnumerable<T> Interval<T>(this IEnumerable<T> items, int interval) => items.Where((x, i) => i % Math.Max(interval, 1) == 0);

        public static T[] Shuffle<T>(this IEnumerable<T> items) {
            var random = new Random();
            // OrderBy computes each item's key once, so every item gets a single random number to
            // sort by.
            return items.OrderBy(_ => random.Next()).ToArray();
        }

        /// <summary>ToDictionary that keeps the first value of a repeated key.</summary>
        public static Dictionary<TKey, TValue> ToDistinctDictionary<T, TKey, TValue>(this IEnumerable<T> items, Func<T, TKey> keySelector, Func<T, TValue> valueSelector) {
            var ret = new Dictionary<TKey, TValue>();
            foreach (var item in items) {
                var key = keySelector(item);
                // Later items with the same key are skipped without calling valueSelector. A null
                // key throws.
                if (!ret.ContainsKey(key)) ret.Add(key, valueSelector(item));
            }
            return ret;
        }

        /// <summary>
        /// No line break follows the last item.
        /// </summary>
        public static string JoinCRLF<T>(this IEnumerable<T> items) => string.Join("\r\n", items);

        /// <summary>
        /// Stops at the first item found in values. An empty values array gives false.
        /// </summary>
        public static bool ContainsAny<T>(this IEnumerable<T> items, params T[] values) => items.Any(values.Contains);
    }

    public static partial class ICollectionMixIn {
        public static void AddMany<T>(this ICollection<T> items, params T[] values) {
            foreach (var v in values) items.Add(v);
        }

        /// <summary>Disposes every item, then clears.</summary>
        public static void ClearAndDispose<T>(this ICollection<T> items) where T : IDisposable {
            // Null items are skipped. A Dispose that throws leaves the collection uncleared.
            foreach (var v in items) v?.Dispose();
            items.Clear();
        }
    }
}
