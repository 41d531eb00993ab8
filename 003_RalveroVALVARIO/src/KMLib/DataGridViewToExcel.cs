using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// Writes a DataGridView to an Excel sheet as shown: the header row, then the visible rows and
    /// columns in display order. The Support flags choose which cell looks are carried over.
    /// </summary>
    public class DataGridViewToExcel
    {
        public class SheetWrittenEventArgs : EventArgs
        {
            public SheetWrittenEventArgs(ExcelWorksheet sheet) { Sheet = sheet; }

            public ExcelWorksheet Sheet { get; }
        }

        public bool CellWrapSupport { get; set; } = true;
        public bool CellLineSupport { get; set; }
        public bool CellBackColorSupport { get; set; }
        public bool CellForeColorSupport { get; set; }
        public bool DataBarSupport { get; set; } = true;

        /// <summary>Raised after each sheet is filled, before the book is saved.</summary>
        public event EventHandler<SheetWrittenEventArgs> SheetWritten;

        public void Write(DataGridView dgv, FileInfo file) =>
            Write(new Dictionary<string, DataGridView> { { "", dgv } }, file);

        public void Write(Dictionary<string, DataGridViewEx> nameDgvSet, FileInfo file) =>
            Write(nameDgvSet.ToDictionary(x => x.Key, x => (DataGridView)x.Value), file);

        private void Write(Dictionary<string, DataGridView> nameDgvSet, FileInfo file)
        {
            ExcelEPPlus.Write(file.FullName, wb =>
            {
                foreach (var pair in nameDgvSet)
                {
                    Write(pair.Value, wb.Sheets().Add(pair.Key), null);
                }
            }).IfFalseThenException();
        }

        /// <summary>Fills sheet from its first cell; stops between rows when cancel is pending.</summary>
        public void Write(DataGridView dgv, ExcelWorksheet sheet, ICancellationPending cancel)
        {
            var values = dgv.GetValueList(true, false, true);
            var columns = dgv.Columns.ToList().Where(x => x.Visible).OrderBy(x => x.DisplayIndex).ToList();
            var rows = dgv.Rows.ToList().Where(x => x.Visible).ToList();
            for (var r = 0; r < values.Count; r++)
            {
                if (cancel?.CancellationPending == true) { return; }
                for (var c = 0; c < values[r].Count; c++)
                {
                    var range = sheet.Cells[r + 1, c + 1];
                    var info = values[r][c];
                    range.Value = info.IsDefault() ? "" : ToExcelValue(info);
                    if (CellLineSupport) { range.Style.Border.BorderAround(ExcelBorderStyle.Thin); }
                    if (r == 0) { continue; }
                    var cell = rows[r - 1].Cells[columns[c].Index];
                    if (CellWrapSupport) { range.Style.WrapText = cell.InheritedStyle.WrapMode == DataGridViewTriState.True; }
                    if (CellBackColorSupport && !cell.InheritedStyle.BackColor.IsEmpty)
                    {
                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        range.Style.Fill.BackgroundColor.SetColor(cell.InheritedStyle.BackColor);
                    }
                    if (CellForeColorSupport && !cell.InheritedStyle.ForeColor.IsEmpty) { range.Style.Font.Color.SetColor(cell.InheritedStyle.ForeColor); }
                    if (cell is DataGridViewHBarChartCell bar) { range.Value = bar.ChartValue; }
                }
            }
            for (var c = 0; c < columns.Count; c++)
            {
                if (DataBarSupport && rows.Count > 0 && columns[c].CellTemplate is DataGridViewHBarChartCell)
                {
                    CreateDataBar(sheet, new ExcelAddress(2, c + 1, rows.Count + 1, c + 1), rows[0].Cells[columns[c].Index]);
                }
                sheet.Column(c + 1).AutoFit();
            }
            SheetWritten?.Invoke(this, new SheetWrittenEventArgs(sheet));
        }

        /// <summary>
        /// A data bar over address in the colour of the bar-chart cell, scaled from 0 to its axis
        /// maximum.
        /// </summary>
        public void CreateDataBar(ExcelWorksheet sheet, ExcelAddress address, DataGridViewCell cell)
        {
            var bar = cell as DataGridViewHBarChartCell;
            var dataBar = sheet.ConditionalFormatting.AddDatabar(address, bar?.ChartColor ?? Color.SteelBlue);
            dataBar.LowValue.Type = OfficeOpenXml.ConditionalFormatting.eExcelConditionalFormattingValueObjectType.Num;
            dataBar.LowValue.Value = 0;
            if (bar != null)
            {
                dataBar.HighValue.Type = OfficeOpenXml.ConditionalFormatting.eExcelConditionalFormattingValueObjectType.Num;
                dataBar.HighValue.Value = bar.XAxisMax;
            }
        }

        /// <summary>Numbers stay numbers; other values are written as the grid formats them.</summary>
        private static object ToExcelValue(DataGridValueInfo info)
        {
            switch (info.Value)
            {
                case string s: return s;
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _:
                case long _: case ulong _: case float _: case double _: case decimal _:
                    return info.Value;
                case IFormattable f when info.Format != "": return f.ToString(info.Format, null);
                default: return info.Value.ToString();
            }
        }
    }
}
