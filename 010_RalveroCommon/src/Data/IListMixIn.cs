/*
 * Extension helpers for lists and sequences: index checks, joining items into text, finding the
 * smallest or largest item within an index range, and a stable in-place insertion sort.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Common.Data
{
    public static partial class IListMixIn
    {
        /// <summary>
        /// True only for 0..Count-1; with Count 3, index 2 is true while 3 and -1 are false.
        /// </summary>
        public static bool ContainsIndex<T>(this IList<T> list, int index) => index >= 0 && index < list.Count;

        /// <summary>
        /// A null sequence gives an empty string instead of throwing.
        /// </summary>
        public static string JoinStr<T>(this IEnumerable<T> items, string separator) => string.Join(separator, items ?? Enumerable.Empty<T>());

        /// <summary>The items' texts joined by ", ".</summary>
        public static string JoinStr<T>(this IEnumerable<T> items, Func<T, string> toStr) => items.JoinStr(", ", toStr);

        /// <summary>
        /// Unlike the overload that takes only a separator, this one throws from Select when items
        /// is null.
        /// </summary>
        public static string JoinStr<T>(this IEnumerable<T> items, string separator, Func<T, string> toStr) =>
            string.Join(separator, items.Select(toStr));

        public static T GetMin<T>(this IList<T> list, int minIndex, int maxIndex) where T : IComparable =>
            list[list.GetMinIndex(minIndex, maxIndex)];

        /// <summary>
        /// Index of the smallest item from minIndex to maxIndex (both included); the first one
        /// on a tie.
        /// </summary>
        public static int GetMinIndex<T>(this IList<T> list, int minIndex, int maxIndex) where T : IComparable
        {
            // When maxIndex is below minIndex the loop does not run, and minIndex is returned
            // without being checked.
            var result = minIndex;
            for (var i = minIndex + 1; i <= maxIndex; i++)
            {
                // Strict less-than keeps the earlier index on a tie: [5,2,2] over 0..2 gives 1.
                if (list[i].CompareTo(list[result]) < 0)
                    result = i;
            }
            return result;
        }

        public static int GetMaxIndex<T>(this IList<T> list, int minIndex, int maxIndex) where T : IComparable
        {
            var result = minIndex;
            for (var i = minIndex + 1; i <= maxIndex; i++)
            {
                // Strict greater-than, so the first of several equal largest items wins.
                if (list[i].CompareTo(list[result]) > 0)
                    result = i;
            }
            return result;
        }

        /// <summary>
        /// Sorts in place by insertion, so items that compare equal keep their order.
        /// </summary>
        public static void InsertSort<T>(this IList<T> list, Comparison<T> comparison)
        {
            for (var i = 1; i < list.Count; i++)
            {
                var item = list[i];
                var j = i - 1;
                // Shifting only while the left item is strictly greater is what keeps equal items
                // in order; [3,1,2] becomes [1,3,2] after i=1 and [1,2,3] after i=2.
                while (j >= 0 && comparison(list[j], item) > 0)
                {
                    list[j + 1] = list[j];
                    j--;
                }
                list[j + 1] = item;
            }
        }
    }

    public static partial class IEnumerableMixIn
    {
        public static List<TResult> ToList<T, TResult>(this IEnumerable<T> items, Func<T, TResult> selector) =>
            items.Select(selector).ToList();
    }

    public static partial class IDictionaryMixIn
    {
        /// <summary>
        /// "key=value" pairs joined by separator.
        /// </summary>
        public static string JoinStr<TKey, TValue>(this IDictionary<TKey, TValue> dic, string separator) =>
            string.Join(separator, dic.Select(x => x.Key + "=" + x.Value));
    }
}
