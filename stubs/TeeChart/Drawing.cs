// Stand-in for Steema TeeChart (not available here): the pens, brushes, fonts and canvas the
// chart's format objects hold. Written from what this suite's code calls; it keeps the settings.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    public enum BevelStyles { None, Lowered, Raised }

    public enum BufferStyle { None, Bitmap, DoubleBuffer, OptimizedBuffer, DoubleScreenBuffer, High }

    public class Gradient
    {
        public bool Visible { get; set; }
        public Color StartColor { get; set; } = Color.White;
        public Color EndColor { get; set; } = Color.Gray;
        public LinearGradientMode Direction { get; set; } = LinearGradientMode.Vertical;
    }

    public class ChartPen
    {
        public ChartPen() { }
        public ChartPen(Color color) { this.Color = color; }
        public Color Color { get; set; } = Color.Black;
        public int Width { get; set; } = 1;
        public bool Visible { get; set; } = true;
        public DashStyle Style { get; set; } = DashStyle.Solid;
        public LineCap EndCap { get; set; } = LineCap.Flat;
        /// <summary>Draws with the pen's own dash pattern.</summary>
        public bool UseStyling { get; set; }
        public Pen DrawingPen => new Pen(this.Color, this.Width) { DashStyle = this.Style, EndCap = this.EndCap };
    }

    public class ChartBrush
    {
        public Color Color { get; set; } = Color.White;
        public bool Visible { get; set; } = true;
        public bool Solid { get; set; } = true;
        public Gradient Gradient { get; } = new Gradient();
    }

    public class ChartFont
    {
        public string Name { get; set; } = SystemFonts.DefaultFont.Name;
        public float SizeFloat { get; set; } = 8;
        public int Size { get { return (int)this.SizeFloat; } set { this.SizeFloat = value; } }
        public bool Bold { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush { Color = Color.Black };
        public Shadow Shadow { get; } = new Shadow();
        public Color Color { get { return this.Brush.Color; } set { this.Brush.Color = value; } }
        /// <summary>A System.Drawing font made from these settings.</summary>
        public Font DrawingFont => new Font(this.Name, this.SizeFloat, this.Bold ? FontStyle.Bold : FontStyle.Regular);
    }

    public class Bevel
    {
        public BevelStyles Inner { get; set; }
        public BevelStyles Outer { get; set; }
        public int Width { get; set; } = 1;
        public Color ColorOne { get; set; } = Color.White;
        public Color ColorTwo { get; set; } = Color.Gray;
        public string StringColorOne { get; set; } = "WHITE";
        public string StringColorTwo { get; set; } = "GRAY";
    }

    public class Shadow
    {
        public bool Visible { get; set; }
        public int Width { get; set; } = 3;
        public int Height { get; set; } = 3;
        public Color Color { get; set; } = Color.DarkGray;
        public ChartBrush Brush { get; } = new ChartBrush();
    }

    /// <summary>
    /// The canvas handed to AfterDraw: a Graphics with the current pen, brush and font.
    /// </summary>
    public class Graphics3D
    {
        public Graphics3D() { }
        public Graphics3D(Graphics g) { this.Graphics = g; }

        public Graphics Graphics { get; set; }
        public BufferStyle BufferStyle { get; set; } = BufferStyle.DoubleBuffer;
        public ChartPen Pen { get; } = new ChartPen();
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartFont Font { get; } = new ChartFont();

        /// <summary>
        /// Draws at (x, y) with only the font's name, size, boldness and colour; unlike TeeChart,
        /// the font's Shadow and the canvas text alignment are not applied here.
        /// </summary>
        public void TextOut(int x, int y, string text)
        {
            using (var font = this.Font.DrawingFont)
            using (var brush = new SolidBrush(this.Font.Color))
            {
                this.Graphics.DrawString(text, font, brush, x, y);
            }
        }

        public float TextWidth(string text) { using (var font = this.Font.DrawingFont) { return this.Graphics.MeasureString(text, font).Width; } }

        public float TextHeight(string text) { using (var font = this.Font.DrawingFont) { return this.Graphics.MeasureString(text, font).Height; } }

        /// <summary>
        /// The fill is always the plain brush colour; the brush's Gradient and Solid settings are
        /// not used, unlike TeeChart, which paints a visible gradient.
        /// </summary>
        public void Rectangle(Rectangle rect)
        {
            if (this.Brush.Visible) { using (var b = new SolidBrush(this.Brush.Color)) { this.Graphics.FillRectangle(b, rect); } }
            if (this.Pen.Visible) { using (var p = this.Pen.DrawingPen) { this.Graphics.DrawRectangle(p, rect); } }
        }

        public void Rectangle(int left, int top, int right, int bottom) { this.Rectangle(System.Drawing.Rectangle.FromLTRB(left, top, right, bottom)); }

        public void Line(int x0, int y0, int x1, int y1) { using (var p = this.Pen.DrawingPen) { this.Graphics.DrawLine(p, x0, y0, x1, y1); } }

        /// <summary>A line from one point to the other with an arrow head at the second; scale multiplies the head.</summary>
        public void Arrow(bool filled, Point from, Point to, int headWidth, int headHeight, int z, double scale)
        {
            // The z argument is ignored and the arrow is drawn flat on Graphics, whereas TeeChart
            // places it at that depth when drawing in 3D.
            using (var p = this.Pen.DrawingPen)
            {
                var width = Math.Max(1, this.Pen.Width);
                p.CustomEndCap = new AdjustableArrowCap((float)Math.Max(1, headWidth * scale / width), (float)Math.Max(1, headHeight * scale / width), filled);
                this.Graphics.DrawLine(p, from, to);
            }
        }

        public void Draw(int x, int y, Image image) { this.Graphics.DrawImage(image, x, y); }

        public void DrawImage(Image image, Rectangle rect) { this.Graphics.DrawImage(image, rect); }
    }
}
