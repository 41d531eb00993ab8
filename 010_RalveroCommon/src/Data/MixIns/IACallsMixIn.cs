using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Ralvero.Common.Data
{
    // Mixins 015 (Ralvero.Common.IA) calls that were not written yet.

    public static partial class DirectoryInfoMixIn
    {
        public static DirectoryInfo GetDirectory(this DirectoryInfo dir, string name) => new DirectoryInfo(Path.Combine(dir.FullName, name));
    }

    public static class ObjectMixIn
    {
        /// <summary>
        /// Runs act on obj and gives obj back, for chained calls.
        /// </summary>
        public static T Doing<T>(this T obj, Action<T> act)
        {
            act(obj);
            return obj;
        }

        public static bool EqualsAny<T>(this T value, params T[] values) where T : struct, Enum => Array.IndexOf(values, value) >= 0;

        /// <summary>
        /// True when every bit of bits is set in value.
        /// </summary>
        public static bool AllBitOn<T>(this T value, T bits) where T : struct, Enum
        {
            var b = Convert.ToUInt64(bits);
            return (Convert.ToUInt64(value) & b) == b;
        }
    }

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

    public static class PointMixIn
    {
        public static Point GetOffset(this Point pt, Point offset) => new Point(pt.X + offset.X, pt.Y + offset.Y);
        public static Point GetOffset(this Point pt, int x, int y) => new Point(pt.X + x, pt.Y + y);
        public static Point GetDif(this Point pt, Point pt2) => new Point(pt.X - pt2.X, pt.Y - pt2.Y);
        public static Point Multiply(this Point pt, float value) => new Point((int)(pt.X * value), (int)(pt.Y * value));
        public static Point Divide(this Point pt, float value) => new Point((int)(pt.X / value), (int)(pt.Y / value));

        /// <summary>
        /// Direction from pt to pt2 in degrees (0 along +X, 90 along +Y).
        /// </summary>
        public static double GetAngle(this Point pt, Point pt2) => Math.Atan2(pt2.Y - pt.Y, pt2.X - pt.X) * 180 / Math.PI;
    }

    public static partial class ExceptionMixIn
    {
        /// <summary>
        /// The messages of the exception and its inner ones, one a line.
        /// </summary>
        public static string FormattedMessage(this Exception ex)
        {
            var lines = new List<string>();
            for (var e = ex; e != null; e = e.InnerException)
                lines.Add(e.Message);
            return string.Join(Environment.NewLine, lines);
        }
    }

    public static class AsyncWorkMixIn
    {
        public static bool Wait(this AsyncWork work, TimeSpan timeout) => work.Wait(false, timeout.TotalMilliseconds);
    }
}
