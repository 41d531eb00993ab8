using System;
using System.Collections.Generic;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// Linear interpolation over the points (xs[i], ys[i]) between minIndex and maxIndex: the
    /// first segment whose x range holds x is used, so xs need not be sorted. Outside every
    /// segment the end value is taken, or with outRangeIsSweep the nearest end segment is
    /// extended.
    /// </summary>
    public static partial class Interpolation
    {
        private static bool InSegment<TX>(IList<TX> xs, int i, TX x) where TX : IComparable
        {
            var a = x.CompareTo(xs[i]);
            var b = x.CompareTo(xs[i + 1]);
            return (a >= 0 && b <= 0) || (a <= 0 && b >= 0);
        }

        /// <summary>
        /// The first segment from minIndex that holds x, or maxIndex when none does.
        /// </summary>
        private static int FindIndex<TX>(IList<TX> xs, TX x, int minIndex, int maxIndex) where TX : IComparable
        {
            for (var i = minIndex; i < maxIndex; i++)
            {
                if (InSegment(xs, i, x))
                    return i;
            }
            return maxIndex;
        }

        public static TY Find<TX, TY>(IList<TX> xs, IList<TY> ys, TX x, int minIndex, int maxIndex, bool outRangeIsSweep)
            where TX : IComparable, IConvertible
            where TY : IComparable, IConvertible
        {
            return Calc(xs, ys, x, minIndex, maxIndex, outRangeIsSweep, FindIndex(xs, x, minIndex, maxIndex));
        }

        /// <summary>
        /// defaultY when x is in no segment (or there are no points).
        /// </summary>
        public static TY FindOrDefault<TX, TY>(IList<TX> xs, IList<TY> ys, TX x, int minIndex, int maxIndex, TY defaultY)
            where TX : IComparable, IConvertible
            where TY : IComparable, IConvertible
        {
            var index = FindIndex(xs, x, minIndex, maxIndex);
            if (index < minIndex || index > maxIndex - 1)
                return defaultY;
            return Calc(xs, ys, x, minIndex, maxIndex, false, index);
        }

        /// <summary>
        /// The value on every segment that holds x.
        /// </summary>
        public static List<TY> FindAll<TX, TY>(IList<TX> xs, IList<TY> ys, TX x, int minIndex, int maxIndex)
            where TX : IComparable, IConvertible
            where TY : IComparable, IConvertible
        {
            var result = new List<TY>();
            for (var i = minIndex; i < maxIndex; i++)
            {
                if (InSegment(xs, i, x))
                    result.Add(Calc(xs[i], xs[i + 1], x, ys[i], ys[i + 1]));
            }
            return result;
        }

        /// <summary>
        /// Like Find, but the search starts at index (the segment of the previous call) and goes
        /// both ways, so walking along the points costs little; index is set to the segment found.
        /// </summary>
        public static TY Find2Way<TX, TY>(IList<TX> xs, IList<TY> ys, TX x, int minIndex, int maxIndex, bool outRangeIsSweep, ref int index)
            where TX : IComparable, IConvertible
            where TY : IComparable, IConvertible
        {
            var start = Math.Max(minIndex, Math.Min(index, maxIndex - 1));
            var found = maxIndex;
            for (var d = 0; start - d >= minIndex || start + d < maxIndex; d++)
            {
                if (start + d < maxIndex && InSegment(xs, start + d, x)) { found = start + d; break; }
                if (start - d >= minIndex && InSegment(xs, start - d, x)) { found = start - d; break; }
            }
            index = found;
            return Calc(xs, ys, x, minIndex, maxIndex, outRangeIsSweep, found);
        }
    }
}
