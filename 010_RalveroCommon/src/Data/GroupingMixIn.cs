namespace Ralvero.Common.Data {
    using System.Collections.Generic;
    using System.Linq;

    public static class GroupingMixIn {
        /// <summary>Splits a group into its key and its elements (<c>foreach (var (key, items) in groups)</c>).</summary>
        public static void Deconstruct<TKey, TElement>(this IGrouping<TKey, TElement> group, out TKey key, out IEnumerable<TElement> items) {
            key = group.Key;
            items = group;
        }
    }
}
