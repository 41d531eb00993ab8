using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ralvero.Common.Data {
    /// <summary>List.New(a, b, c), List.FromRange(start, end).</summary>
    public static class List {
        public static List<T> New<T>(params T[] items) => new List<T>(items);

        /// <summary>Items of different types (e.g. the parts of a key to join).</summary>
        public static List<object> New(params object[] items) => new List<object>(items);

        /// <summary>start, start+1, ... while not past end.</summary>
        public static List<T> FromRange<T>(T start, T end) where T : struct, IComparable<T> {
            var ret = new List<T>();
            double s = Convert.ToDouble(start), e = Convert.ToDouble(end);
            for (int i = 0; s + i <= e; i++) ret.Add((T)Convert.ChangeType(s + i, typeof(T)));
            return ret;
        }
    }

    public static partial class IListMixIn {
        public static IEnumerable<int> Indexes<T>(this IList<T> list) => Enumerable.Range(0, list.Count);
        public static int LastIndex<T>(this IList<T> list) => list.Count - 1;

        public static T ValueOrDefault<T>(this IList<T> list, int index) => list.ValueOrDefault(index, default(T));
        public static T ValueOrDefault<T>(this IList<T> list, int index, T defaultValue) =>
            list != null && index >= 0 && index < list.Count ? list[index] : defaultValue;

        /// <summary>Sets list[index] when index is inside the list.</summary>
        public static bool TrySet<T>(this IList<T> list, int index, T value) {
            if (index < 0 || index >= list.Count) return false;
            list[index] = value;
            return true;
        }

        /// <summary>value when the list holds it, else the first item.</summary>
        public static T ValidateValue<T>(this IList<T> list, T value) => list.Contains(value) ? value : list.FirstOrDefault();

        /// <summary>Items start..end (both included).</summary>
        public static List<T> GetRangeByIndex<T>(this IList<T> list, int startIndex, int endIndex) =>
            list.Skip(startIndex).Take(endIndex - startIndex + 1).ToList();

        /// <summary>Cuts or extends the list to count items, new ones made by creator.</summary>
        public static void Resize<T>(this IList<T> list, int count, Func<T> creator) => list.Resize(count, _ => creator());

        /// <summary>Cuts or extends the list to count items, new ones made by creator from their index.</summary>
        public static void Resize<T>(this IList<T> list, int count, Func<int, T> creator) {
            while (list.Count > count) list.RemoveAt(list.Count - 1);
            while (list.Count < count) list.Add(creator(list.Count));
        }
    }

    public static partial class ListMixIn {
        /// <summary>Adds item1 and item2 to the two parallel lists (e.g. names and values).</summary>
        public static void Add<T1, T2>(this (List<T1> list1, List<T2> list2) lists, T1 item1, T2 item2) {
            lists.list1.Add(item1);
            lists.list2.Add(item2);
        }

        /// <summary>Cuts or extends the list to count items, new ones set to value.</summary>
        public static void Resize<T>(this List<T> list, int count, T value) => list.Resize(count, () => value);
        public static void Resize<T>(this List<T> list, int count) => list.Resize(count, default(T));

        /// <summary>The list holds items only.</summary>
        public static void Initialize<T>(this List<T> list, IEnumerable<T> items) {
            var copy = items.ToList();
            list.Clear();
            list.AddRange(copy);
        }

        /// <summary>The list holds count copies of value.</summary>
        public static void Initialize<T>(this List<T> list, T value, int count) {
            list.Clear();
            list.AddRange(Enumerable.Repeat(value, count));
        }

        public static void CopyFrom<T>(this List<T> list, IEnumerable<T> items) => list.Initialize(items);

        /// <summary>Runs action on list and gives list back.</summary>
        public static List<T> To<T>(this List<T> list, Action<List<T>> action) {
            action(list);
            return list;
        }

        public static FixedList<T> AsFixed<T>(this List<T> list) => new FixedList<T>(list);

        /// <summary>The items without repeats, in first-seen order.</summary>
        public static List<T> RemoveOverlap<T>(this List<T> list) => list.Distinct().ToList();

        public static List<string> RemoveNullOrWhiteSpace(this List<string> list) => list.Where(x => !string.IsNullOrWhiteSpace(x)).ToList();

        /// <summary>Items also in items are moved to the end, in their order in list.</summary>
        public static void MoveLast<T>(this List<T> list, IEnumerable<T> items) {
            var moved = list.Where(items.Contains).ToList();
            list.RemoveAll(moved.Contains);
            list.AddRange(moved);
        }
    }

    public static partial class ArrayMixIn {
        /// <summary>Every (row, column) of a two-dimensional array as Point(row, column).</summary>
        public static IEnumerable<Point> Indexes<T>(this T[,] array) {
            for (int x = 0; x < array.GetLength(0); x++)
                for (int y = 0; y < array.GetLength(1); y++)
                    yield return new Point(x, y);
        }

        public static T Get<T>(this T[,] array, Point pos) => array[pos.X, pos.Y];
    }

    public static partial class ValueTupleMixIn {
        public static T Min<T>(this (T, T) pair) where T : IComparable<T> => pair.Item1.CompareTo(pair.Item2) <= 0 ? pair.Item1 : pair.Item2;
        public static T Max<T>(this (T, T) pair) where T : IComparable<T> => pair.Item1.CompareTo(pair.Item2) >= 0 ? pair.Item1 : pair.Item2;

        /// <summary>Indexes common to both lists (0 .. shorter count - 1).</summary>
        public static IEnumerable<int> Indexes<T1, T2>(this (List<T1>, List<T2>) lists) => Enumerable.Range(0, Math.Min(lists.Item1.Count, lists.Item2.Count));
    }
}
