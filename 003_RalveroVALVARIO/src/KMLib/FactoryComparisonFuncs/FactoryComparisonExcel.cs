/*
 * Exports factory comparison results to an xlsx workbook. After the user picks a file,
 * WriteOperationTypeData lays out the first sheet with one column per graph entry, and WriteGraph
 * then builds a chart over those cells. HeaderStrs fixes the row layout: one row per operation
 * type, then a running-rate row, then the entry's display-label rows. The row indices it stores
 * are what the chart ranges read, so the table must be written before the chart. Both writers read
 * the data and condition that OutPutExcel stores in properties.
 */
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using GalleVio.FactoryComparison;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SD = System.Drawing;

namespace Ralvero.VALVARIO.KMLib.FactoryComparisonFuncs
{
    public class FactoryComparisonExcel
    {
        /// <summary>
        /// One-based first and last rows holding each entry's display-label parts. HeaderStrs sets
        /// them, and the chart uses them as its category range and to place itself below the table.
        /// </summary>
        private int LabelHeaderEnd { get; set; }
        private int LabelHeaderStart { get; set; }

        /// <summary>
        /// Row of the running-rate label. Rows 1 to RunningRateIndex-1 hold the operation types.
        /// </summary>
        private int RunningRateIndex { get; set; }
        private GraphDatas TargetDatas { get; set; }
        private SearchCondition TargetSearchCondition { get; set; }

        /// <summary>
        /// Example: with three operation types the list holds four labels, so RunningRateIndex is 4
        /// and label rows start at 5. If the longest display list has two parts, LabelHeaderEnd is
        /// 6. The label rows get no text from this list; each column fills them from its own
        /// display list.
        /// </summary>
        private List<string> HeaderStrs(List<OperationType> types)
        {
            var list = new List<string>();
            list.AddRange(types.Select(x => x.Name()));
            list.Add(ResStr(4));
            RunningRateIndex = list.Count;
            LabelHeaderStart = list.Count + 1;
            var labelLen = TargetDatas.Max(x => x.Key.CreateDispList(TargetSearchCondition.DisplayGroupType, true).Count());
            LabelHeaderEnd = LabelHeaderStart + labelLen - 1;
            return list;
        }




        /// <summary>
        /// Returns silently when the save dialog yields no file name. Otherwise it writes under a
        /// progress display, shows an error box when Skin.Progress reports failure, and shows a
        /// toast on success.
        /// </summary>
        public void OutPutExcel(Control owner, GraphDatas graphData, SearchCondition cond, string filePath)
        {
            // These are stored first because HeaderStrs and both writers read these properties
            // instead of taking parameters.
            TargetDatas = graphData;
            TargetSearchCondition = cond;

            var fileName = KmSaveFileDialog.ShowAndOpen(owner, "xlsx", filePath);
            if (fileName.IsNullOrEmpty())
            {
                return;
            }

            if (false == Skin.Progress(ResStr(1), () => ExcelEPPlus.Write(fileName, wb =>
            {
                // Must run before WriteGraph. It calls HeaderStrs, which sets the row indices the
                // chart ranges depend on, and it fills the cells the chart references.
                WriteOperationTypeData(wb);
                WriteGraph(wb);
                KomMicsExcelLogo.AddLogo(wb);
            })))
            {
                App.ShowErrMsgBox();
                return;
            }
            Toast.Show(ResStr(2));
        }

        static string ResStr(int no)
        {
            return App.ResStr.Get("FactoryComparisonExcel", no);
        }

