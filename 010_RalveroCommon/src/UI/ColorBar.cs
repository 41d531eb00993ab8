using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// A vertical color scale from MinValue (blue, bottom) to MaxValue (red, top) with the two
    /// values, a middle grid line and the Title. Align puts the bar at the left or right side.
    /// </summary>
    public class ColorBar : Control
    {
        public ColorBar()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Way4 Align { get; set; } = Way4.RightCenter;
        public int BarMargin { get; set; } = 20;
        public Color FrameColor { get; set; } = Color.Black;
        public Color GridColor { get; set; } = Color.Black;
        public double MinValue { get; set; }
        public double MaxValue { get; set; } = 100;
        public string Title { get; set; } = "";

        /// <summary>A bitmap of the bar zoom times larger, its text fontRatio times larger.</summary>
        public Bitmap CreateBitmapForPrint(double zoom, double fontRatio)
        {
            var bmp = new Bitmap(Math.Max(1, (int)(this.Width * zoom)), Math.Max(1, (int)(this.Height * zoom)));
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(this.Font.FontFamily, (float)(this.Font.Size * fontRatio / zoom), this.Font.Style))
            {
                g.Clear(Color.White);
                g.ScaleTransform((float)zoom, (float)zoom);
                this.Draw(g, font);
            }
            return bmp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.Draw(e.Graphics, this.Font);
        }

        private void Draw(Graphics g, Font font)
        {
            var barWidth = Math.Max(4, this.Width / 4);
            var left = this.Align == Way4.LeftCenter ? 2 : this.Width - barWidth - 2;
            var bar = new Rectangle(left, this.BarMargin, barWidth, Math.Max(1, this.Height - this.BarMargin * 2));
            using (var brush = new LinearGradientBrush(bar, Color.Red, Color.Blue, LinearGradientMode.Vertical))
            {
                brush.InterpolationColors = new ColorBlend
                {
                    Colors = new[] { Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue },
                    Positions = new[] { 0f, 0.25f, 0.5f, 0.75f, 1f },
                };
                g.FillRectangle(brush, bar);
            }
            using (var pen = new Pen(this.GridColor)) { g.DrawLine(pen, bar.Left, bar.Top + bar.Height / 2, bar.Right, bar.Top + bar.Height / 2); }
            using (var pen = new Pen(this.FrameColor)) { g.DrawRectangle(pen, bar); }
            using (var brush = new SolidBrush(this.ForeColor))
            {
                var textX = this.Align == Way4.LeftCenter ? bar.Right + 2 : 0;
                g.DrawString(this.Title, font, brush, 0, 0);
                g.DrawString(this.MaxValue.ToString("G4"), font, brush, textX, bar.Top);
                g.DrawString(this.MinValue.ToString("G4"), font, brush, textX, bar.Bottom - font.Height);
            }
        }
    }
}
