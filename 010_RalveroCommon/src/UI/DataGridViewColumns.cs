using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Check box column; with IsSwitchOnlyByGlyph a click changes the value only on the box itself.
    /// </summary>
    public class DataGridViewCheckBoxExColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckBoxExColumn() { this.CellTemplate = new DataGridViewCheckBoxExCell(); }

        public bool IsSwitchOnlyByGlyph { get; set; }

        public override object Clone()
        {
            var column = (DataGridViewCheckBoxExColumn)base.Clone();
            column.IsSwitchOnlyByGlyph = this.IsSwitchOnlyByGlyph;
            return column;
        }
    }

    public class DataGridViewCheckBoxExCell : DataGridViewCheckBoxCell
    {
        private const int GlyphSize = 14;

        /// <summary>The cell's context menu checks or unchecks every cell of its column.</summary>
        public bool AllSelectMenuUse { get; set; }

        public override object Clone()
        {
            var cell = (DataGridViewCheckBoxExCell)base.Clone();
            cell.AllSelectMenuUse = this.AllSelectMenuUse;
            return cell;
        }

        public override ContextMenuStrip GetInheritedContextMenuStrip(int rowIndex)
        {
            if (!this.AllSelectMenuUse) { return base.GetInheritedContextMenuStrip(rowIndex); }
            var menu = new ContextMenuStrip();
            menu.Items.Add(null, Properties.Resources.AllCheck, (s, e) => this.SetAll(true));
            menu.Items.Add(null, Properties.Resources.AllUncheck, (s, e) => this.SetAll(false));
            return menu;
        }

        private void SetAll(bool value)
        {
            foreach (DataGridViewRow row in this.DataGridView.Rows) { row.Cells[this.ColumnIndex].Value = value; }
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (this.OwningColumn is DataGridViewCheckBoxExColumn column && column.IsSwitchOnlyByGlyph)
            {
                var size = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                var glyph = new Rectangle((size.Width - GlyphSize) / 2, (size.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
                if (!glyph.Contains(e.Location)) { return; }
            }
            base.OnMouseClick(e);
        }
    }

    /// <summary>
    /// Text column for numbers: values are doubles, shown right-aligned and sorted by value.
    /// </summary>
    public class DataGridViewNumericColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewNumericColumn()
        {
            this.ValueType = typeof(double);
            this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
    }

    /// <summary>
    /// Column whose cells draw ChartValue as a horizontal bar against 0..XAxisMax.
    /// </summary>
    public class DataGridViewHBarChartColumn : DataGridViewColumn
    {
        public DataGridViewHBarChartColumn() : base(new DataGridViewHBarChartCell()) { }
    }

    public class DataGridViewHBarChartCell : DataGridViewTextBoxCell
    {
        public double ChartValue { get; set; }
        public double XAxisMax { get; set; } = 100;
        public Color ChartColor { get; set; } = Color.SteelBlue;

        public override object Clone()
        {
            var cell = (DataGridViewHBarChartCell)base.Clone();
            cell.ChartValue = this.ChartValue;
            cell.XAxisMax = this.XAxisMax;
            cell.ChartColor = this.ChartColor;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, null, null, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if (this.XAxisMax <= 0) { return; }
            var rate = Math.Max(0, Math.Min(1, this.ChartValue / this.XAxisMax));
            var bar = new Rectangle(cellBounds.Left + 2, cellBounds.Top + 3, (int)((cellBounds.Width - 4) * rate), cellBounds.Height - 6);
            using (var brush = new SolidBrush(this.ChartColor)) { graphics.FillRectangle(brush, bar); }
        }
    }

    public static partial class DataGridViewMixIn
    {
        public static DataGridViewHBarChartCell AsHBarChart(this DataGridViewCell cell) => (DataGridViewHBarChartCell)cell;

        public static DataGridViewCheckBoxExCell AsCheckEx(this DataGridViewCell cell) => (DataGridViewCheckBoxExCell)cell;
    }
}
