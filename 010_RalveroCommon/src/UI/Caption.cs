using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    public enum CaptionStyle
    {
        /// <summary>A raised bar.</summary>
        Normal,
        /// <summary>A flat bar.</summary>
        Flat,
    }

    /// <summary>
    /// A heading bar with its text; CaptionBackColor (Empty: the control color) fills the bar.
    /// </summary>
    public class Caption : Control
    {
        public Caption()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.Size = new Size(150, 24);
        }

        private CaptionStyle _Style;
        public CaptionStyle Style { get { return this._Style; } set { this._Style = value; this.Invalidate(); } }

        private Color _CaptionBackColor = Color.Empty;
        public Color CaptionBackColor { get { return this._CaptionBackColor; } set { this._CaptionBackColor = value; this.Invalidate(); } }

        protected override void OnTextChanged(System.EventArgs e) { base.OnTextChanged(e); this.Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var back = this.CaptionBackColor == Color.Empty ? SystemColors.Control : this.CaptionBackColor;
            using (var brush = new SolidBrush(back)) { e.Graphics.FillRectangle(brush, this.ClientRectangle); }
            if (this.Style == CaptionStyle.Normal) { ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, Border3DStyle.RaisedInner); }
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, Rectangle.Inflate(this.ClientRectangle, -4, 0), this.ForeColor, back, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
