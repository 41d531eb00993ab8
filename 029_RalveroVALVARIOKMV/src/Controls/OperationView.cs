/*
 * Shows the selected path's operation time per item as a stepped bar area on the left axis, with a
 * cumulative-percentage (Pareto) line on the right axis and an invisible series that carries the
 * X-axis text. Draw fetches spans from Result, or reuses the cached DestSpans, and extracts
 * pause-reason totals. It then rebuilds the series in a fixed order: labels, bars, Pareto. The
 * label series must stay first because graph_MouseMove reads Series[0]. Clicks on a bar turn the
 * screen position into an item index and either change Result.Config or open a cut-result window.
 * The Excel export writes the same values into a template workbook.
 */
using OfficeOpenXml;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using GalleVio;
using GalleVio.LoadViews;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Ralvero.VALVARIO.KMV.Controls
{
    public partial class OperationView : LoadViewBase
    {
        #region 定数
        /// <summary>
        /// Template workbook name; WriteWorkBook looks for it under Program.ExeResourcesPath and
        /// fills a copy.
        /// </summary>
        private const string ModelXlsPath = @"GraphOutPutList.xlsx";
        /// <summary>
        /// First worksheet row for data; row 1 holds the status text and row 2 the column titles.
        /// </summary>
        private const int StartRowNum = 3;
        /// <summary>
        /// Minimum pixels per bar. Example: a 1000 px chart with 60 bars gives 1000/60 = 16
        /// (integer division), below 25, so Draw turns on horizontal panning and shows 1000/25 = 40
        /// bars at a time.
        /// </summary>
        private const int BarWidthMinThreshold = 25;
        #endregion

        #region コンストラクタ
        public OperationView() :
            base()
        {
            InitializeComponent();
            // In design mode, setup stops after InitializeComponent, so Gui, resource strings and
            // the chart settings below are skipped.
            if (Program.IsDesignMode) { return; }

            Gui.Init(this);

            // Both start null so that clicks and exports are ignored until a bar graph has been
            // drawn.
            CurrentSpans = null;
            BarSeries = null;

            //X軸
            this.graph.XAxis.Labels.Style = Steema.TeeChart.AxisLabelStyle.Text;
            this.graph.XAxis.Labels.Separation = 1;
            this.graph.XAxis.Labels.GridIgnoresLabelSize = true;
            // Text labels with an increment of 1 give one label per integer X, matching the label
            // series points at 0, 1, 2 and so on.
            this.graph.XAxis.Increment = 1.0;
            this.graph.XAxis.MinorTicks.Visible = false;
            this.graph.XAxis.Ticks.Visible = true;
            this.graph.XAxis.Grid.Visible = false;
            this.graph.XAxis.Title.Font.Size = 12;
            this.graph.XAxis.Labels.Font.Size = 12;
            this.graph.XAxis.Title.Text = "";

            //Y軸
            this.graph.YAxis.Title.Font.Size = 12;
            this.graph.YAxis.Labels.Font.Size = 12;
            this.graph.YAxis.Title.Text = ResStr(1);
            this.graph.YAxis.Minimum = 0;
            this.graph.YAxis.AutomaticMaximum = true;
            // Leaves headroom above the tallest bar, since the maximum is automatic.
            this.graph.YAxis.MaximumOffset = 50;

            // The right axis carries the Pareto percentages (AddParetoGraph sets VertAxis.Right),
            // scaled apart from the minutes on the left.
            this.graph.Y2Axis.Title.Font.Size = 12;
            this.graph.Y2Axis.Labels.Font.Size = 12;
            this.graph.Y2Axis.Title.Text = ResStr(2);
            this.graph.Y2Axis.Minimum = 0;
            this.graph.Y2Axis.AutomaticMaximum = true;
            this.graph.Y2Axis.MaximumOffset = 50;
            this.graph.Y2Axis.Visible = true;
            this.graph.Y2Axis.Grid.Visible = false;

            //パン操作許可
            this.graph.Panning.Allow = ScrollModes.Vertical;

            // This vertical panning is only the starting state; each Draw sets Panning.Allow to
            // Horizontal or None.
            this.graph.Panning.MouseButton = MouseButtons.Left;

            //スクロールバー下部の余白を拡張
            this.graph.Panel.MarginRight = 10;
            // Extra bottom margin leaves room for multi-row X labels and for the title that Draw
            // pushes down with newlines.
            this.graph.Panel.MarginBottom = 80;

            //空データ追加
            graph.AddDummySeries();
            // A dummy series lets the empty chart draw its axes before the first Draw.
            this.graph.Refresh();

            //スクロールバーに合わせて棒グラフを再描画
            SelectedPathChange += new EventHandler(SelectIndexChange);

            tsmExcel.Text = ResStr(7);
            tsmGraph.Text = ResStr(8);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// The stepped area series from AddBarGraph; the click handler uses it to convert pixels to
        /// values.
        /// </summary>
        private Series BarSeries { get; set; }

        /// <summary>
        /// Pause totals keyed by the display name shown as the X label, then by PauseReasonKey;
        /// rebuilt on every Draw.
        /// </summary>
        private Dictionary<string, Dictionary<PauseReasonKey, TimeSpan>> CurrentPauseReasonData { get; set; }

        /// <summary>
        /// Spans behind the visible bars; set in AddBarGraph and cleared at the start of each Draw,
        /// so it stays null when the path has no items.
        /// </summary>
        private OperationSpans CurrentSpans { get; set; }

        /// <summary>
        /// Spans from the last fetch; Draw(false) reuses them, so a path change needs no reload.
        /// </summary>
        private OperationSpans DestSpans { get; set; }

        /// <summary>
        /// Index-aligned with the pause bars; the click handler maps a bar index to its key and
        /// span through it.
        /// </summary>
        private KeyValueList<string, OperationSpan> PauseReasonSpans { get; set; }

        //棒の幅
        private int GraphAreaWidth { get; set; }
        /// <summary>
        /// Number of X labels, set by AddXLabelGraph; together with GraphAreaWidth it gives the
        /// pixel width per bar.
        /// </summary>
        private int GraphCount { get; set; }
        #endregion

        #region 棒グラフを表示
        private void AddBarGraph(OperationSpans spans)
        {
            // X starts at -0.5 so that each stair runs from i-0.5 to i+0.5, centered on the
            // integer index used by the labels, the Pareto points and the click rounding.
            var xItem = List.FromRange(-0.5, spans.Count(SelectedPathIndex) - 1.5);
            var yItem = new List<double>();

            CurrentSpans = spans;

            // Non-pause types take one bar per span of the selected path; Pause takes one bar per
            // reason name and rebuilds xItem from that count.
            if (!Result.Config.OperationType.Equals(OperationType.Pause))
            {
                yItem.AddRange(spans.PathItems[SelectedPathIndex].Select(span => span.Value.TotalMinutes));
            }
            else
            {
                var data = CurrentPauseReasonData;
                xItem = List.FromRange(-0.5, data.Count - 1.5);
                yItem.AddRange(data.Select(x => x.Value.Sum(y => y.Value.TotalMinutes)));
            }

            // A trailing point at zero height closes the last stair. Example: 3 items give x -0.5,
            // 0.5, 1.5 plus 2.5, and y a, b, c plus 0.
            xItem.Add(xItem.Last() + 1);
            yItem.Add(0);

            var area = this.graph.AddAreaSeries(xItem, yItem, Result.Config.OperationType.GraphColor());

            // Chart width in pixels, used by Draw and graph_MouseMove to judge bar width.
            this.GraphAreaWidth = area.Chart.Width;

            area.Stairs = true;
            area.AreaLines.Color = Color.Black;
            // Alpha 192 makes the type color partly transparent; the outline and edge lines stay
            // black.
            area.Color = Color.FromArgb(192, Result.Config.OperationType.GraphColor());
            area.LinePen.Color = Color.Black;

            this.BarSeries = area;
        }
        #endregion

        #region 折れ線グラフを表示(パレート)
        private void AddParetoGraph(OperationSpans spans)
        {
            List<int> xLines;
            List<double> yLines;

            if (!Result.Config.OperationType.Equals(OperationType.Pause))
            {
                // Pareto points sit at the integer bar centers 0..n-1, one per bar.
                xLines = List.FromRange(0, spans.Count(SelectedPathIndex) - 1);
                yLines = CreateParetoYData(spans, SelectedPathIndex);
            }
            else
            {
                xLines = List.FromRange(0, CurrentPauseReasonData.Count - 1);
                yLines = CreateParetoPauseYData(CurrentPauseReasonData);
            }

            // Dark mode uses a purple line instead of black.
            var newLine = this.graph.AddLineSeries(
                xLines,
                yLines,
                Gui.DarkMode
                    ? Color.FromArgb(154, 89, 181)
                    : Color.Black
            );

            newLine.LinePen.Width = 2;
            // Percentages run from 0 to 100, so they go on the right axis, away from the minutes.
            newLine.VertAxis = VerticalAxis.Right;
        }

        /// <summary>
        /// 計画停止
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        private static List<double> CreateParetoPauseYData(
                Dictionary<string, Dictionary<PauseReasonKey, TimeSpan>> datas)
        {
            // The total over every reason is the denominator for each cumulative share.
            var sumValue = datas.Sum(x => x.Value.Sum(y => y.Value.TotalMinutes));

            var res = new List<double>();
            var paretoValue = 0d;

            // Adds up in the dictionary's enumeration order. Example: totals 30, 20, 10 give 50,
            // 83.3, 100.
            foreach (var data in datas.Keys)
            {
                // With a total near zero, nothing is added and every entry stays 0, so there is no
                // division by zero.
                if (!sumValue.Nearly0())
                {
                    paretoValue +=
                           datas[data].Sum(x => x.Value.TotalMinutes)
                           / sumValue * 100;
                }

                res.Add(paretoValue);
            }

            return res;
        }

        /// <summary>
        /// 稼働系
        /// </summary>
        /// <param name="spans"></param>
        /// <param name="pathIndex"></param>
        /// <returns></returns>
        private static List<double> CreateParetoYData(OperationSpans spans, int pathIndex)
        {
            // Same running share as the pause version, in the path's stored span order; each
            // span's minutes are divided by the path total from CalcSum.
            var sumValue = spans.CalcSum(pathIndex);
            var res = new List<double>();
            var paretoValue = 0d;

            // One value per span, so the result lines up index by index with the bars and the
            // export rows.
            foreach (var span in spans.PathItems[pathIndex])
            {
                if (!sumValue.TotalMinutes.Nearly0())
                {
                    paretoValue += span.Value.TotalMinutes / sumValue.TotalMinutes * 100;
                }

                res.Add(paretoValue);
            }
            return res;
        }
        #endregion

        #region X軸のラベルを表示
        private void AddXLabelGraph(OperationSpans spans)
        {
            // Points at 0..n-1 with y 0. The series is transparent and only carries the labels.
            var xItem = List.FromRange(0.0, spans.Count(SelectedPathIndex) - 1);
            var yItem = new List<double>();
            var labels = new Steema.TeeChart.Styles.StringList();

            // Labels come from each span's GetGraphLabel, or for Pause from the reason names, in
            // the same order as the bars.
            if (!Result.Config.OperationType.Equals(OperationType.Pause))
            {
                foreach (var span in spans.PathItems[SelectedPathIndex])
                {
                    labels.Add(span.GetGraphLabel(this.Result));
                    yItem.Add(0);
                }
            }
            else
            {
                var data = CurrentPauseReasonData;
                xItem = List.FromRange(0.0, data.Count - 1);
                foreach (var name in data.Keys.ToList())
                {
                    labels.Add(name);
                    yItem.Add(0);
                }
            }

            var series = this.graph.AddLineSeries(xItem, yItem, Color.Black);
            series.Labels = labels;
            series.Color = Color.Transparent;

            // Draw and graph_MouseMove use this count as the number of bars.
            GraphCount = labels.Count;
        }
        #endregion

        #region ContextMenuのクリック操作
        /// <summary>
        /// 加工統計に変更（日別）
        /// </summary>
        /// <param name="span"></param>
        private void ChangeConfigForDay(OperationSpan span)
        {
            var values = new List<LoadAggregateType>();

            // The One aggregate is offered only for real-work types; Work and Cut are always
            // offered.
            if (Result.Config.OperationType.IsRealWork())
            {
                values.Add(LoadAggregateType.One);
            }

            // 加工品ごとと工具ごと
            values.Add(LoadAggregateType.Work);
            values.Add(LoadAggregateType.Cut);

            // 加工統計の選択
            var f = new KmSelectForm<LoadAggregateType>();
            f.Message = ResStr(5);
            f.SetItems(values, e => e.Name());
            f.ShowDialogAndDispose(this);
            // A cancelled dialog leaves Config unchanged.
            if (f.DialogResult.IsNotOk()) { return; }

            Result.Config.AggregateType = f.SelectedValue;
            // Begin and end are set to the same date, so the new aggregate covers only the clicked
            // span's day.
            Result.Config.BeginDate = span.BeginDate.Date;
            Result.Config.EndDate = span.BeginDate.Date;
            OnConfigChanged(SelectedPathIndex);
        }

        /// <summary>
        /// 加工統計に変更（ツール別）
        /// </summary>
        /// <param name="span"></param>
        private void ChangeConfigForTool(OperationSpan span)
        {
            // Switches to Work aggregation, filtered to the clicked span's tool.
            Result.Config.AggregateType = LoadAggregateType.Work;
            Result.Config.ToolNo = span.ToolNo;
            OnConfigChanged(SelectedPathIndex);
        }
        #endregion

        #region 描画
        public override void Draw()
        {
            // Runs a full fetch and redraw under a cancelable progress dialog.
            Skin.CancelableProgress(ResStr(3), args => { Draw(true, args); });
        }

        /// <summary>
        /// With resetAxis true, or before any fetch, spans are loaded and the path selector is
        /// rebuilt; otherwise the cached DestSpans are redrawn.
        /// </summary>
        private void Draw(bool resetAxis, ICancellationPending cancel = null)
        {
            var spans = DestSpans;

            if (resetAxis || DestSpans == null)
            {
                spans = cancel.ForcedCancelableInvoke(Result.GetOperationSpans);

                //スクロールバーを更新
                PathComboInit(spans.PathCount);

                DestSpans = spans;
            }

            // Invalid programs are removed unless both program and process-name ignoring are on.
            if (!Result.Config.IgnorePrg || !Result.Config.IgnoreProcessName)
            {
                //存在しないプログラムは除く
                spans.RemoveInvalidPrg();
            }

            //停止グラフ用データを抽出
            CurrentPauseReasonData =
                spans.GetPauseReasonPrgData(Result, out var pauseReasonSpans, SelectedPathIndex, false);
            // The out list pairs each pause bar with its key and span, for the click handler.
            PauseReasonSpans = pauseReasonSpans;

            //前回の描画結果を削除
            this.graph.Series.Clear();
            CurrentSpans = null;


            // With no items on the selected path, no series are built and CurrentSpans stays null.
            if (spans.Count(SelectedPathIndex) >= 1)
            {
                AddXLabelGraph(spans);
                AddBarGraph(spans);
                AddParetoGraph(spans);
            }

            // Totals are in seconds here; only whether they are near zero matters.
            var sumValue = CurrentPauseReasonData.Sum(x => x.Value.Sum(y => y.Value.TotalSeconds));
            var sum = Result.Config.OperationType.Equals(OperationType.Pause)
                          ? sumValue
                          : spans.CalcSum(SelectedPathIndex).TotalSeconds;

            // With an all-zero total, both Y maxima are fixed at 1 so the axes keep a visible
            // range.
            if (sum.Nearly0())
            {
                this.graph.YAxis.AutomaticMaximum = false;
                this.graph.Y2Axis.AutomaticMaximum = false;
                this.graph.YAxis.Maximum = 1;
                this.graph.Y2Axis.Maximum = 1;
            }
            else
            {
                this.graph.YAxis.AutomaticMaximum = true;
                this.graph.Y2Axis.AutomaticMaximum = true;
            }

            // The label area is 15 px per label row; the row count comes from a blank
            // OperationSpan.
            this.graph.XAxis.Labels.CustomSize = new OperationSpan().GetGraphLabelRows(Result) * 15;
            // The leading newlines push the axis title below the label rows.
            this.graph.XAxis.Title.Text = "\n\n\n" + Result.Config.AggregateType.Name();

            // The view starts at -1 so the first bar's left half, from -0.5, is visible.
            this.graph.XAxis.Minimum = -1;
            this.graph.XAxis.Maximum = this.graph.XAxis.Minimum + 10;

            // チャートエリア全体が見えるように
            this.graph.XAxis.SetLimitMin(this.graph.XAxis.Minimum);

            // Guards the divisions by GraphCount here and in graph_MouseMove.
            if (GraphCount <= 0)
            {
                GraphCount = 1;
            }

            // Bars narrower than the threshold switch to panning and show only as many bars as fit
            // at 25 px each.
            if (GraphAreaWidth / GraphCount < BarWidthMinThreshold)
            {
                this.graph.Panning.Allow = ScrollModes.Horizontal;
                this.graph.Panning.MouseButton = MouseButtons.Left;
                
                this.graph.XAxis.Maximum = GraphAreaWidth / BarWidthMinThreshold;
            }
            else
            {
                this.graph.Panning.Allow = ScrollModes.None;
                this.graph.XAxis.Maximum = GraphCount;
            }

            // The scroll limit is the bar count, whatever the visible maximum.
            this.graph.XAxis.SetLimitMax(GraphCount);
            this.graph.XAxis.AdjustLimit();

            if (graph.Series.Count <= 0)
            {
                graph.AddDummySeries();
            }

            // The path selector is enabled only with two or more paths.
            EnablePathSelect = spans.PathCount >= 2;
            this.graph.Refresh();
        }
        #endregion

        #region 再描画
        public override void Redraw()
        {
            // Same full fetch as Draw, with its own progress message.
            Skin.CancelableProgress(ResStr(4), args => { Draw(true, args); });
        }
        #endregion

        #region リソース文字列
        static private string ResStr(int no)
        {
            return Program.ResStr.Get("OperationView", no);
        }
        #endregion

        #region 結果出力
        /// <summary>
        /// 結果出力
        /// </summary>
        /// <param name="fileFullPath">格納先フルパス</param>
        /// <returns>終了コード</returns>
        public override bool ResultOutput(string fileFullPath)
        {
            try
            {
                // Export fails while no bar graph is drawn.
                if (CurrentSpans == null) { return false; }

                var spans = CurrentSpans;

                // Row 2 headers: aggregate name, time column and cumulative percent.
                var Titles = new List<string>
        {
            Result.Config.AggregateType.Name(),
            ResStr(6),
            "%",
        };

                List<string> rowNames;
                List<double> dataList;
                List<double> timePer;

                // Uses the same sources as AddBarGraph and AddParetoGraph, so the sheet matches
                // the chart.
                if (!Result.Config.OperationType.Equals(OperationType.Pause))
                {
                    rowNames = spans.PathItems[SelectedPathIndex]
                                    .Select(span => span.GetGraphLabel(this.Result)).ToList();

                    CurrentSpans = spans;

                    dataList = spans.PathItems[SelectedPathIndex]
                                    .Select(span => span.Value.TotalMinutes).ToList();

                    timePer = CreateParetoYData(spans, SelectedPathIndex);
                }
                else
                {
                    rowNames = CurrentPauseReasonData.Select(x => x.Key).ToList();

                    dataList = new List<double>();
                    dataList.AddRange(CurrentPauseReasonData.Select(
                        x => x.Value.Sum(y => y.Value.TotalMinutes)));

                    timePer = CreateParetoPauseYData(CurrentPauseReasonData);
                }

                //指定範囲を作成
                //セルに値を書き込む
                if (!WriteWorkBook(fileFullPath, Titles, rowNames, dataList, timePer,
                                   Result.Config.GetStatus))
                {
                    // A failed write goes to Program.ThrowException; any exception ends in the
                    // catch, which shows an error box and returns false.
                    Program.ThrowException();
                }

                return true;
            }
            catch (Exception e)
            {
                Program.ShowErrMsgBox(e, MsgBoxButtons.OK);
                return false;
            }
        }
        #endregion

        #region 棒グラフクリック時の操作
        private void graph_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks count.
            if (e.Button != MouseButtons.Left) { return; }
            // A press that moved 10 px or more counts as a pan, not a click.
            if (this.graph.MouseLeftDownDistance >= 10) { return; }
            if (this.BarSeries == null || this.CurrentSpans == null) { return; }

            // Bars are centered on integers, so rounding picks the nearest bar. Example: 2.4 gives
            // bar 2 and 2.6 gives bar 3.
            var x = (int)Math.Round(this.BarSeries.XScreenToValue(e.X));
            var y = this.BarSeries.YScreenToValue(e.Y);

            OperationSpan span;

            if (Result.Config.OperationType.Equals(OperationType.Pause))
            {
                // Clicks left or right of every pause bar are ignored.
                if (!PauseReasonSpans.ContainsIndex(x)) { return; }

                span = PauseReasonSpans[x].Value;

                var max = CurrentPauseReasonData[PauseReasonSpans[x].Key]
                          .Sum(v => v.Value.TotalMinutes);
                // Only a click between zero and the bar's height in minutes selects it.
                if (y < 0 || y > max) { return; }
            }
            else
            {
                if (!CurrentSpans.PathItems[SelectedPathIndex].ContainsIndex(x)) { return; }

                span = CurrentSpans.PathItems[SelectedPathIndex][x];

                if (y < 0 || y > span.Value.TotalMinutes) { return; }
            }

            // Only these four aggregate types react to a click; any other does nothing.
            switch (Result.Config.AggregateType)
            {
                case LoadAggregateType.Day:
                    ChangeConfigForDay(span);
                    break;

                case LoadAggregateType.One:
                    ChangeConfigForTool(span);
                    break;

                case LoadAggregateType.CutTime:
                    ShowCutResultFormCut(span);
                    break;

                case LoadAggregateType.Work:
                    ShowCutResultForm(span);
                    break;
            }
        }
        #endregion

        #region スクロールバーに合わせて棒グラフを再描画
        private void SelectIndexChange(object e, EventArgs v)
        {
            // No progress dialog here; Draw(false) reuses DestSpans.
            Draw(false);
        }
        #endregion

        #region 加工状態一覧表示
        /// <summary>
        /// 棒グラフをクリックしたとき加工状態をポップアップ表示
        /// </summary>
        /// <param name="span">加工状態</param>
        private void ShowCutResultForm(OperationSpan span)
        {
            // The tool number comes from Config, not from the clicked span.
            CutResultMixin.Show(
                new CutResult(Result),
                span.CutBeginDate,
                Result.Config.ToolNo,
                Result.Config.TargetMc.McId,
                -1,
                SelectedPathIndex);
        }

        private void ShowCutResultFormCut(OperationSpan span)
        {
            // Same as ShowCutResultForm, but with the clicked span's own tool number.
            CutResultMixin.Show(
                new CutResult(Result),
                span.CutBeginDate,
                span.ToolNo,
                Result.Config.TargetMc.McId,
                -1,
                SelectedPathIndex);
        }

        #endregion

        #region ExcelWrite
        /// <summary>ワークブックに稼働状態を書き込み</summary>
        /// <param name="fileFullPath">格納先フルパス</param>
        /// <param name="Titles">縦軸</param>
        /// <param name="rowNames">横軸</param>
        /// <param name="dataList">短い順の稼働時間</param>
        /// <param name="timePer">累積割合</param>
        /// <param name="status">ステータス文字列</param>
        /// <returns>成否</returns>
        /// <remarks>
        /// EPPlus有効
        /// </remarks>
        private bool WriteWorkBook(string fileFullPath, List<string> Titles,
                                   List<string> rowNames, List<double> dataList,
                                   List<double> timePer, string status)
        {
            //指定ファイルの指定セルへ値(文字列)を書き込む
            string ouputBookPath = Program.ExeResourcesPath + @"\" + ModelXlsPath;

            // The template is filled and saved to fileFullPath; the result shows whether the write
            // succeeded.
            return ExcelEPPlus.Write(fileFullPath, ouputBookPath, (wb) =>
            {
                // Only the template's first worksheet is written.
                ExcelWorksheet sheet = wb.Worksheets.First();

                sheet.WriteCell(1, 1, status, false);
                Titles.ForEach((i, title) => { sheet.WriteCell(2, i + 1, title, false); });

                // rowNames drives the loop, so dataList and timePer must be at least as long and
                // in the same order.
                foreach (var i in rowNames.Indexes())
                {
                    sheet.WriteCell(StartRowNum + i, 1, rowNames[i], true);
                    sheet.WriteCell(StartRowNum + i, 2, dataList[i], false);
                    sheet.WriteCell(StartRowNum + i, 3, timePer[i], false);
                }
            });
        }

        #endregion

        #region ファイル出力コンテキストメニュー関連
        /// <summary>
        ///  ファイル出力メニュー（継承用）
        /// </summary>
        public override ContextMenuStrip FileOutputMenu
        {
            // The base class gets the Excel and image menu through this property.
            get { return this.cmsMenu; }
        }
        private void tsmExcel_Click(object sender, EventArgs e)
        {
            ResultFileOut();
        }
        private void tsmGraph_Click(object sender, EventArgs e)
        {
            // Saves an image of the panel and chart.
            LoadResultOutputFuncs.LoadResultOutput.OutputGraphImageFile(this, this.pnlDbl, this.graph);
        }
        #endregion

        #region グラフのマウスカーソルラベル
        private void graph_MouseMove(object sender, MouseEventArgs e)
        {
            // The floating label sits 10 px right of and 20 px below the cursor.
            Point graphLocate = new Point(graph.Location.X + 10, graph.Location.Y + 20);
            bool before = lblBarLabel.Visible;

            //ラベル位置移動
            int x = e.X + graphLocate.X;
            int y = e.Y + graphLocate.Y;

            // On overflow the label is shifted left by the overflow from e.X. Example: width 800,
            // e.X 780, label 60 gives x 790, overflow 50, so x becomes 730.
            if ((x + lblBarLabel.Width) > graph.Width)
            {
                int diff = (x + lblBarLabel.Width) - graph.Width;
                x = e.X - diff;
            }
            if ((y + lblBarLabel.Height) > graph.Height)
            {
                int diff = (y + lblBarLabel.Height) - graph.Height;
                y = e.Y - diff;
            }

            lblBarLabel.Left = x;
            lblBarLabel.Top = y;

            //マウスカーソルと最も近い棒グラフ領域のインデックスを取得
            int index = Math.Round(graph.Series[0].XScreenToValue(e.X)).ToInt();

            // Tolerance on each side of a bar center, at least 25 px even when the bars are
            // narrower.
            int graphBarWidth = Math.Max((GraphAreaWidth / GraphCount), BarWidthMinThreshold);

            bool valueIsNotNearlyItemXPos,  // 最も近い棒グラフ領域が離れているかどうか
                isOnBar;                    // マウスカーソルが領域内のおおよその位置にいるかどうか
            int itemXPos = 0;

            //item x validation
            if ((index < 0) || (!(((ArrayList)graph.Series[0].Labels).Count > index)))
            {
                valueIsNotNearlyItemXPos = true;
            }
            else
            {
                valueIsNotNearlyItemXPos = false;
            }

            if (valueIsNotNearlyItemXPos == false)
            {
                itemXPos = graph.Series[0].CalcXPos(index);
            }

            // The label shows when the cursor is within graphBarWidth px of the bar center.
            // Example: center at 300 with width 40 accepts 260 to 340.
            if ((valueIsNotNearlyItemXPos == false)
                && (e.X <= (itemXPos + graphBarWidth) && ((itemXPos - graphBarWidth) <= e.X)))
            {
                lblBarLabel.Text = graph.Series[0].Labels[index];
                isOnBar = true;
            }
            else
            {
                isOnBar = false;
            }

            // Visible is written only when the on-bar state changes.
            if (before != isOnBar) { lblBarLabel.Visible = isOnBar; }
        }
        #endregion
    }
}
