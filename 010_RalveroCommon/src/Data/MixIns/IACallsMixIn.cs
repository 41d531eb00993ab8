using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ralvero.Common.Data
{
    // Mixins 015 (Ralvero.Common.IA) calls that were not written yet.

    public static partial class ListMixIn
    {
        /// <summary>
        /// Fills the list with count items made by creator from their index.
        /// </summary>
        public static void Initialize<T>(this List<T> list, Func<int, T> creator, int count)
        {
            list.Clear();
            for (int i = 0; i < count; i++)
                list.Add(creator(i));
        }
    }

    public static partial class PointMixIn
    {
        public static PointF ToPointF(this Point pt) => new PointF(pt.X, pt.Y);
        public static Point GetOffset(this Point pt, int x, int y) => new Point(pt.X + x, pt.Y + y);
    }

    public static class AsyncWorkMixIn
    {
        public static bool Wait(this AsyncWork work, TimeSpan timeout) => work.Wait(false, timeout.TotalMilliseconds);
    }

    public static partial class RangeMixIn
    {
        /// <summary>
        /// count values evenly from Min to Max (count 1: Min).
        /// </summary>
        public static List<double> GetValues(this Range<double> range, int count)
        {
            if (count <= 1)
                return new List<double> { range.Min };
            var min = range.Min;
            var step = (range.Max - range.Min) / (count - 1);
            return Enumerable.Range(0, count).Select(i => min + step * i).ToList();
        }
    }

    public partial class IniFlow<T> : IEnumerable
    {
        /// <summary>
        /// A child config read and written in the current section and sub key.
        /// </summary>
        public void AddConfig(ConfigBase config)
        {
            AddStep(() => config.Read(Ini), () => config.Write(Ini, All));
        }

        /// <summary>
        /// Only for collection initializers of Add entries.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => Steps.GetEnumerator();
    }
}
