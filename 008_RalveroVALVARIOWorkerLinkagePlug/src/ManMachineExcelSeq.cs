/*
 * Writes a ManMachineAllResult to an Excel workbook with three sheets: config, the chart and
 * legend bitmaps, and data. Each sheet's rows are first gathered into a Csv, then written row by
 * row through the shared Write helper, which also auto-fits the columns. On the data sheet each
 * worker gets a block of rows. The third column holds the median result, and later columns hold
 * one value per multi-work period, in the order of result.MultiWorks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using GalleVio.Repository;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    /// <summary>
    /// 前のExcel出力
    /// 書くの面倒だし、使用することもないだろうということで
    /// </summary>
    public static class ManMachineExcelSeq
    {
        public static void WriteToExcel(this ManMachineAllResult result, string filePath, Bitmap chartImg, Bitmap legendImg)
        {
            ExcelEPPlus.Write(filePath, book =>
            {
                // The config sheet reuses the book's first worksheet and renames it; Chart and
                // Data are added after it, which fixes the tab order.
                WriteConfigSheet(book.Worksheets.First(), "Config", result);
                WriteChartSheet(book.Worksheets.Add("Chart"), "Chart", chartImg, legendImg);
                WriteDataSheet(book.Worksheets.Add("Data"), "Data", result);
            });
        }

        private static void WriteConfigSheet(ExcelWorksheet sheet, string name, ManMachineAllResult result)
        {
            sheet.Name = name;
            var csv = new Csv();
            csv.Add(ResStr(1), result.Config.StartDate.ToYYMMDD_HHMM());
            csv.Add(ResStr(2), result.Config.EndDate.ToYYMMDD_HHMM());
            // The closing span is written as a number of seconds, not as a formatted time.
            csv.Add(ResStr(3), result.Config.ClosingTimeSpan.TotalSeconds);
            foreach (var (workerName, config) in result.Config.WorkConfigs)
            {
                var header = new List<string>() { ResStr(4), config.McName, ResStr(5), config.PartsCode, ResStr(6) };
                // One row per work config: five label and value cells, then every main program
                // name, one per cell.
                csv.Add((header.Concat(config.MainPrgNameList)).ToList());
            }
            Write(sheet, csv);
        }

        private static void WriteChartSheet(ExcelWorksheet sheet, string name, Bitmap chartImg, Bitmap legendImg)
        {
            sheet.Name = name;
            sheet.Drawings.AddPicture("Legend", legendImg);
            var chartPic = sheet.Drawings.AddPicture("Chart", chartImg);
            // The chart picture moves right by the legend width divided by 64, plus one, in
            // columns: a 200 px legend gives 200/64 = 3, plus 1, so 4 columns, which places the
            // chart past the legend.
            var legendColumnSpan = (legendImg.Width / 64) + 1; // ちょっと余裕をもたせて
            chartPic.From.Column += legendColumnSpan;
            chartPic.To.Column += legendColumnSpan;
        }

        private static void WriteDataSheet(ExcelWorksheet sheet, string name, ManMachineAllResult result)
        {
            sheet.Name = name;
            var csv = new Csv();
            foreach (var (workerId, middleResult) in result.MedianResult)
            {
                // The null-conditional access leaves the first cell null when no machine info
                // comes back for the worker.
                string mcName = result.Mcs.ValueOrDefault(workerId)?.Name;
                var row_Period1 = new List<string>() { "", ResStr(7), "" };
                var row_Period2 = new List<string>() { "", ResStr(8), "" };
                var row_Period3 = new List<string>() { "", ResStr(9), "" };
                var row_WorkbeginDate = new List<string>() { mcName, ResStr(10), "" };
                var row_WorkEndDate = new List<string>() { mcName, ResStr(11), "" };
                // Only the elapsed-time row has the median value in its third cell; the other
                // header rows leave it blank so per-work values line up from the fourth column.
                var row_PeriodElapseTime = new List<string>() { mcName, ResStr(12), middleResult.Duration.ToHHMMSS() };
                // 列の順番と値を関連付ける。typeが同じキーには値が複数登録される
                var columnOrderToElement = middleResult.Detail.Select(x => new { Key = x.Key, Element = x })
                    .OrderBy(x => x.Key.ManMachineType == ManMachineType.Process_InsideWork)
                    .ThenBy(x => x.Key.ManMachineType == ManMachineType.Process_OutsideWork)
                    .ThenBy(x => x.Key.ManMachineType == ManMachineType.Process_Other)
                    .ThenBy(x => x.Key.ManMachineType == ManMachineType.Process_Unknown)
                    .ThenBy(x => x.Key.ManMachineType == ManMachineType.Stop_InsideWork)
                    .ThenBy(x => x.Key.ManMachineType == ManMachineType.Stop_OutsideWork)
                    .ThenBy(x => x.Key.ManMachineType == ManMachineType.Stop_Other)
                    .ThenBy(x => x.Key.ManMachineType == ManMachineType.Stop_MultiWork)
                    .ThenBy(x => x.Key.ManMachineType == ManMachineType.Stop_Unknown)
                    .ThenBy(x => x.Key.AreaMcId)
                    .ThenBy(x => x.Key.AreaInfo?.AreaId)
                    .Reverse()
                    .ToDictionary(keyVal => keyVal.Key, keyVal => new List<string>() { mcName, keyVal.Key.ToStr(), keyVal.Element.Duration.ToHHMMSS() });
                // 作業単位分を足して行う
                foreach (var work in result.MultiWorks)
                {
                    var eachMiddleResult = work.Result[workerId];
                    row_Period1.Add(work.MultiBeginDate.ToYYMMDD_HHMMSS());
                    row_Period2.Add(work.MultiEndDate.ToYYMMDD_HHMMSS());
                    row_Period3.Add(work.MultiDuration.ToHHMMSS());
                    row_WorkbeginDate.Add(work.WorkUnitDic[workerId].BeginDate.ToYYMMDD_HHMMSS());
                    row_WorkEndDate.Add(work.WorkUnitDic[workerId].EndDate.ToYYMMDD_HHMMSS());
                    row_PeriodElapseTime.Add(eachMiddleResult.Duration.ToHHMMSS());
                    foreach (var key in columnOrderToElement.Keys)
                    {
                        var detailRow = columnOrderToElement[key];
                        // A key missing from this period's detail gives an empty cell, so each
                        // detail row gains one cell per period and stays aligned with the header
                        // rows.
                        var detailCell = eachMiddleResult.Detail.FirstOrDefault(x => x.Key == key)?.Duration.ToHHMMSS() ?? "";
                        detailRow.Add(detailCell);
                    }
                }
                csv.AddMany(row_Period1, row_Period2, row_Period3, row_WorkbeginDate, row_WorkEndDate, row_PeriodElapseTime);
                csv.AddRange(columnOrderToElement.Values);
            }
            Write(sheet, csv);
        }

        private static void Write(ExcelWorksheet sheet, Csv csv)
        {
            foreach (var (item, index) in csv.AndIndex())
            {
                // Csv indexes start at 0 and worksheet rows at 1, hence index + 1; every row
                // starts in column 1.
                sheet.WriteHorizontally(index + 1, 1, item);
            }
            sheet.Cells[1, 1, sheet.Dimension.End.Row, sheet.Dimension.End.Column].AutoFitColumns();
        }

        private static string ResStr(int no) { return ViewerPlugin.ResStr.Get(nameof(ManMachineExcelSeq), no); }
    }
}
