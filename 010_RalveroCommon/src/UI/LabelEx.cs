/*
 * Paints the label text itself when a gradient, a shadow or no wrapping is asked for, and leaves
 * painting to the base label otherwise. OnPaint finds the area inside the padding and turns
 * TextAlign into string alignments. It then draws the shadow copy first and the main text over it,
 * with a solid or gradient brush.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Label whose text may be drawn with a shadow (ShadowColor, moved by ShadowOffset) and a
    /// gradient from ForeColor to ForeColor2. Empty colors turn either off.
    /// </summary>
    public class LabelEx : Label
    {
        public Color ForeColor2 { get; set; } = Color.Empty;
        public LinearGradientMode GradientMode { get; set; } = LinearGradientMode.ForwardDiagonal;
        public Color ShadowColor { get; set; } = Color.Empty;
        public Point ShadowOffset { get; set; } = new Point(4, 4);
        /// <summary>Long lines wrap at the edge; otherwise they are cut.</summary>
        public bool WordWrap { get; set; } = true;

        /// <summary>Shows the texts one per line.</summary>
        public void SetMultiStrs(IEnumerable<string> strs)
        {
            this.Text = string.Join("\r\n", strs);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.ForeColor2 == Color.Empty && this.ShadowColor == Color.Empty && this.WordWrap) { base.OnPaint(e); return; }
            var rect = new Rectangle(this.Padding.Left, this.Padding.Top, this.ClientSize.Width - this.Padding.Horizontal, this.ClientSize.Height - this.Padding.Vertical);
            // Padding can leave no room to draw in, and a gradient brush can't be built on an
            // empty rectangle.
            if (rect.Width <= 0 || rect.Height <= 0) { return; }
            // ContentAlignment flags step by powers of 16 (1, 2, 4 on the top row, 0x10 to 0x40 in
            // the middle, 0x100 to 0x400 at the bottom), and 16 % 15 = 1, so % 15 gives the
            // column: BottomCenter is 0x200 = 512, and 512 % 15 = 2 gives Center; the row comes
            // from the magnitude.
            var format = new StringFormat(this.WordWrap ? 0 : StringFormatFlags.NoWrap)
            {
                Alignment = (int)this.TextAlign % 0x0F == 1 ? StringAlignment.Near : (int)this.TextAlign % 0x0F == 2 ? StringAlignment.Center : StringAlignment.Far,
                LineAlignment = (int)this.TextAlign < 0x10 ? StringAlignment.Near : (int)this.TextAlign < 0x100 ? StringAlignment.Center : StringAlignment.Far,
            };
            if (this.ShadowColor != Color.Empty)
            {
                using (var brush = new SolidBrush(this.ShadowColor))
                {
                    e.Graphics.DrawString(this.Text, this.Font, brush, new Rectangle(rect.Location + (Size)this.ShadowOffset, rect.Size), format);
                }
            }
            // The gradient spans the whole padded area rather than the glyphs, so short text shows
            // only part of it.
            using (Brush brush = this.ForeColor2 == Color.Empty ? (Brush)new SolidBrush(this.ForeColor) : new LinearGradientBrush(rect, this.ForeColor, this.ForeColor2, this.GradientMode))
            {
                e.Graphics.DrawString(this.Text, this.Font, brush, rect, format);
            }
        }
    }
}
