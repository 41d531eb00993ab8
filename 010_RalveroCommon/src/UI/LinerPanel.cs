/*
 * Lays a panel's children out in one horizontal row and, as an extender provider, gives each child
 * HorizontalDock and VerticalDock properties in the designer. Docks are kept in two dictionaries
 * keyed by control, with Left and Center as defaults. Setting a dock, showing the panel or
 * changing the header's visibility runs layout again. OnLayout takes the controls from
 * LaidOutControls and places Left ones from the left edge and Right ones from the right edge. It
 * then fits Center and Fill ones into the span left between them, and Place sets each control's
 * vertical position and height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    public enum LinerPanelHorizontalDock
    {
        /// <summary>Not laid out: the control keeps its own location.</summary>
        None,
        Left,
        Center,
        Right,
        Fill,
    }

    public enum LinerPanelVerticalDock
    {
        Top,
        Center,
        Bottom,
        Fill,
    }

    /// <summary>
    /// Header label at the left end of a LinerPanel. FontSize 0 keeps the panel's font.
    /// </summary>
    public class LinerPanelHeader : Label
    {
        /// <summary>Visible as set, whether or not the panel is shown.</summary>
        internal bool Shown { get; private set; } = true;

        /// <summary>
        /// Shown keeps the requested value because Visible reads false while the panel is hidden;
        /// Parent is still null when the panel's constructor sets Visible before the header is
        /// added.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            this.Shown = value;
            base.SetVisibleCore(value);
            this.Parent?.PerformLayout();
        }

        private float _FontSize;
        public float FontSize
        {
            get { return this._FontSize; }
            set
            {
                this._FontSize = value;
                // Only a positive size builds a new font in the current family and style; setting
                // 0 afterwards keeps the last font.
                if (value > 0) { this.Font = new Font(this.Font.FontFamily, value, this.Font.Style); }
            }
        }
    }

    /// <summary>
    /// Lays its controls out in one row: Left controls from the left edge, Right ones from the right
    /// edge (both in docking order, the last added first), Center ones in the middle of the space
    /// left, Fill ones share that space. Each control is placed vertically by its vertical dock.
    /// </summary>
    [ProvideProperty("HorizontalDock", typeof(Control))]
    [ProvideProperty("VerticalDock", typeof(Control))]
    public class LinerPanel : Panel, IExtenderProvider
    {
        /// <summary>
        /// Entries are dropped in OnControlRemoved; a control without an entry gets the default
        /// dock.
        /// </summary>
        private Dictionary<Control, LinerPanelHorizontalDock> HorizontalDocks { get; } = new Dictionary<Control, LinerPanelHorizontalDock>();
        private Dictionary<Control, LinerPanelVerticalDock> VerticalDocks { get; } = new Dictionary<Control, LinerPanelVerticalDock>();

        public LinerPanel()
        {
            this.Header = new LinerPanelHeader { AutoSize = false, Width = 150, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
            this.Controls.Add(this.Header);
            // The header has no horizontal entry, so it docks Left; vertical Fill stretches it
            // over the panel's height.
            this.SetVerticalDock(this.Header, LinerPanelVerticalDock.Fill);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// With no setter on the property, the designer saves the header's own properties instead
        /// of creating a new instance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinerPanelHeader Header { get; }

        private Color _UnderlineColor = SystemColors.ControlDark;
        public Color UnderlineColor { get { return this._UnderlineColor; } set { this._UnderlineColor = value; this.Invalidate(); } }

        private bool _UnderlineVisible;
        public bool UnderlineVisible { get { return this._UnderlineVisible; } set { this._UnderlineVisible = value; this.Invalidate(); } }

        /// <summary>
        /// The dock properties are offered only on direct children of this panel.
        /// </summary>
        bool IExtenderProvider.CanExtend(object extendee) { return extendee is Control c && c.Parent == this; }

        public LinerPanelHorizontalDock GetHorizontalDock(Control control)
        {
            return this.HorizontalDocks.TryGetValue(control, out var dock) ? dock : LinerPanelHorizontalDock.Left;
        }

        public void SetHorizontalDock(Control control, LinerPanelHorizontalDock dock)
        {
            this.HorizontalDocks[control] = dock;
            this.PerformLayout();
        }

        public LinerPanelVerticalDock GetVerticalDock(Control control)
        {
            return this.VerticalDocks.TryGetValue(control, out var dock) ? dock : LinerPanelVerticalDock.Center;
        }

        public void SetVerticalDock(Control control, LinerPanelVerticalDock dock)
        {
            this.VerticalDocks[control] = dock;
            this.PerformLayout();
        }

        /// <summary>
        /// A child of a hidden panel reports Visible false, so while the panel is hidden every
        /// child counts; the panel lays out again when it is shown.
        /// </summary>
        private List<Control> LaidOutControls()
        {
            // Reverse puts the last added control first; the header goes in at index 0, so it
            // leads the Left controls at the left edge.
            var list = this.Controls.Cast<Control>().Reverse().Where(x => x != this.Header && (x.Visible || !this.Visible)).ToList();
            if (this.Header.Shown) { list.Insert(0, this.Header); }
            return list;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var rc = this.DisplayRectangle;
            var controls = this.LaidOutControls().Where(x => this.GetHorizontalDock(x) != LinerPanelHorizontalDock.None).ToList();
            var left = rc.Left;
            var right = rc.Right;
            foreach (var c in controls.Where(x => this.GetHorizontalDock(x) == LinerPanelHorizontalDock.Left))
            {
                // Example: with rc.Left 0, a 150 wide header with margins of 3 goes at x 3 and
                // left moves to 156.
                this.Place(c, left + c.Margin.Left, c.Width, rc);
                left += c.Margin.Horizontal + c.Width;
            }
            foreach (var c in controls.Where(x => this.GetHorizontalDock(x) == LinerPanelHorizontalDock.Right))
            {
                // The edge moves before placing: from 500, a control 80 wide with margins of 3
                // moves it to 414 and goes at x 417.
                right -= c.Margin.Horizontal + c.Width;
                this.Place(c, right + c.Margin.Left, c.Width, rc);
            }
            var fills = controls.Where(x => this.GetHorizontalDock(x) == LinerPanelHorizontalDock.Fill).ToList();
            var centers = controls.Where(x => this.GetHorizontalDock(x) == LinerPanelHorizontalDock.Center).ToList();
            var centerWidth = centers.Sum(x => x.Margin.Horizontal + x.Width);
            // Fills share the space left after the Center controls evenly, and each fill's margins
            // come out of its share: from left 156 to right 414 with two fills and no centres,
            // each gets 129 and is 123 wide. When the edges cross, fills get 0.
            var fillWidth = fills.Any() ? Math.Max(0, right - left - centerWidth) / fills.Count : 0;
            // Without fills, the Center controls are centred as a group in the free span; with
            // fills they start at left.
            var x0 = fills.Any() ? left : left + Math.Max(0, right - left - centerWidth) / 2;
            // Fill and Center controls are placed together in list order, so a Center control
            // between two fills stays between them.
            foreach (var c in controls.Where(x => fills.Contains(x) || centers.Contains(x)))
            {
                var width = fills.Contains(c) ? Math.Max(0, fillWidth - c.Margin.Horizontal) : c.Width;
                this.Place(c, x0 + c.Margin.Left, width, rc);
                x0 += c.Margin.Horizontal + width;
            }
        }

        private void Place(Control c, int x, int width, Rectangle rc)
        {
            var height = c.Height;
            int y;
            switch (this.GetVerticalDock(c))
            {
                case LinerPanelVerticalDock.Top: y = rc.Top + c.Margin.Top; break;
                case LinerPanelVerticalDock.Bottom: y = rc.Bottom - c.Margin.Bottom - height; break;
                case LinerPanelVerticalDock.Fill: y = rc.Top + c.Margin.Top; height = Math.Max(0, rc.Height - c.Margin.Vertical); break;
                // Center ignores the margins, so a control 20 high in a 30 high area goes 5 below
                // rc.Top; only Fill changes the height.
                default: y = rc.Top + (rc.Height - height) / 2; break;
            }
            c.SetBounds(x, y, width, height);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var controls = this.LaidOutControls();
            // The width sums every control LaidOutControls returns, those docked None included,
            // using the current width of controls that don't auto-size; called while the panel is
            // hidden, it also counts children hidden on their own.
            var width = controls.Sum(x => x.Margin.Horizontal + (x.AutoSize ? x.PreferredSize.Width : x.Width));
            // Fill controls are left out because they take whatever height the panel has; with no
            // other controls the height is 0 plus padding.
            var height = controls.Where(x => this.GetVerticalDock(x) != LinerPanelVerticalDock.Fill).Select(x => x.Margin.Vertical + x.Height).DefaultIfEmpty(0).Max();
            return new Size(width + this.Padding.Horizontal, height + this.Padding.Vertical);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The set of counted children depends on the panel's own visibility, so it changes
            // when the panel is shown or hidden.
            this.PerformLayout();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            this.HorizontalDocks.Remove(e.Control);
            this.VerticalDocks.Remove(e.Control);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.UnderlineVisible)
            {
                using (var pen = new Pen(this.UnderlineColor))
                {
                    // The underline is the bottom pixel row.
                    e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
                }
            }
        }
    }

    /// <summary>
    /// A vertical line between the controls of a LinerPanel.
    /// </summary>
    public class LinerPanelSeparator : Control
    {
        public LinerPanelSeparator()
        {
            this.Size = new Size(9, 20);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        private Color _SeparatorColor = SystemColors.ControlDark;
        public Color SeparatorColor { get { return this._SeparatorColor; } set { this._SeparatorColor = value; this.Invalidate(); } }

        private int _SeparatorWidth = 1;
        public int SeparatorWidth { get { return this._SeparatorWidth; } set { this._SeparatorWidth = value; this.Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var rc = new Rectangle(this.Padding.Left, this.Padding.Top, this.Width - this.Padding.Horizontal, this.Height - this.Padding.Vertical);
            using (var brush = new SolidBrush(this.SeparatorColor))
            {
                // The bar is centred in the padded area: width 9 and SeparatorWidth 1 put it at x
                // 4.
                e.Graphics.FillRectangle(brush, rc.Left + (rc.Width - this.SeparatorWidth) / 2, rc.Top, this.SeparatorWidth, rc.Height);
            }
        }
    }
}
