/*
 * Draws a legend of colored items in a single row and lets the user tick them on and off. ItemRect
 * works out each item's rectangle from the current size and alignment. Painting and click testing
 * both use it, so a click lands on what was drawn. AddItem and ClearItem repaint, but changing
 * Items directly does not. A click only flips Checked and repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    public enum LegendItemAlignment { Left, Center, Right }

    /// <summary>
    /// A row of legend items, each a color mark MarkWidth wide and its name, ItemWidth by
    /// ItemHeight with ItemSeparatorSize between them. With CheckVisible each item has a check
    /// box that a click toggles (only on the box itself with CheckIsSwitchOnlyByGlyph).
    /// </summary>
    public class LegendView : Control
    {
        /// <summary>
        /// Side of the check box glyph in pixels; a 2 pixel gap follows the box, as it follows the
        /// color mark.
        /// </summary>
        private const int BoxSize = 12;

        public class Item
        {
            public string Name { get; set; }
            public Color Color { get; set; }
            public bool Checked { get; set; } = true;
        }

        public LegendView()
        {
            // Repaints on resize, since item positions depend on Width and Height.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public List<Item> Items { get; } = new List<Item>();
        public bool CheckVisible { get; set; }
        public bool CheckIsSwitchOnlyByGlyph { get; set; }
        /// <summary>Items may be kept for series that are hidden.</summary>
        public bool CanContainInvisibleSeries { get; set; }
        /// <summary>Names are written in their item's color.</summary>
        public bool ColorTextEnabled { get; set; }
        public Color HighlightForeColor { get; set; } = Color.Empty;
        public LegendItemAlignment ItemAlignment { get; set; }
        public int ItemWidth { get; set; } = 100;
        public int ItemHeight { get; set; } = 20;
        public int ItemSeparatorSize { get; set; } = 1;
        public int MarkWidth { get; set; } = 20;
        public bool WordWrap { get; set; }

        public Item AddItem(string name, Color color)
        {
            var item = new Item { Name = name, Color = color };
            this.Items.Add(item);
            this.Invalidate();
            return item;
        }

        public void ClearItem()
        {
            this.Items.Clear();
            this.Invalidate();
        }

        private Rectangle ItemRect(int index)
        {
            // Example: 3 items of width 100 with separator 1 take 302 pixels; centred in a 400
            // wide control they start at (400 - 302) / 2 = 49, so item 2 starts at 49 + 2 * 101 =
            // 251. Right alignment gives a negative left when the items are wider than the
            // control.
            var total = this.Items.Count * this.ItemWidth + Math.Max(0, this.Items.Count - 1) * this.ItemSeparatorSize;
            var left = this.ItemAlignment == LegendItemAlignment.Left ? 0 : this.ItemAlignment == LegendItemAlignment.Right ? this.Width - total : (this.Width - total) / 2;
            return new Rectangle(left + index * (this.ItemWidth + this.ItemSeparatorSize), (this.Height - this.ItemHeight) / 2, this.ItemWidth, this.ItemHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (var i = 0; i < this.Items.Count; i++)
            {
                var item = this.Items[i];
                var rect = this.ItemRect(i);
                var x = rect.Left;
                if (this.CheckVisible)
                {
                    ControlPaint.DrawCheckBox(e.Graphics, x, rect.Top + (rect.Height - BoxSize) / 2, BoxSize, BoxSize, item.Checked ? ButtonState.Checked : ButtonState.Normal);
                    x += BoxSize + 2;
                }
                // The color mark is a bar 4 pixels high, centred in the item, after the check box
                // when it is shown.
                using (var brush = new SolidBrush(item.Color)) { e.Graphics.FillRectangle(brush, x, rect.Top + rect.Height / 2 - 2, this.MarkWidth, 4); }
                x += this.MarkWidth + 2;
                var fore = this.ColorTextEnabled ? item.Color : this.ForeColor;
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | (this.WordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.EndEllipsis);
                // The name gets the rest of the item; without WordWrap a long name ends in an
                // ellipsis.
                TextRenderer.DrawText(e.Graphics, item.Name, this.Font, Rectangle.FromLTRB(x, rect.Top, rect.Right, rect.Bottom), fore, flags);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!this.CheckVisible) { return; }
            for (var i = 0; i < this.Items.Count; i++)
            {
                var rect = this.ItemRect(i);
                // With CheckIsSwitchOnlyByGlyph the hit area is the same square the box is drawn
                // in; otherwise it is the whole item.
                var hit = this.CheckIsSwitchOnlyByGlyph ? new Rectangle(rect.Left, rect.Top + (rect.Height - BoxSize) / 2, BoxSize, BoxSize) : rect;
                if (!hit.Contains(e.Location)) { continue; }
                this.Items[i].Checked = !this.Items[i].Checked;
                this.Invalidate();
            }
        }
    }
}
