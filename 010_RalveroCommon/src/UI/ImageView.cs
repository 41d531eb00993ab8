/*
 * Draws an image at ViewScale and Offset, which map image pixels to client pixels, and draws
 * shapes and an optional status text over it. The wheel changes the scale so that the image point
 * under the cursor stays put, and AdjustZoom fits the whole image. Mouse events are passed to
 * MovableFrames, which hit-tests its items in image pixels, drags or resizes the one under the
 * cursor and raises its Moved event on release. Each item draws itself by converting its image
 * coordinates back through the view's RealToClient.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    public class ImageMouseEventArgs : MouseEventArgs
    {
        /// <summary>
        /// Button, clicks, client position and wheel delta are copied from the original event.
        /// </summary>
        public ImageMouseEventArgs(MouseEventArgs e, Point imageLocation) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            this.ImageLocation = imageLocation;
        }

        /// <summary>The point in image pixels.</summary>
        public Point ImageLocation { get; }
    }

    /// <summary>
    /// Shows an image zoomed (Zoom percent, ZoomMin..ZoomMax, by the wheel when WheelZoomEnabled)
    /// with frames and polygons over it that the mouse can move and resize. FormatMessage, when
    /// set, is shown at MessageAlign with {0} the zoom percent and {1}, {2} the image size.
    /// </summary>
    public class ImageView : Control
    {
        public ImageView()
        {
            // Selectable lets Focus take effect on a mouse press, which the wheel check relies on
            // when WheelZoomEnabledOnlyActive is set; ResizeRedraw repaints on every resize.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            this.MovableFrames = new MovableFrames(this);
        }

        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event EventHandler<ImageMouseEventArgs> ImageMouseDoubleClick = (s, e) => { };

        private Image _Image;
        /// <summary>
        /// Only repaints; the scale and offset stay as they were, so a new image of another size
        /// needs AdjustZoom to be fitted.
        /// </summary>
        public Image Image { get { return this._Image; } set { this._Image = value; this.Invalidate(); } }

        public MovableFrames MovableFrames { get; }
        public InterpolationMode InterpolationMode { get; set; } = InterpolationMode.Default;
        /// <summary>
        /// Zoom is ViewScale divided by this ratio: with a ratio of 1.5, a ViewScale of 1.5 reads
        /// as 100 percent.
        /// </summary>
        public double UiZoomRatio { get; set; } = 1;
        public int ZoomMin { get; set; } = 10;
        public int ZoomMax { get; set; } = 1000;
        public bool WheelZoomEnabled { get; set; } = true;
        /// <summary>The wheel zooms only while the view has the focus.</summary>
        public bool WheelZoomEnabledOnlyActive { get; set; }
        public string FormatMessage { get; set; } = "";
        public ContentAlignment MessageAlign { get; set; } = ContentAlignment.BottomRight;
        public int MessageControlMaxWidth { get; set; } = 200;
        public int MessageControlMaxHeight { get; set; } = 18;
        public int ZoomControlMaxWidth { get; set; } = 200;
        public int ZoomControlMaxHeight { get; set; } = 18;

        /// <summary>Image pixels to client pixels.</summary>
        internal float ViewScale { get; private set; } = 1;
        internal PointF Offset { get; private set; }

        /// <summary>
        /// Rounded to a whole percent; the wheel works from this rounded value.
        /// </summary>
        public double Zoom => Math.Round(this.ViewScale * 100 / this.UiZoomRatio);

        /// <summary>Fits the image into the view, centred.</summary>
        public void AdjustZoom() { if (this.Image != null) { this.AdjustZoom(this.Image.Size); } }

        public void AdjustZoom(Size size)
        {
            // An empty image size or a control with no area would give a zero or infinite scale,
            // so nothing changes.
            if (size.Width <= 0 || size.Height <= 0 || this.Width <= 0 || this.Height <= 0) { return; }
            // The smaller ratio makes the whole image fit: a 400x300 view and an 800x400 image
            // give min(0.5, 0.75) = 0.5, and the next line gives an offset of (0, 50).
            this.ViewScale = Math.Min((float)this.Width / size.Width, (float)this.Height / size.Height);
            this.Offset = new PointF((this.Width - size.Width * this.ViewScale) / 2, (this.Height - size.Height * this.ViewScale) / 2);
            this.Invalidate();
        }

        /// <summary>
        /// Inverse of RealToClient, rounded to the nearest image pixel, so all shape coordinates
        /// are whole pixels.
        /// </summary>
        internal Point ClientToReal(Point pt) => Point.Round(new PointF((pt.X - this.Offset.X) / this.ViewScale, (pt.Y - this.Offset.Y) / this.ViewScale));

        internal PointF RealToClient(PointF pt) => new PointF(pt.X * this.ViewScale + this.Offset.X, pt.Y * this.ViewScale + this.Offset.Y);

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!this.WheelZoomEnabled || (this.WheelZoomEnabledOnlyActive && !this.Focused)) { return; }
            // Each wheel notch multiplies the zoom by 1.25 or 0.8 whatever the size of Delta,
            // clamped to ZoomMin..ZoomMax: 100 goes to 125 or 80, and 1000 stays at 1000 when
            // zooming in.
            var zoom = Math.Max(this.ZoomMin, Math.Min(this.ZoomMax, this.Zoom * (e.Delta > 0 ? 1.25 : 0.8)));
            // Taken with the old scale, before ViewScale changes.
            var real = this.ClientToReal(e.Location);
            // The image point under the cursor stays under it.
            this.ViewScale = (float)(zoom * this.UiZoomRatio / 100);
            // Solves RealToClient(real) = e.Location for the new offset; as real is rounded, the
            // point may shift by under one image pixel.
            this.Offset = new PointF(e.X - real.X * this.ViewScale, e.Y - real.Y * this.ViewScale);
            this.Invalidate();
        }

        /// <summary>
        /// Focus is taken before the base and the shapes see the press, for any button.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) { this.Focus(); base.OnMouseDown(e); this.MovableFrames.OnMouseDown(e); }

        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); this.MovableFrames.OnMouseMove(e); }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); this.MovableFrames.OnMouseUp(e); }

        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); this.MovableFrames.OnClick(e); }

        /// <summary>
        /// The shapes' DoubleClick is raised for every double-click; ImageMouseDoubleClick only
        /// when the point lies inside the image, whose right and bottom edges Rectangle.Contains
        /// leaves out.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            this.MovableFrames.OnDoubleClick(e);
            if (this.Image != null && new Rectangle(Point.Empty, this.Image.Size).Contains(this.ClientToReal(e.Location)))
            {
                this.ImageMouseDoubleClick(this, new ImageMouseEventArgs(e, this.ClientToReal(e.Location)));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Painting order is background, image, shapes, text, so each layer covers the ones
            // before it.
            e.Graphics.Clear(this.BackColor);
            if (this.Image != null)
            {
                e.Graphics.InterpolationMode = this.InterpolationMode;
                e.Graphics.DrawImage(this.Image, this.Offset.X, this.Offset.Y, this.Image.Width * this.ViewScale, this.Image.Height * this.ViewScale);
            }
            this.MovableFrames.Draw(e.Graphics);
            // The message is placed and drawn even with no image, whose size is then reported as
            // 0.
            if (!string.IsNullOrEmpty(this.FormatMessage))
            {
                var text = string.Format(this.FormatMessage, this.Zoom, this.Image?.Width ?? 0, this.Image?.Height ?? 0);
                var size = new Size(Math.Min(this.MessageControlMaxWidth, this.Width), Math.Min(this.MessageControlMaxHeight, this.Height));
                var align = (int)this.MessageAlign;
                // ContentAlignment uses 1, 2, 4 for left, centre, right in the top row and the
                // same times 0x10 and 0x100 in the lower rows, and each of these modulo 15 gives
                // back 1, 2 or 4: MiddleCenter is 0x20 = 32, and 32 % 15 = 2, so centred.
                var x = align % 0x0F == 1 ? 0 : align % 0x0F == 2 ? (this.Width - size.Width) / 2 : this.Width - size.Width;
                // The magnitude picks the row: below 0x10 is the top row, below 0x100 the middle
                // one.
                var y = align < 0x10 ? 0 : align < 0x100 ? (this.Height - size.Height) / 2 : this.Height - size.Height;
                // Within its box the text is always right-aligned and centred vertically.
                TextRenderer.DrawText(e.Graphics, text, this.Font, new Rectangle(new Point(x, y), size), this.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }
    }

    public enum MovableFrameStyle
    {
        /// <summary>The name is drawn inside the frame.</summary>
        Inside,
        /// <summary>The name is drawn above the frame.</summary>
        Outside,
    }

    /// <summary>
    /// A shape over the image, in image pixels. Moved is raised when a drag has moved or resized it.
    /// </summary>
    public abstract class MovableItem
    {
        /// <summary>
        /// Not read by the view; TagOrDefault reads it back as a given type.
        /// </summary>
        public object Tag { get; set; }
        public string Name { get; set; } = "";
        public Color Color { get; set; } = Color.Red;
        public int Width { get; set; } = 2;
        public int LineAlpha { get; set; } = 255;
        /// <summary>
        /// Defaults to 0, so shapes are unfilled unless a fill alpha is set.
        /// </summary>
        public int FillAlpha { get; set; }
        /// <summary>Fill colour; empty fills with Color.</summary>
        public Color FillColor { get; set; } = Color.Empty;
        public bool Visible { get; set; } = true;
        public bool CanMove { get; set; } = true;
        /// <summary>The frame of a MovableFrame.</summary>
        public Rectangle Rect { get; set; }

        public event EventHandler Moved = (s, e) => { };

        /// <summary>
        /// Returns Tag when it is a TValue, otherwise the given default, also when Tag is null.
        /// </summary>
        public TValue TagOrDefault<TValue>(TValue defaultValue = default(TValue)) => this.Tag is TValue value ? value : defaultValue;

        /// <summary>
        /// Raised by MovableFrames on release, only after a drag that changed the shape.
        /// </summary>
        internal void OnMoved() => this.Moved(this, EventArgs.Empty);

        internal abstract bool Contains(Point real, float scale);

        internal abstract void MoveBy(Size delta);

        internal abstract void Draw(Graphics g, ImageView view);

        /// <summary>
        /// A new pen on each call; the callers dispose it with using.
        /// </summary>
        protected Pen CreatePen() => new Pen(Color.FromArgb(this.LineAlpha, this.Color), this.Width);

        protected Brush CreateBrush() => new SolidBrush(Color.FromArgb(this.FillAlpha, this.FillColor.IsEmpty ? this.Color : this.FillColor));
    }

    public class MovableFrame : MovableItem
    {
        public MovableFrameStyle Style { get; set; }
        /// <summary>The name is drawn on a box filled with the frame color.</summary>
        public bool NameIsFill { get; set; }
        /// <summary>The largest size, in client pixels, of the corner grip that resizes the frame.</summary>
        public int MaxGripSize { get; set; } = 10;
        public bool CanResize { get; set; } = true;
        /// <summary>A click inside the frame counts as a hit on it.</summary>
        public bool CanHitImage { get; set; } = true;
        /// <summary>Clicks outside the image do not reach the frame.</summary>
        public bool IgnoreOutRangeClick { get; set; }

        /// <summary>
        /// Resize grip as a distance in image pixels from the bottom-right corner.
        /// </summary>
        internal bool InGrip(Point real, float scale)
        {
            // A third of the shorter side in client pixels, capped at MaxGripSize, converted back
            // to image pixels and at least 1: a 60x30 frame at scale 2 gives 20, capped to 10,
            // hence 5 image pixels.
            var grip = Math.Max(1, Math.Min(this.MaxGripSize, Math.Min(this.Rect.Width, this.Rect.Height) * scale / 3) / scale);
            return this.CanResize && Math.Abs(real.X - this.Rect.Right) <= grip && Math.Abs(real.Y - this.Rect.Bottom) <= grip;
        }

        /// <summary>
        /// Read as (CanHitImage and inside) or in the grip; the rectangle grows by one pixel so a
        /// click on the border counts, and the grip reaches past the corner, so a frame with
        /// CanHitImage off is hit only at its grip.
        /// </summary>
        internal override bool Contains(Point real, float scale) => this.CanHitImage && Rectangle.Inflate(this.Rect, 1, 1).Contains(real) || this.InGrip(real, scale);

        internal override void MoveBy(Size delta) => this.Rect = new Rectangle(this.Rect.Location + delta, this.Rect.Size);

        /// <summary>
        /// The top-left corner stays; width and height never go below 1.
        /// </summary>
        internal void ResizeBy(Size delta) => this.Rect = new Rectangle(this.Rect.Location, new Size(Math.Max(1, this.Rect.Width + delta.Width), Math.Max(1, this.Rect.Height + delta.Height)));

        internal override void Draw(Graphics g, ImageView view)
        {
            var p0 = view.RealToClient(this.Rect.Location);
            var p1 = view.RealToClient(new Point(this.Rect.Right, this.Rect.Bottom));
            var rect = RectangleF.FromLTRB(p0.X, p0.Y, p1.X, p1.Y);
            // Filled first, so the outline stays visible over the fill.
            using (var brush = this.CreateBrush()) { g.FillRectangle(brush, rect); }
            using (var pen = this.CreatePen()) { g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height); }
            if (string.IsNullOrEmpty(this.Name)) { return; }
            var size = g.MeasureString(this.Name, view.Font);
            // Outside puts the name just above the top edge, Inside at the top-left corner within
            // the frame.
            var at = this.Style == MovableFrameStyle.Outside ? new PointF(rect.X, rect.Y - size.Height) : rect.Location;
            if (this.NameIsFill) { using (var brush = new SolidBrush(this.Color)) { g.FillRectangle(brush, new RectangleF(at, size)); } }
            // On a filled name box the text is black on a colour of brightness 0.5 or more and
            // white otherwise; without the box it takes the frame colour.
            using (var brush = new SolidBrush(this.NameIsFill ? (this.Color.GetBrightness() >= 0.5 ? Color.Black : Color.White) : this.Color)) { g.DrawString(this.Name, view.Font, brush, at); }
        }
    }

    /// <summary>A closed polygon; with CanAddPt a click on the image adds a point.</summary>
    public class MovablePolygon : MovableItem
    {
        public List<Point> Pts { get; set; } = new List<Point>();
        public bool CanAddPt { get; set; }

        internal override bool Contains(Point real, float scale)
        {
            // With fewer than three points there is no area, so the polygon is never hit.
            if (this.Pts.Count < 3) { return false; }
            using (var path = new GraphicsPath()) { path.AddPolygon(this.Pts.ToArray()); return path.IsVisible(real); }
        }

        /// <summary>
        /// Replaces Pts with a new list, so after a move the list handed to Add is no longer the
        /// one that is drawn or extended.
        /// </summary>
        internal override void MoveBy(Size delta) => this.Pts = this.Pts.Select(x => x + delta).ToList();

        internal override void Draw(Graphics g, ImageView view)
        {
            // One point draws only its marker, two a line, three or more a filled and outlined
            // polygon.
            if (!this.Pts.Any()) { return; }
            var pts = this.Pts.Select(x => view.RealToClient(x)).ToArray();
            using (var pen = this.CreatePen())
            {
                if (pts.Length >= 3)
                {
                    using (var brush = this.CreateBrush()) { g.FillPolygon(brush, pts); }
                    g.DrawPolygon(pen, pts);
                }
                else if (pts.Length == 2) { g.DrawLine(pen, pts[0], pts[1]); }
                // A 4-pixel square at each vertex, drawn in every case.
                foreach (var pt in pts) { g.DrawRectangle(pen, pt.X - 2, pt.Y - 2, 4, 4); }
            }
        }
    }

    /// <summary>
    /// The shapes over an ImageView and the mouse work on them: a left drag moves the shape under
    /// the cursor (or resizes a frame from its bottom-right grip).
    /// </summary>
    public class MovableFrames
    {
        private ImageView View { get; }
        /// <summary>
        /// Set only while the left button is held on a movable shape; null means no drag.
        /// </summary>
        private MovableItem Dragged { get; set; }
        private bool Resizing { get; set; }
        private Point DragLast { get; set; }
        private bool DragMoved { get; set; }

        internal MovableFrames(ImageView view) { this.View = view; }

        public List<MovableItem> Items { get; } = new List<MovableItem>();

        public event EventHandler Click = (s, e) => { };
        public event EventHandler DoubleClick = (s, e) => { };
        public event MouseEventHandler MouseDown = (s, e) => { };
        public event MouseEventHandler MouseUp = (s, e) => { };

        public MovableFrame Add(Rectangle rect)
        {
            var frame = new MovableFrame { Rect = rect };
            this.Items.Add(frame);
            this.View.Invalidate();
            return frame;
        }

        public MovablePolygon Add(List<Point> pts)
        {
            // The caller's list itself is stored, so points added by clicks show in it until a
            // move replaces it.
            var polygon = new MovablePolygon { Pts = pts };
            this.Items.Add(polygon);
            this.View.Invalidate();
            return polygon;
        }

        public Point ClientToReal(Point pt) => this.View.ClientToReal(pt);

        /// <summary>The topmost visible shape at the client point, if any.</summary>
        public bool IsHit(Point pt, out MovableItem item)
        {
            var real = this.View.ClientToReal(pt);
            // LastOrDefault takes the last matching item, which Draw paints last, so the topmost
            // shape wins.
            item = this.Items.LastOrDefault(x => x.Visible && x.Contains(real, this.View.ViewScale));
            return item != null;
        }

        public void Refresh() => this.View.Invalidate();

        /// <summary>
        /// Items are drawn in list order, so later ones cover earlier ones.
        /// </summary>
        internal void Draw(Graphics g) => this.Items.Where(x => x.Visible).ToList().ForEach(x => x.Draw(g, this.View));

        internal void OnMouseDown(MouseEventArgs e)
        {
            // Raised for every press, before the hit test decides whether a drag starts.
            this.MouseDown(this.View, e);
            if (e.Button != MouseButtons.Left || !this.IsHit(e.Location, out var item) || !item.CanMove) { return; }
            this.Dragged = item;
            // Decided once at the press: a frame grabbed at its grip is resized for the whole
            // drag, anything else is moved.
            this.Resizing = item is MovableFrame frame && frame.InGrip(this.View.ClientToReal(e.Location), this.View.ViewScale);
            // Deltas are taken in whole image pixels, so at high zoom a shape follows the mouse in
            // steps of one image pixel.
            this.DragLast = this.View.ClientToReal(e.Location);
            this.DragMoved = false;
        }

        internal void OnMouseMove(MouseEventArgs e)
        {
            if (this.Dragged == null) { return; }
            var real = this.View.ClientToReal(e.Location);
            var delta = new Size(real.X - this.DragLast.X, real.Y - this.DragLast.Y);
            // A move that stays within the same image pixel changes nothing and does not count as
            // a drag.
            if (delta.IsEmpty) { return; }
            if (this.Resizing) { ((MovableFrame)this.Dragged).ResizeBy(delta); } else { this.Dragged.MoveBy(delta); }
            this.DragLast = real;
            this.DragMoved = true;
            this.View.Invalidate();
        }

        internal void OnMouseUp(MouseEventArgs e)
        {
            var dragged = this.Dragged;
            // The drag ends before Moved is raised, so a handler sees no drag in progress.
            this.Dragged = null;
            if (dragged != null && this.DragMoved) { dragged.OnMoved(); }
            this.MouseUp(this.View, e);
        }

        internal void OnClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !this.DragMoved)
            {
                // Only the first visible polygon with CanAddPt gets the point, in image pixels,
                // and a press that dragged a shape adds none.
                var polygon = this.Items.OfType<MovablePolygon>().FirstOrDefault(x => x.Visible && x.CanAddPt);
                if (polygon != null) { polygon.Pts.Add(this.View.ClientToReal(e.Location)); this.View.Invalidate(); }
            }
            // Raised for every click, any button, whether or not a point was added.
            this.Click(this.View, e);
        }

        internal void OnDoubleClick(MouseEventArgs e) => this.DoubleClick(this.View, e);
    }
}
