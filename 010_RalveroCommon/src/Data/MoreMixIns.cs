using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq.Expressions;

namespace Ralvero.Common.Data
{
    public static partial class TimeSpanMixIn
    {
        public static TimeSpan Abs(this TimeSpan span) => span.Duration();
    }

    public static partial class TypeMixIn
    {
        /// <summary>
        /// A new instance by the public or non-public parameterless constructor.
        /// </summary>
        public static object CreateInstance(this Type type) => Activator.CreateInstance(type, true);
    }

    public static partial class ExpressionMixIn
    {
        /// <summary>
        /// From "x => x.Member": the member's name, a setter and the compiled getter.
        /// </summary>
        public static void GetNameAndGetterSetter<T, TValue>(Expression<Func<T, TValue>> getter, out string name, out Action<T, TValue> setter, out Func<T, TValue> getterFunc)
        {
            var body = getter.Body is UnaryExpression u ? u.Operand : getter.Body;
            name = ((MemberExpression)body).Member.Name;
            var value = Expression.Parameter(typeof(TValue), "value");
            setter = Expression.Lambda<Action<T, TValue>>(Expression.Assign(body, value), getter.Parameters[0], value).Compile();
            getterFunc = getter.Compile();
        }
    }

    public static partial class FileInfoMixIn
    {
        public static void WriteAllBytes(this FileInfo file, byte[] bytes) => File.WriteAllBytes(file.FullName, bytes);

        /// <summary>
        /// write fills a temporary file beside the file, which then replaces it, so a failed
        /// write never leaves a half-written file.
        /// </summary>
        public static void WriteSafe(this FileInfo file, Action<FileInfo> write)
        {
            file.Directory.Create();
            var temp = new FileInfo(file.FullName + ".tmp");
            try
            {
                write(temp);
                if (File.Exists(file.FullName))
                    File.Delete(file.FullName);
                File.Move(temp.FullName, file.FullName);
            }
            finally
            {
                if (File.Exists(temp.FullName))
                    File.Delete(temp.FullName);
            }
            file.Refresh();
        }
    }

    public static partial class PointMixIn
    {
        public static Point Transform(this Point pt, Matrix mat) => Point.Round(((PointF)pt).Transform(mat));

        /// <summary>The rectangle with the two points as opposite corners.</summary>
        public static Rectangle ToRect(this Point pt1, Point pt2) =>
            Rectangle.FromLTRB(Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y), Math.Max(pt1.X, pt2.X), Math.Max(pt1.Y, pt2.Y));

        public static PointF Transform(this PointF pt, Matrix mat)
        {
            var pts = new[] { pt };
            mat.TransformPoints(pts);
            return pts[0];
        }

        public static SizeF ToSizeF(this PointF pt) => new SizeF(pt);
    }

    public static partial class RectangleMixIn
    {
        public static RectangleF ToRectF(this Rectangle rect) => rect;
    }
}
