/*
 * Extends Size with integer arithmetic, rounding, centre, containment, transformation and
 * enumeration helpers. Scaling goes through the SizeF helpers and rounds back to whole numbers.
 * Containment goes through RectangleF so that float points can be tested. GetPoints enumerates
 * every integer cell inside the size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Ralvero.Common.Data;

public static class SizeMixIn {
    /// <summary>
    /// Swaps the dimensions: (3,5) becomes (5,3).
    /// </summary>
    public static Size ChangeWidthHeight(this Size size) {
        return new Size(size.Height, size.Width);
    }

    public static Size GetDif(this Size size1, Size size2) {
        return new Size(size1.Width - size2.Width, size1.Height - size2.Height);
    }

    /// <summary>
    /// Subtracts the same value from both dimensions.
    /// </summary>
    public static Size GetDif(this Size size1, int value) {
        return size1.GetDif(new Size(value, value));
    }

    public static Size GetOffset(this Size size1, Size size2) {
        return new Size(size1.Width + size2.Width, size1.Height + size2.Height);
    }

    public static Size GetOffset(this Size size1, int value) {
        return size1.GetOffset(new Size(value, value));
    }

    public static Size GetAbs(this Size size) {
        return new Size(Math.Abs(size.Width), Math.Abs(size.Height));
    }

    /// <summary>
    /// Scales in float, then Size.Round rounds each half to even: (3,5) times 0.5 gives (1.5,2.5),
    /// which becomes (2,2).
    /// </summary>
    public static Size Multiply(this Size size, float value) {
        return Size.Round(((SizeF)size).Multiply(value));
    }

    public static Size Divide(this Size size, float value) {
        return Size.Round(((SizeF)size).Divide(value));
    }

    public static Rectangle ToRect(this Size size) {
        return new Rectangle(new Point(), size);
    }

    /// <summary>
    /// Integer division truncates: (5,7) gives (2,3).
    /// </summary>
    public static Point GetCenter(this Size size) {
        return new Point(size.Width / 2, size.Height / 2);
    }

    public static Point ToPoint(this Size size) {
        return (Point)size;
    }

    /// <summary>
    /// Applied through the Point conversion and cast back to Size.
    /// </summary>
    public static Size Transform(this Size size, Matrix mat) {
        return (Size)(size.ToPoint().Transform(mat));
    }

    public static void Deconstruct(this Size size, out int width, out int height) {
        width = size.Width;
        height = size.Height;
    }

    public static Size ToOver(this Size size, Size size2) {
        return new Size(size.Width.ToOver(size2.Width), size.Height.ToOver(size2.Height));
    }

    /// <summary>
    /// The product is computed in int and then converted to double.
    /// </summary>
    public static double Area(this Size size) {
        return size.Width * size.Height;
    }

    /// <summary>
    /// The rectangle is at the origin and its right and bottom edges are exclusive.
    /// </summary>
    public static bool Contains(this Size size, PointF pt) {
        return size.ToRect().ToRectF().Contains(pt);
    }

    public static bool Contains(this Size size, RectangleF rect) {
        return size.ToRect().ToRectF().Contains(rect);
    }

    /// <summary>
    /// Yields row by row, lazily: (2,2) gives (0,0), (1,0), (0,1), (1,1). It yields nothing when
    /// either dimension is zero or negative.
    /// </summary>
    public static IEnumerable<Point> GetPoints(this Size size) {
        for (int j = 0; j < size.Height; ++j) {
            for (int i = 0; i < size.Width; ++i) {
                yield return new Point(i, j);
            }
        }
    }
}
