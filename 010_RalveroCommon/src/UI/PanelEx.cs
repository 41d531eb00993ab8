/*
 * Draws a panel's whole background itself: a solid back color chosen by hover and press state,
 * then a gradient fill and a border along one path whose corners are rounded, cut or square, then
 * separator lines beside each visible child. The mouse overrides keep the MouseOver and
 * MouseDowned flags current and invalidate, so the next paint picks the matching color. Two
 * further overrides let the owner turn off wheel scrolling and turn off scrolling a focused child
 * into view.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Panel with a gradient fill (FillColor, FillColor2 at FillColor2Position, FillColor3), a
    /// border whose corners are rounded by Curvature or cut by Cutting (each corner switched by its
    /// UseCurvature/UseCutting flag), separators between its children and hover/press colors.
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            // ResizeRedraw repaints the whole panel on every resize, which the path and gradient
            // need because they depend on the full size. Double buffering with all painting done
            // in WM_PAINT avoids flicker.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        /// <summary>
        /// Hides Panel.BorderStyle. This one is the dash pattern of the drawn border, not the
        /// native frame.
        /// </summary>
        public new DashStyle BorderStyle { get; set; } = DashStyle.Solid;
        /// <summary>
        /// With the default 0 no border is drawn.
        /// </summary>
        public int BorderWidth { get; set; }
        public int Curvature { get; set; }
        public int Cutting { get; set; }
        /// <summary>
        /// The default transparent colors have alpha 0, so no gradient is drawn until one fill
        /// color is opaque.
        /// </summary>
        public Color FillColor { get; set; } = Color.Transparent;
        public Color FillColor2 { get; set; } = Color.Transparent;
        public float FillColor2Position { get; set; } = 0.5f;
        /// <summary>
        /// Empty means the gradient ends in FillColor2.
        /// </summary>
        public Color FillColor3 { get; set; } = Color.Empty;
        public LinearGradientMode GradientMode { get; set; } = LinearGradientMode.ForwardDiagonal;
        /// <summary>
        /// Empty hover and press colors leave BackColor in use for those states.
        /// </summary>
        public Color MouseDownBackColor { get; set; } = Color.Empty;
        public Color MouseOverBackColor { get; set; } = Color.Empty;
        public bool MouseWheelEnabled { get; set; } = true;
        /// <summary>When false, a child getting the focus does not scroll the panel.</summary>
        public bool AutoScrollControlIntoView { get; set; } = true;
        public Color SeparatorColor { get; set; } = SystemColors.ControlDark;
        public int SeparatorWidth { get; set; } = 1;
        public bool ShowHSeparator { get; set; }
        public bool ShowVSeparator { get; set; }
        /// <summary>
        /// A corner is rounded when its curvature flag is set and Curvature is above 0. Otherwise
        /// it is cut when its cutting flag is set and Cutting is above 0, and square in every other
        /// case.
        /// </summary>
        public bool UseCurvatureLeftTop { get; set; } = true;
        public bool UseCurvatureRightTop { get; set; } = true;
        public bool UseCurvatureLeftBottom { get; set; } = true;
        public bool UseCurvatureRightBottom { get; set; } = true;
        public bool UseCuttingLeftTop { get; set; } = true;
        public bool UseCuttingRightTop { get; set; } = true;
        public bool UseCuttingLeftBottom { get; set; } = true;
        public bool UseCuttingRightBottom { get; set; } = true;

        private bool MouseOver { get; set; }
        private bool MouseDowned { get; set; }

        private GraphicsPath CreatePath(Rectangle rc)
        {
            var path = new GraphicsPath();
            // Both sizes are capped at half the shorter side: on a 100x40 rectangle a Curvature of
            // 30 becomes 20.
            int r(bool curve) => curve ? Math.Min(this.Curvature, Math.Min(rc.Width, rc.Height) / 2) : 0;
            int c(bool cut) => cut ? Math.Min(this.Cutting, Math.Min(rc.Width, rc.Height) / 2) : 0;
            void corner(int radius, int cut, float angle, int x, int y, int dx, int dy)
            {
                // x, y: the corner; dx, dy: the direction into the panel.
                if (radius > 0) { path.AddArc(dx > 0 ? x : x - radius * 2, dy > 0 ? y : y - radius * 2, radius * 2, radius * 2, angle, 90); }
                else if (cut > 0) { path.AddLine(angle == 180 || angle == 0 ? x : x + dx * cut, angle == 180 || angle == 0 ? y + dy * cut : y, angle == 180 || angle == 0 ? x + dx * cut : x, angle == 180 || angle == 0 ? y : y + dy * cut); }
                else { path.AddLine(x, y, x, y); }
            }
            // Corners are added clockwise from top left, each arc sweeping 90 degrees from its
            // start angle, so consecutive pieces join into straight edges. A square corner is a
            // zero-length line that keeps the edge going through the corner point. A cut of 10 at
            // the top left of (0,0,99,49) runs from (0,10) to (10,0).
            corner(r(this.UseCurvatureLeftTop), c(this.UseCuttingLeftTop), 180, rc.Left, rc.Top, 1, 1);
            corner(r(this.UseCurvatureRightTop), c(this.UseCuttingRightTop), 270, rc.Right, rc.Top, -1, 1);
            corner(r(this.UseCurvatureRightBottom), c(this.UseCuttingRightBottom), 0, rc.Right, rc.Bottom, -1, -1);
            corner(r(this.UseCurvatureLeftBottom), c(this.UseCuttingLeftBottom), 90, rc.Left, rc.Bottom, 1, -1);
            // Joins the last corner back to the first, which draws the left edge.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// The base background is not painted; this method covers the whole client area itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The press color wins over the hover color, and each is used only when not Empty.
            var back = this.MouseDowned && this.MouseDownBackColor != Color.Empty ? this.MouseDownBackColor
                : this.MouseOver && this.MouseOverBackColor != Color.Empty ? this.MouseOverBackColor : this.BackColor;
            using (var brush = new SolidBrush(back)) { e.Graphics.FillRectangle(brush, this.ClientRectangle); }
            // One pixel less in width and height keeps the right and bottom border lines inside
            // the client area.
            var rc = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // A panel 1 pixel wide or high has nothing to draw beyond the solid back color.
            if (rc.Width <= 0 || rc.Height <= 0) { return; }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var path = this.CreatePath(rc))
            {
                if (this.FillColor.A > 0 || this.FillColor2.A > 0 || this.FillColor3.A > 0)
                {
                    // Three color stops replace the brush's two end colors. FillColor2Position is
                    // clamped to 0..1, so a value of 1.4 acts as 1.
                    using (var brush = new LinearGradientBrush(rc, this.FillColor, this.FillColor3 == Color.Empty ? this.FillColor2 : this.FillColor3, this.GradientMode))
                    {
                        brush.InterpolationColors = new ColorBlend
                        {
                            Colors = new[] { this.FillColor, this.FillColor2, this.FillColor3 == Color.Empty ? this.FillColor2 : this.FillColor3 },
                            Positions = new[] { 0f, Math.Max(0f, Math.Min(1f, this.FillColor2Position)), 1f },
                        };
                        e.Graphics.FillPath(brush, path);
                    }
                }
                // The border is drawn after the fill so it stays on top along the same path.
                if (this.BorderWidth > 0)
                {
                    using (var pen = new Pen(this.BorderColor, this.BorderWidth) { DashStyle = this.BorderStyle })
                    {
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            }
            // Resetting anti-aliasing keeps the separator lines crisp.
            e.Graphics.SmoothingMode = SmoothingMode.Default;
            if (this.ShowHSeparator || this.ShowVSeparator)
            {
                using (var pen = new Pen(this.SeparatorColor, this.SeparatorWidth))
                {
                    foreach (Control c in this.Controls.Cast<Control>().Where(x => x.Visible))
                    {
                        // A line is drawn along each visible child's bottom edge unless that child
                        // reaches into the bottom padding. With height 100 and bottom padding 5, a
                        // child ending at 60 gets a line and one ending at 95 does not.
                        if (this.ShowHSeparator && c.Bottom < this.ClientSize.Height - this.Padding.Bottom) { e.Graphics.DrawLine(pen, c.Left, c.Bottom, c.Right, c.Bottom); }
                        // The same rule applies on the right side for vertical lines.
                        if (this.ShowVSeparator && c.Right < this.ClientSize.Width - this.Padding.Right) { e.Graphics.DrawLine(pen, c.Right, c.Top, c.Right, c.Bottom); }
                    }
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e) { this.MouseOver = true; this.Invalidate(); base.OnMouseEnter(e); }

        /// <summary>
        /// Leaving also clears the pressed state, so a press that leaves the panel does not keep
        /// the press color.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) { this.MouseOver = false; this.MouseDowned = false; this.Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseDown(MouseEventArgs e) { this.MouseDowned = true; this.Invalidate(); base.OnMouseDown(e); }

        protected override void OnMouseUp(MouseEventArgs e) { this.MouseDowned = false; this.Invalidate(); base.OnMouseUp(e); }

        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current position leaves the scroll position unchanged when a child
            // gets the focus.
            return this.AutoScrollControlIntoView ? base.ScrollToControl(activeControl) : this.AutoScrollPosition;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Skipping the base call blocks both wheel scrolling and the MouseWheel event.
            if (this.MouseWheelEnabled) { base.OnMouseWheel(e); }
        }
    }
}