        void WriteGraph(ExcelWorkbook wb, string targetSheetName = "")
        {

            var ws = wb.Worksheets.First();
            var grpName = "graph1";
            var cht = ws.Drawings.AddChart(grpName, eChartType.ColumnStacked100);
            // Category labels are the display-label rows across columns 2 to Count+1, one column
            // per graph entry.
            var seriesRange = ws.Cells[LabelHeaderStart, 2, LabelHeaderEnd, TargetDatas.Count + 1];
            var opTypes = TargetDatas.GetOperationTypes(TargetSearchCondition.PowerOnOnly);
            // Covers the operation type rows. Row i matches opTypes[i-1], the same list order
            // HeaderStrs wrote, and the name in column 1 becomes the series header.
            for (int i = 1; i < RunningRateIndex; i++)
            {
                var serie = cht.Series.Add(ws.Cells[i, 2, i, TargetDatas.Count + 1], seriesRange);
                serie.Header = ws.Cells[i, 1].Value.ToString();
                serie.Fill.Color = opTypes[i - 1].GraphColor();

                serie.Border.Fill.Color = SD.Color.Black;
            }


            // Running rate is drawn as a line on a secondary axis fixed to 0–100. Values were
            // multiplied by 100 when written, so the format only appends a literal percent sign
            // rather than scaling.
            var chtLine = cht.PlotArea.ChartTypes.Add(eChartType.LineMarkers);
            var serie2 = (ExcelLineChartSerie)chtLine.Series.Add(ws.Cells[RunningRateIndex, 2, RunningRateIndex, TargetDatas.Count + 1], seriesRange);

            chtLine.UseSecondaryAxis = true;
            chtLine.YAxis.MinValue = 0;
            chtLine.YAxis.MaxValue = 100;
            chtLine.YAxis.Format = @"#0\%";
            serie2.Header = ResStr(5);
            serie2.MarkerLineColor = SD.Color.Black;
            serie2.LineColor = SD.Color.Orange;

            // Anchored below the label rows. The width grows with the number of used columns, 100
            // pixels each.
            cht.SetPosition(LabelHeaderEnd + 1, 0, 0, 0);

            var dim = ws.Dimension;
            cht.SetSize(dim.Columns * 100, 600);

        }





        /// <summary>
        /// An empty sheet name uses the first worksheet; otherwise the named sheet is reused, or
        /// created if absent.
        /// </summary>
        public void WriteOperationTypeData(ExcelWorkbook wb, string targetSheetName = "")
        {
            ExcelWorksheet ws;
            if (targetSheetName.IsNullOrEmpty())
            {
                ws = wb.Worksheets.First();
            }
            else
            {
                ws = wb.Worksheets.FirstOrDefault(x => x.Name == targetSheetName)
                      ?? wb.Worksheets.Add(targetSheetName);
            }

            var opTypes = TargetDatas.GetOperationTypes(TargetSearchCondition.PowerOnOnly);


            var labels = HeaderStrs(opTypes);
            for (int i = 0; i < labels.Count; i++)
            {
                ws.WriteCell(1 + i, 1, labels[i], isBold: false);
            }


            //　データを書き出す

            var operationDatas = new List<List<object>>();
            // Each entry becomes one list: its value per operation type, then the running rate
            // times 100, then its display-label parts. This matches the row order HeaderStrs laid
            // out.
            foreach (var data in TargetDatas)
            {
                var tmp = new List<object>();
                operationDatas.Add(tmp);
                tmp.AddRange(opTypes.Select(x => data.Value.GetValue(x, data.Key.MajorType)).Cast<object>().ToList());
                tmp.Add(data.Value.GetRunningRate(TargetSearchCondition.PowerOnOnly) * 100);

                tmp.AddRange(data.Key.CreateDispList(TargetSearchCondition.DisplayGroupType, true));
            }

            var startRow = 1;
            // List i-1 is written down column i+1, so the first entry lands in column 2, matching
            // the chart ranges. Element j goes to row j+1.
            for (int i = startRow; i <= operationDatas.Count; i++)
            {
                var datas = operationDatas[i - startRow];
                for (int j = 0; j < datas.Count; j++)
                {
                    ws.WriteCell(1 + j, 1 + i, datas[j], isBold: false);
                }
            }
            ws.Cells.AutoFitColumns();
        }
    }
}
