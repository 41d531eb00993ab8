/*
 * Exports a PowerTransitionResult to an Excel workbook through EPPlus. The file is chosen in a
 * save dialog, and the data is always written to the workbook's first sheet as raw values. One
 * more sheet is added for CO2 emission and one for electricity price, each only when the result's
 * config enables it. WriteSheet puts the dates in row 1 and one row per item, followed by a sum
 * row. It then places a stacked area chart two rows below. The same result/percentage tuple is
 * passed by ref to every WriteSheet call, and the conversion in SheetInfo is the only thing that
 * differs between sheets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using OfficeOpenXml;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.Plugin;
using OfficeOpenXml.Drawing.Chart;

namespace Ralvero.VALVARIO.PowerTransitionPlugin {
    static class PowerTransitionExcel {
        #region Write

        public static void WriteExcel(Form owner, bool isPercentage, PowerTransitionResult result) {
            var now = DateTime.Now;
            // The default name comes from a resource format string with three arguments: today's
            // date, the current time and the EPPlus extension. It is placed in the folder of the
            // viewer's current document.
            var file = Program.Viewer.DocPath.ToDir().GetFile(string.Format(ResStr(1), now.ToYYMMDD(true), now.ToHHMMSS(true), ExcelEPPlus.Extension));
            file = file.SelectWriteFileAndOpen(owner, file.Extension);
            // A null file from the dialog is handed to Program.ThrowCancel instead of being
            // written.
            if (file == null) Program.ThrowCancel();
            WriteExcel(file, isPercentage, result);
        }
        /// <summary>
        /// Write reports failure as false; IfFalseThenException turns that into an exception, so
        /// callers see no silent failure.
        /// </summary>
        public static void WriteExcel(FileInfo file, bool isPercentage, PowerTransitionResult result) => ExcelEPPlus.Write(file.FullName, book => Write(book, isPercentage, result)).IfFalseThenException();
        static void Write(ExcelWorkbook book, bool isPercentage, PowerTransitionResult result) {
            (PowerTransitionResult result, bool isPercentage) c = (result, isPercentage);
            var config = result.Config;
            // Reuses the workbook's existing first worksheet instead of adding one; the identity
            // conversion keeps the stored energy values.
            WriteSheet(book.Worksheets[1], new SheetInfo(ResStr(4), ResStr(5), val => val), ref c);
            if (config.Co2Emission.IsEnabled) {
                var kanzan = config.Co2Emission;
                // Every cell is multiplied by the coefficient; for example 120 with coefficient
                // 0.5 becomes 60. The sheet name doubles as its label in the sum row.
                WriteSheet(book.Worksheets.Add(ResStr(6)), new SheetInfo(ResStr(6), ResStr(7), val => val * kanzan.Coefficient), ref c);
            }
            if (config.ElectricityPrice.IsEnabled) {
                var kanzan = config.ElectricityPrice;
                // Values are floored after pricing, so 12.3 at a price of 25 gives 307.5 and then
                // 307. The Y axis title is formatted with the unit price and the currency name.
                WriteSheet(book.Worksheets.Add(ResStr(8)), new SheetInfo(ResStr(8), string.Format(ResStr(9), kanzan.PricePerUnit, kanzan.CurrencyType.Name()), val => Math.Floor(val * kanzan.PricePerUnit)), ref c);
            }
        }
        /// <summary>
        /// Per-sheet settings: the sheet name, the Y axis title and the conversion applied to every
        /// item and sum cell.
        /// </summary>
        public class SheetInfo {
            public string Name { get; }
            public string YAxisName { get; }
            public Func<double, double> ConvertVal { get; }
            public SheetInfo(string name, string yAxisName, Func<double, double> convertVal) {
                Name = name;
                YAxisName = yAxisName;
                ConvertVal = convertVal;
            }
        }

        #endregion




        #region Sheet

        static string ResStr(int no) => ViewerPlugin.ResStr.Get("PowerTransitionExcel", no);
        static void WriteSheet(ExcelWorksheet sheet, SheetInfo info, ref (PowerTransitionResult result, bool isPercentage) c) {
            sheet.Name = info.Name;
            ExcelRangeBase cell = sheet.Cells[1, 1];
            // Dates go into row 1 starting at column B as OLE Automation numbers, and the result's
            // format makes Excel display them as dates.
            foreach (var (date, i) in c.result.Dates.AndIndex()) {
                cell.WriteCell(0, 1 + i, date.ToOADate());
                cell.Offset(0, 1 + i).Style.Numberformat.Format = c.result.DateFormat;
            }
            // Offsets are relative to A1, so with 3 dates this spans B1:D1; it becomes the
            // category axis of every series.
            var dateRange = cell.GetRange(0, 1, 0, 1 + c.result.Dates.Count - 1);
            cell = cell.GetCell(1, 0);
            var ranges = new List<(ExcelRangeBase range, PowerTransitionResultItem item)>();
            // Items are written bottom-up, last item first, and each row's range is remembered
            // together with its item for the chart.
            foreach (var item in c.result.Items.AsEnumerable().Reverse()) {
                ranges.Add((cell.GetRange(0, 1, 0, 1 + c.result.Dates.Count - 1), item));
                cell.WriteCell(0, 0, item.Name);
                foreach (var (date, i) in c.result.Dates.AndIndex()) {
                    // ValueOrDefault covers an item with fewer values than dates.
                    cell.WriteCell(0, 1 + i, info.ConvertVal(item.Values.ValueOrDefault(i)));
                }
                cell = cell.GetCell(1, 0);
            }
            // The sum row label is a resource prefix followed by the sheet name.
            cell.WriteCell(0, 0, ResStr(2) + info.Name);
            foreach (var (date, i) in c.result.Dates.AndIndex()) {
                cell.WriteCell(0, 1 + i, info.ConvertVal(c.result.SumValues.ValueOrDefault(i)));
            }
            var sumRange = cell.GetRange(0, 1, 0, 1 + c.result.Dates.Count - 1);
            // Leaves one blank row between the sum row and the chart anchor.
            cell = cell.GetCell(2, 0);
            var chart = sheet.Drawings.AddChart("Area", c.isPercentage ? eChartType.AreaStacked100 : eChartType.AreaStacked);
            chart.SetPosition(cell.Start.Row, cell.Start.Column, 0, 0);
            chart.SetSize(900, 600);
            chart.Title.Text = "";
            chart.Title.Font.Size = 10;
            // In percentage mode the areas are shown as 100% stacked, so the absolute total is
            // drawn as a separate red line chart on the primary axis. That axis carries the
            // sheet's unit title.
            if (c.isPercentage) {
                var lineChart = chart.PlotArea.ChartTypes.Add(eChartType.LineMarkers);
                var lineSerie = (ExcelLineChartSerie)lineChart.Series.Add(sumRange, dateRange);
                lineChart.YAxis.Title.Text = info.YAxisName;
                lineChart.YAxis.Title.Font.Size = 10;
                lineChart.UseSecondaryAxis = false;

                lineSerie.Header = ResStr(2) + info.Name;
                lineSerie.MarkerLineColor = Color.Red;
                lineSerie.LineColor = Color.Red;
                lineSerie.Fill.Color = Color.Red;

                lineSerie.MarkerSize = 3;
            }
            // The area chart moves to the secondary axis only when the line chart occupies the
            // primary one; its title then switches to the percentage resource.
            chart.UseSecondaryAxis = c.isPercentage;
            chart.YAxis.Title.Text = c.isPercentage ? ResStr(3) : info.YAxisName;
            chart.YAxis.Title.Font.Size = 10;
            // Reversing again restores the order of Items, so the first item is the first series
            // added to the stack.
            foreach (var (range, item) in ranges.AsEnumerable().Reverse()) {
                var serie = chart.Series.Add(range, dateRange);
                serie.Fill.Color = item.Color;
                serie.Border.Fill.Color = Color.Black;
                serie.Header = item.Name;
            }
            // Column widths are fitted only after every cell is written.
            sheet.Cells.AutoFitColumns();
        }

        #endregion
    }
}
