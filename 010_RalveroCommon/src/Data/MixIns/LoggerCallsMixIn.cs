using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.Common
{
    // Utils members the logger (025) calls.
    public static partial class Utils
    {
        /// <summary>Random value in [min, max) (integral types) or [min, max] (float, double).</summary>
        public static T GetRandom<T>(T min, T max) where T : struct, IComparable<T>
        {
            double lo = Convert.ToDouble(min), hi = Convert.ToDouble(max), r;
            lock (_Random) r = _Random.NextDouble();
            var v = lo + r * (hi - lo);
            return (T)Convert.ChangeType(typeof(T) == typeof(float) || typeof(T) == typeof(double) ? v : Math.Floor(v), typeof(T));
        }
    }
}

namespace Ralvero.Common.Data
{
    public static partial class ListMixIn
    {
        /// <summary>Fills the list with count items made by creator(index).</summary>
        public static void Initialize<T>(this List<T> list, int count, Func<int, T> creator) => list.Initialize(creator, count);
    }
}
