using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using WinForm = System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// Writes grids to an Excel book, one sheet a grid: the header row, then the visible rows and columns in
    /// their on-screen order (<see cref="DataGridViewExMixin.GetValueList"/>).
    /// </summary>
    public class DataGridViewToExcel
    {
        public bool CellWrapSupport { get; set; } = true;
        /// <summary>Thin lines around every written cell.</summary>
        public bool CellLineSupport { get; set; } = true;
        public bool CellBackColorSupport { get; set; }
        public bool CellForeColorSupport { get; set; }
        /// <summary>Columns of bar-chart cells get an Excel data bar.</summary>
        public bool DataBarSupport { get; set; } = true;

        /// <summary>Raised after each sheet is written, before the book is saved.</summary>
        public event EventHandler<DataGridViewToExcelSheetEventArgs> SheetWritten = delegate { };

        public void Write(WinForm.DataGridView dgv, FileInfo file) =>
            Write(new List<(string, WinForm.DataGridView)> { (dgv.Name.IsNullOrEmpty() ? "Sheet1" : dgv.Name, dgv) }, file);

        public void Write(Dictionary<string, DataGridViewEx> nameDgvSet, FileInfo file) =>
            Write(nameDgvSet.Select(x => (x.Key, (WinForm.DataGridView)x.Value)).ToList(), file);

        private void Write(List<(string name, WinForm.DataGridView dgv)> sheets, FileInfo file)
        {
            if (ExcelEPPlus.Write(file.FullName, wb =>
            {
                foreach (var ((name, dgv), i) in sheets.AndIndex())
                {
                    var sheet = i == 0 ? wb.Worksheets[1] : wb.Worksheets.Add(name);
                    sheet.Name = name;
                    WriteSheet(sheet, dgv);
                    SheetWritten(this, new DataGridViewToExcelSheetEventArgs(sheet, dgv));
                }
            }).Not()) { App.ThrowException(); }
        }

        private void WriteSheet(ExcelWorksheet sheet, WinForm.DataGridView dgv)
        {
            var values = dgv.GetValueList(withColumnHeader: true, visibleOnly: true);
            var columns = dgv.Columns.ToList().Where(x => x.Visible).OrderBy(x => x.DisplayIndex).ToList();
            var rows = dgv.Rows.ToList().Where(x => x.Visible).ToList();
            foreach (var (rowValues, r) in values.AndIndex())
            {
                foreach (var (info, c) in rowValues.AndIndex())
                {
                    var cell = sheet.Cells[r + 1, c + 1];
                    SetValue(cell, info);
                    if (CellWrapSupport) cell.Style.WrapText = true;
                    if (CellLineSupport) cell.Style.Border.BorderAround(ExcelBorderStyle.Thin);
                    if (r == 0)
                    {
                        cell.Style.Font.Bold = true;
                        continue;
                    }
                    var style = rows[r - 1].Cells[columns[c].Index].InheritedStyle;
                    if (CellBackColorSupport && !style.BackColor.IsEmpty)
                    {
                        cell.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        cell.Style.Fill.BackgroundColor.SetColor(style.BackColor);
                    }
                    if (CellForeColorSupport && !style.ForeColor.IsEmpty) cell.Style.Font.Color.SetColor(style.ForeColor);
                }
            }
            if (DataBarSupport && rows.Any())
            {
                foreach (var (column, c) in columns.AndIndex().Where(x => x.Item1.CellTemplate is DataGridViewHBarChartCell))
                    CreateDataBar(sheet, new ExcelAddress(2, c + 1, rows.Count + 1, c + 1), rows[0].Cells[column.Index]);
            }
            if (sheet.Dimension != null) sheet.Cells[sheet.Dimension.Address].AutoFitColumns();
        }

        private static void SetValue(ExcelRange cell, DataGridValueInfo info)
        {
            switch (info.Value)
            {
                case null:
                    return;
                case DateTime date:
                    cell.Value = date;
                    cell.Style.Numberformat.Format = "yyyy/mm/dd hh:mm:ss";
                    return;
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _:
                case long _: case ulong _: case float _: case double _: case decimal _:
                    cell.Value = info.Value;
                    // Only a pattern format (e.g. "0.00", "#,##0") means the same in Excel.
                    if (!info.Format.IsNullOrEmpty() && info.Format.All(x => "0#.,%".Contains(x))) cell.Style.Numberformat.Format = info.Format;
                    return;
                default:
                    cell.Value = info.Value.ToString();
                    return;
            }
        }

        /// <summary>A data bar over address in the colour of the bar-chart cell (its text colour for other cells).</summary>
        public void CreateDataBar(ExcelWorksheet sheet, ExcelAddress address, WinForm.DataGridViewCell cell)
        {
            var color = cell is DataGridViewHBarChartCell bar ? bar.ChartColor : cell.InheritedStyle.ForeColor;
            sheet.ConditionalFormatting.AddDatabar(address, color);
        }
    }
}
