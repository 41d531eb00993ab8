/*
 * Extends SizeF with scaling, centre, area, containment and conversion helpers, each returning a
 * new value and leaving the input unchanged. Several delegate to PointF, float and RectangleF
 * extensions, treating the size as a point or as a rectangle anchored at the origin.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Ralvero.Common.Data;

public static class SizeFMixIn {
    public static SizeF Multiply(this SizeF size, float value) {
        return new SizeF(size.Width * value, size.Height * value);
    }

    public static SizeF Divide(this SizeF size, float value) {
        return new SizeF(size.Width / value, size.Height / value);
    }

    public static PointF GetCenter(this SizeF size) {
        return new PointF(size.Width / 2f, size.Height / 2f);
    }

    /// <summary>
    /// The size is converted to a PointF, transformed as a point, then converted back.
    /// </summary>
    public static SizeF Transform(this SizeF size, Matrix mat) {
        return size.ToPointF().Transform(mat).ToSizeF();
    }

    public static void Deconstruct(this SizeF size, out float width, out float height) {
        width = size.Width;
        height = size.Height;
    }

    /// <summary>
    /// The float product is widened to double.
    /// </summary>
    public static double Area(this SizeF size) {
        return size.Width * size.Height;
    }

    /// <summary>
    /// Each dimension is passed separately to the float ToOver extension.
    /// </summary>
    public static SizeF ToOver(this SizeF size, SizeF size2) {
        return new SizeF(size.Width.ToOver(size2.Width), size.Height.ToOver(size2.Height));
    }

    public static RectangleF ToRectF(this SizeF size) {
        return new RectangleF(new PointF(), size);
    }

    /// <summary>
    /// Uses a rectangle at (0,0) whose right and bottom edges are exclusive, so for 10x10 the point
    /// (10,5) is outside.
    /// </summary>
    public static bool Contains(this SizeF size, PointF pt) {
        return size.ToRectF().Contains(pt);
    }

    public static bool Contains(this SizeF size, RectangleF rect) {
        return size.ToRectF().Contains(rect);
    }
}
