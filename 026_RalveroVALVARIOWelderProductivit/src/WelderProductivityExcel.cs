/*
 * Writes welder productivity results to an Excel workbook at FilePath through EPPlus. It builds a
 * summary sheet with one row per result, then one sheet per result holding its location fields, a
 * timing table for each item, operation-time totals, and a pie chart and a stacked column chart.
 * Output creates every sheet inside a progress display, then deletes any worksheet that this pass
 * did not create. Each sheet goes through CreateSheet, which adds the sheet, fills it through a
 * callback and then sizes its visible columns. All labels come from ResStr by number.
 */
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.VALVARIO.KMLib;
using GalleVio;
using GalleVio.AzureDb.Plugin;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ralvero.VALVARIO.WelderProductivityPlugin
{
    internal class WelderProductivityExcel
    {
        private WelderProductivityResults Results { get; }
        private WelderProductivitySeq Seq { get; }
        private string FilePath { get; }

        public WelderProductivityExcel(WelderProductivityResults results, WelderProductivitySeq seq, string filePath)
        {
            Results = results;
            Seq = seq;
            FilePath = filePath;
        }

        public void Output()
        {
            ExcelEPPlus.Write(FilePath, "", book =>
                {
                    Skin.Progress(ResStr(1), () =>
                    {
                        var list = new List<ExcelWorksheet>();
                        list.Add(CreateTotalSheet(book));
                        foreach (var x in Results) list.Add(CreateResultSheet(book, x));
                        // Worksheets already in the book that were not built here are removed.
                        // ToList copies the collection first, so deleting does not change the
                        // sequence being enumerated.
                        foreach (var x in book.Worksheets.ToList())
                            if (list.Contains(x) == false)
                                book.Worksheets.Delete(x);
                    });
               }).IfFalseThenException();
        }
        private ExcelWorksheet CreateTotalSheet(ExcelWorkbook book)
        {
            // Passes the CreateTotalSheet(ExcelWorksheet) overload as the fill callback.
            return CreateSheet(book, ResStr(2), CreateTotalSheet);
        }
        /// <summary>
        /// Row 1 holds a header for each entry in Seq.AllColumns, and from row 2 on each result
        /// fills one row. Cells line up by the same column index x.
        /// </summary>
        public void CreateTotalSheet(ExcelWorksheet sheet)
        {
            var cell = sheet.Cells[1, 1];
            foreach (var (colInfo, x) in Seq.AllColumns.AndIndex())
            {
                WriteCell(cell, 0, x, colInfo.Header, true);
                var isVisible = Seq.Columns.Any(c => c.DisplayProperty == colInfo.DisplayProperty);
                // A column is hidden only when it is neither in Seq.Columns nor a detail column. x
                // is zero-based and Column is one-based, hence x + 1.
                sheet.Column(x + 1).Hidden = (isVisible == false) && (colInfo.IsDetail == false);
                if (colInfo.CycleTimeOperationType != null)
                {
                    var color = colInfo.CycleTimeOperationType.Value.GraphColor();
                    cell.Offset(0, x).Style.SetColor(color.BackToFore(), color);
                }
            }
            cell = sheet.Cells[2, 1];
            foreach (var (result, y) in Results.AndIndex())
                foreach (var (colInfo, x) in Seq.AllColumns.AndIndex())
                {
                    var value = result.GetValue(colInfo);
                    WriteCell(cell, y, x, value);
                    cell.Offset(y, x).Style.Numberformat.Format = colInfo.Format;
                    if (colInfo.ValueType != null)
                    {
                        // The value is parsed from its string form to a double and then colored by
                        // the threshold for its value type. Background and foreground are set from
                        // that color.
                        var color = Seq.GetThreshold(colInfo.ValueType.Value).GetColor(value.ToString().ToDbl(), colInfo.ValueType.Value);
                        cell.Offset(y, x).Style.SetColor(color.BackToFore(), color);
                    }
                }
        }
        /// <summary>
        /// Writes at the given offset and draws a thin border. Header cells also get black text on
        /// WhiteSmoke in a 7.5 point font.
        /// </summary>
        private void WriteCell(ExcelRange cell, int row, int col, object value, bool isHeader = false)
        {
            cell.WriteCell(row, col, value, isHeader);
            cell.Offset(row, col).Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin);
            if (isHeader)
            {
                cell.Offset(row, col).Style.SetColor(Color.Black, Color.WhiteSmoke);
                cell.Offset(row, col).Style.Font.Size = 7.5f;
            }
        }

        private ExcelWorksheet CreateResultSheet(ExcelWorkbook book, WelderProductivityResult result)
        {
            // The sheet name joins PartsNo and ProcessName with an underscore before CreateSheet
            // passes it through NewSheetName.
            return CreateSheet(book, result.PartsNo + "_" + result.ProcessName, sheet =>
            {
                // allOps fixes the order of the operation columns. The table columns, the pie
                // cells, the pie point colors and the bar series all follow this order, so their
                // indexes match.
                var allOps = KMLib.OperationTypeMixIn.GetAll(false, true).Where(o => o.Support(Seq.MajorType) && o.IsPrgExec(true)).ToList();
                var cell = sheet.Cells[1, 1];
                WriteCell(cell, 0, 0, ResStr(3), true);
                WriteCell(cell, 0, 1, ResStr(4), true);
                WriteCell(cell, 0, 2, ResStr(5), true);
                WriteCell(cell, 0, 3, ResStr(6), true);
                WriteCell(cell, 0, 4, ResStr(7), true);
                WriteCell(cell, 0, 5, ResStr(8), true);
                WriteCell(cell, 0, 6, ResStr(9), true);
                WriteCell(cell, 0, 7, ResStr(10), true);
                WriteCell(cell, 1, 0, result.Country);
                WriteCell(cell, 1, 1, result.Company);
                WriteCell(cell, 1, 2, result.Factory);
                WriteCell(cell, 1, 3, result.Building);
                WriteCell(cell, 1, 4, result.LineName);
                WriteCell(cell, 1, 5, result.EquipmentName);
                WriteCell(cell, 1, 6, result.PartsNo);
                WriteCell(cell, 1, 7, result.ProcessName);

                // The timing table starts at row 25, which leaves the rows above it for the charts
                // placed at SetPosition row 3.
                cell = sheet.Cells[25, 1];
                var y = 0;
                var x = 0;
                WriteCell(cell, y, x, ResStr(11), true);
                x++;
                foreach (var op in allOps)
                {
                    WriteCell(cell, y, x, op.Name() + "[min]", true);
                    cell.Offset(y, x).Style.SetColor(op.GraphColor().BackToFore(), op.GraphColor());
                    x++;
                }
                WriteCell(cell, y, x, ResStr(12), true);
                x++;
                WriteCell(cell, y, x, Seq.MajorType.IsArcWelder() ? ResStr(13) : ResStr(14), true);

                // range is the date column and arcTimeRange is the first operation column, each
                // covering one row per item below the header. Because items are written in
                // StartDate order, the chart categories run in time order.
                var range = cell.GetRange(1, 0, result.Items.Count, 0);
                var arcTimeRange = cell.GetRange(1, 1, result.Items.Count, 1);
                foreach (var item in result.Items.OrderBy(i => i.StartDate))
                {
                    y++;
                    x = 0;
                    WriteCell(cell, y, x, item.StartDate.ToYYMMDD_HHMMSS(false));
                    x++;
                    foreach (var op in allOps)
                    {
                        WriteCell(cell, y, x, item.GetTime(op));
                        cell.Offset(y, x).Style.Numberformat.Format = "0";
                        x++;
                    }
                    WriteCell(cell, y, x, item.RunningTime);
                    cell.Offset(y, x).Style.Numberformat.Format = "0";
                    x++;
                    WriteCell(cell, y, x, item.ArcTimeRate);
                    cell.Offset(y, x).Style.Numberformat.Format = "0%";
                }
                // Leaves one blank row after the table. For example, with 3 items written at y = 1
                // to 3, y becomes 5: labels go on y = 5 and values on y = 6.
                y += 2;
                x = 0;
                WriteCell(cell, y, x, "", true);
                WriteCell(cell, y + 1, x, ResStr(15), true);
                x++;
                // pieRange1 holds the operation labels and pieRange2 holds their totals. Both span
                // only the allOps columns, not the cycle-time cell written after them.
                var pieRange1 = cell.GetRange(y, x, y, x + allOps.Count - 1);
                var pieRange2 = cell.GetRange(y + 1, x, y + 1, x + allOps.Count - 1);
                foreach (var op in allOps)
                {
                    WriteCell(cell, y, x, op.Name() + "[min]", true);
                    cell.Offset(y, x).Style.SetColor(op.GraphColor().BackToFore(), op.GraphColor());
                    WriteCell(cell, y + 1, x, result.OperationTimes[op]);
                    cell.Offset(y + 1, x).Style.Numberformat.Format = "0";
                    x++;
                }
                WriteCell(cell, y, x, ResStr(16), true);
                WriteCell(cell, y + 1, x, result.CycleTimeAvg);
                cell.Offset(y + 1, x).Style.Numberformat.Format = "0";

                var chart = sheet.Drawings.AddChart("Pie", eChartType.Pie) as ExcelPieChart;
                // The first argument supplies the values and the second supplies the category
                // labels.
                chart.Series.Add(pieRange2, pieRange1);
                chart.SetPosition(3, 0, 0, 0);
                chart.SetSize(600, 400);
                chart.Title.Text = string.Format(ResStr(17), result.CycleTimeAvg);
                chart.Title.Font.Size = 10;
                foreach (var (op, index) in allOps.AndIndex())
                {
                    // Point index follows allOps order, matching the cells in pieRange2.
                    chart.SetPointFillColor(index, op.GraphColor());
                    chart.SetPointLineColor(index, Color.Black);
                }
                var barChart = sheet.Drawings.AddChart("Bar", eChartType.ColumnStacked);
                barChart.SetPosition(3, 0, 3, 5);
                barChart.SetSize(1800, 400);
                barChart.Title.Text = ResStr(18);
                barChart.Title.Font.Size = 10;
                barChart.Legend.Remove();
                barChart.YAxis.Title.Text = ResStr(19);
                barChart.YAxis.Title.Font.Size = 10;
                foreach (var op in allOps)
                {
                    // Each series takes one operation column of the table, with the dates as
                    // categories. Shifting arcTimeRange one column right moves the next series to
                    // the next operation.
                    var serie = barChart.Series.Add(arcTimeRange, range);
                    arcTimeRange = arcTimeRange.Offset(0, 1);
                    serie.Header = op.Name();
                    serie.Fill.Color = op.GraphColor();
                    serie.Border.Fill.Color = Color.Black;
                }
            });
        }

        /// <summary>
        /// The callback fills the sheet before the sizing loop runs, so the widths follow the
        /// written content.
        /// </summary>
        private ExcelWorksheet CreateSheet(ExcelWorkbook book, string name, Action<ExcelWorksheet> action)
        {
            name = book.Worksheets.NewSheetName(name);
            var sheet = book.Worksheets.Add(name);
            sheet.DefaultColWidth = 30;
            action(sheet);

            // Only columns 1 to 99 are checked. Each visible column is autofitted within 10 to 100
            // and then widened by 5.
            for (var x = 1; x < 100; x++)
                if (sheet.Column(x).Hidden == false)
                {
                    sheet.Column(x).AutoFit(10, 100);
                    sheet.Column(x).Width += 5;
                }
            return sheet;
        }
        /// <summary>
        /// Looks up a resource string by this class's name and the given number.
        /// </summary>
        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(WelderProductivityExcel), no);
    }
}
