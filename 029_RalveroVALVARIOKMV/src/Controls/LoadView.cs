/*
 * A WinForms control that charts load statistics for the selected path as paired maximum and
 * average bars, lets a left click on a bar narrow the aggregation, and exports the drawn values to
 * Excel or an image. Draw and Redraw fetch a fresh statistics list under a cancelable progress
 * dialog and cache it in DestStatics. Changing the path redraws from that cache without fetching
 * again. CurrentStatics holds the list behind the series on screen; the click handler and the
 * Excel export both read it. A click rewrites Result.Config and hands the current path index to
 * OnConfigChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV.LoadResultOutputFuncs;
using GalleVio;
using GalleVio.LoadViews;
using OfficeOpenXml;
using Steema.TeeChart.Styles;

namespace Ralvero.VALVARIO.KMV.Controls
{
    public class LoadView : LoadViewBase
    {
        /// <summary>
        /// First worksheet row for data: row 1 holds the status text and row 2 the column titles.
        /// </summary>
        private const int StartRowNum = 3;

        #region フィールド

        private System.ComponentModel.IContainer components = null;

        #region GUI関係

        private Ralvero.Common.UI.TChartEx graph;
        private Ralvero.Common.UI.DoubleBufferPanel pnlDbl;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmOutExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmGraphOut;

        #endregion

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// Statistics behind the series now on the chart. Only AddBarGraph sets it, and each Draw
        /// clears it first, so it stays null whenever no bars are drawn.
        /// </summary>
        private LoadStaticsList CurrentStatics { get; set; }

        /// <summary>
        /// Last list fetched from Result. Draw(false) reuses it, so switching paths does not query
        /// again.
        /// </summary>
        private LoadStaticsList DestStatics { get; set; }

        /// <summary>
        /// Largest number of text lines in any x label, at least 1. Draw multiplies it by 17 px to
        /// size the label area.
        /// </summary>
        private int LabelRow { get; set; }

        /// <summary>
        /// Label width from CalcXLabelSize, passed to AutoResizeXAxis to fit the visible x window.
        /// </summary>
        private int LabelSize { get; set; }

        #endregion プロパティ

        public LoadView()
        {
            this.InitializeComponent();

            // Designer含む場合
            if (Program.IsDesignMode) return;

            // Nothing below runs in design mode, because the constructor returns before this
            // point.
            Gui.Init(this);

            #region グラフの共通設定

            this.graph.XAxis.Labels.Style = Steema.TeeChart.AxisLabelStyle.Text;
            this.graph.XAxis.Labels.Separation = 1;
            this.graph.XAxis.MinorTicks.Visible = false;
            this.graph.XAxis.Ticks.Visible = true;
            this.graph.XAxis.Grid.Visible = false;
            this.graph.XAxis.Title.Font.Size = 12;
            this.graph.XAxis.Labels.Font.Size = 12;
            this.graph.XAxis.Title.Text = "";
            this.graph.YAxis.Title.Font.Size = 12;
            this.graph.YAxis.Labels.Font.Size = 12;
            this.graph.YAxis.Title.Text = ResStr(1);
            this.graph.YAxis.Minimum = 0;
            this.graph.YAxis.AutomaticMaximum = true;
            this.graph.YAxis.MaximumOffset = 50;
            this.graph.Panning.Allow = Steema.TeeChart.ScrollModes.Horizontal;
            this.graph.Panning.MouseButton = System.Windows.Forms.MouseButtons.Left;

            #region 凡例の描画を設定します。

            this.graph.Legend.Visible = true;
            this.graph.Legend.CustomPosition = true;
            this.graph.Legend.Left = 90;
            this.graph.Legend.Top = 20;
            this.graph.Legend.Transparency = 20;
            this.graph.Legend.Shadow.Width = 0;
            this.graph.Legend.Shadow.Height = 0;
            this.graph.Legend.Font.Size = 9;

            #endregion

            // The chart starts with a placeholder series. Draw adds one again whenever no real
            // series were added.
            this.graph.AddDummySeries();

            this.graph.Refresh();


            #endregion

            // グラフの現在表示なし
            this.CurrentStatics = null;

            // 選択インデックスの変更処理を定義する
            this.SelectedPathChange += this.SelectIndexChange;

            #region GUIの文字列

            this.tsmOutExcel.Text = ResStr(11);
            this.tsmGraphOut.Text = ResStr(12);

            #endregion
        }


        /// <summary>
        /// Context menu that the host shows for file output, holding the Excel and image items.
        /// </summary>
        public override System.Windows.Forms.ContextMenuStrip FileOutputMenu => this.cmsMenu;

        /// <summary>
        /// Adds two bar series over the same x positions, maximum then average, one bar per item of
        /// the selected path. The color argument is replaced right after: both bars use the Cut
        /// color at alpha 192, blended 30% toward white for maximum and toward black for average.
        /// The width is a fortieth of the chart width, for example 1280 px gives 32 px.
        /// </summary>
        private void AddBarGraph(LoadStaticsList statices)
        {
            var xs = Ralvero.Common.Data.List.FromRange<int>(0, statices.Count(this.SelectedPathIndex) - 1);
            var maxs = new List<double>();
            var aves = new List<double>();

            // Set before the bars exist, so clicks and export index into this exact list.
            this.CurrentStatics = statices;

            var labels = new List<string>();

            foreach (var item in statices.PathItems[this.SelectedPathIndex])
            {
                maxs.Add(item.Value.Max);
                aves.Add(item.Value.Ave);
                labels.Add(item.GetGraphLabel(this.Result));
            }

            var bar = this.graph.AddBarSeries<int, double>(xs, maxs, labels, OperationTypeMixIn.GraphColor(this.Result.Config.OperationType));
            bar.Color = Color.FromArgb(192, ColorMixIn.Blend(OperationTypeMixIn.GraphColor(OperationType.Cut), Color.White, 0.3));
            bar.CustomBarWidth = this.graph.Width / 40;
            bar.Title = ResStr(4); //"最大値";
            bar.ShowInLegend = true;

            var bar2 = this.graph.AddBarSeries<int, double>(xs, aves, labels, OperationTypeMixIn.GraphColor(this.Result.Config.OperationType));
            bar2.Color = Color.FromArgb(192, ColorMixIn.Blend(OperationTypeMixIn.GraphColor(OperationType.Cut), Color.Black, 0.3));
            bar2.CustomBarWidth = this.graph.Width / 40;
            bar2.Title = ResStr(5); //"平均値";
            bar2.ShowInLegend = true;
        }

        /// <summary>
        /// Adds a transparent line series at y = 0 with one point per item, whose text labels
        /// become the category labels on the x axis. It also records the label width and the line
        /// count. For example, labels "A\nB" and "C" give LabelRow 2.
        /// </summary>
        private void AddXLabelGraph(LoadStaticsList statices)
        {
            var xs = Ralvero.Common.Data.List.FromRange(0.0, statices.Count(this.SelectedPathIndex) - 1);

            var ys = new List<double>();

            var slabel = new StringList();
            foreach (var item in statices.PathItems[this.SelectedPathIndex])
            {
                slabel.Add(item.GetGraphLabel(this.Result));
                ys.Add(0);
            }

            var bar = this.graph.AddAnyLineSeries<double, double, Steema.TeeChart.Styles.Line>(xs, ys, Color.Black);
            this.LabelSize = this.graph.CalcXLabelSize(slabel, 50).Width;

            this.LabelRow = 1;
            foreach (string item in slabel) { this.LabelRow = Math.Max(this.LabelRow, item.Split('\n').Length); }

            bar.Labels = slabel;
            bar.Color = Color.Transparent;

        }

        /// <summary>
        /// 日計グラフ用のボタン動作変更処理
        /// </summary>
        /// <param name="LoadStatics"></param>
        private void ChangeConfigForDay(LoadStatics LoadStatics)
        {
            // 「日」のクリックと見なして、
            // 対象日の異常表示と設定書き換えを行う。
            var item = new List<LoadAggregateType>();
            item.Add(LoadAggregateType.TimeByTool);
            item.Add(LoadAggregateType.Snapshot);

            var frm = new KmSelectForm<LoadAggregateType>();
            frm.Message = ResStr(6);
            frm.SetItems(item, i => i.Name());

            // If the dialog is not confirmed, Config stays untouched and no redraw is triggered.
            frm.ShowDialogAndDispose(this);
            // 「キャンセル」選択
            if (frm.DialogResult.IsNotOk()) return;
            this.Result.Config.AggregateType = frm.SelectedValue;

            // Begin and end are set to the same day, which limits the range to the clicked day.
            this.Result.Config.BeginDate = LoadStatics.BeginDate.Date;
            this.Result.Config.EndDate = LoadStatics.BeginDate.Date;

            this.OnConfigChanged(this.SelectedPathIndex);
        }

        /// <summary>
        /// ツール番号設定画面処理
        /// </summary>
        /// <param name="LoadStatics"></param>
        private void ChangeConfigForTool(LoadStatics LoadStatics)
        {
            // The date range is kept; only the aggregation and the tool number change.
            this.Result.Config.AggregateType = LoadAggregateType.Snapshot;
            this.Result.Config.ToolNo = LoadStatics.ToolNo;

            this.OnConfigChanged(this.SelectedPathIndex);
        }

        /// <summary>
        /// 週計グラフ用のボタン動作変更処理
        /// </summary>
        /// <param name="LoadStatics"></param>
        private void ChangeConfigForWeek(LoadStatics LoadStatics)
        {
            // 「週」のクリックと見なして、
            // 対象週の異常表示と設定書き換えを行う。
            this.Result.Config.AggregateType = LoadAggregateType.TimeByDay;

            // 開始日～LoadStatics.BeginDate+6(終了)にして、期間の範囲超えをしない
            this.Result.Config.BeginDate = LoadStatics.BeginDate.Date;
            // For example, a week starting on the 10th, while the configured end is the 13th, gets
            // the 13th as its end instead of the 16th.
            this.Result.Config.EndDate = LoadStatics.BeginDate.Date.AddDays(6d).ToUnder(this.Result.Config.EndDate);

            this.OnConfigChanged(this.SelectedPathIndex);
        }

        /// <summary>
        /// Always refetches, because it calls Draw with resetAxis true; Redraw does the same with a
        /// different progress message.
        /// </summary>
        public override void Draw() => Skin.CancelableProgress(ResStr(2), (args) => { this.Draw(true, args); });

        /// <summary>
        /// On resetAxis, or when nothing is cached yet, this fetches the list, caches it and
        /// rebuilds the path combo from PathCount. Otherwise it reuses DestStatics. Series and
        /// CurrentStatics are cleared before the cancel check, so a canceled read leaves an empty
        /// chart: it returns with no placeholder series and no refresh.
        /// </summary>
        private void Draw(bool resetAxis, Ralvero.Common.Data.ICancellationPending cancel = null)
        {
            Skin.Log("LoadView.Draw", () =>
            {
                var statices = this.DestStatics;
                if (resetAxis || this.DestStatics == null)
                {
                    statices = cancel.ForcedCancelableInvoke(this.Result.GetLoadStaticsList);
                    this.DestStatics = statices;
                    this.PathComboInit(statices.PathCount);
                }

                this.graph.Series.Clear();
                this.CurrentStatics = null;

                // キャンセルされた
                if (statices.ReadIsCanceled) return;

                // Series are added only when the selected path exists and has at least one item.
                // The label series goes first, then the bars.
                if (statices.PathItems.ContainsKey(this.SelectedPathIndex) && statices.PathItems[this.SelectedPathIndex].Count >= 1)
                {
                    this.AddXLabelGraph(statices);
                    this.AddBarGraph(statices);
                }

                // For example, two-line labels reserve 34 px.
                this.graph.XAxis.Labels.CustomSize = this.LabelRow * 17;

                this.graph.XAxis.Title.Text = this.Result.Config.AggregateType.Name();
                this.graph.YAxis.Title.Text = GraphTypeMixIn.GetYName(statices.ValueType.GetGraphType());

                // The view opens on -1 to 9, then AutoResizeXAxis adapts it to the label width.
                // The right limit is the larger of the item count and the current maximum, so
                // horizontal panning reaches the last item. For example, 25 items set the limit to
                // 25.
                this.graph.XAxis.Minimum = -1;
                this.graph.XAxis.Maximum = this.graph.XAxis.Minimum + 10;
                this.graph.XAxis.SetLimitMin(this.graph.XAxis.Minimum);
                this.graph.AutoResizeXAxis(this.LabelSize);

                this.graph.XAxis.SetLimitMax(Math.Max(statices.Count(this.SelectedPathIndex), this.graph.XAxis.Maximum));
                this.graph.XAxis.AdjustLimit();

                if (this.graph.Series.Count <= 0) this.graph.AddDummySeries();

                // Path selection is enabled only when at least two paths exist.
                this.EnablePathSelect = statices.PathCount >= 2;
                this.graph.Refresh();
            });
        }

        /// <summary>
        /// valueIndex indexes the path's item list directly. This works because every series places
        /// item i at x = i. Week narrows to daily data for that week, Day offers TimeByTool or
        /// Snapshot for that day, Tool switches to Snapshot for that tool, and Snapshot opens the
        /// cut result form. Any other aggregation type does nothing.
        /// </summary>
        private void graph_ClickSeries(object sender, Steema.TeeChart.Styles.Series s, int valueIndex, System.Windows.Forms.MouseEventArgs e)
        {
            // 左クリック以外は無視する。
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            var item = this.CurrentStatics.PathItems[this.SelectedPathIndex][valueIndex];

            switch (this.Result.Config.AggregateType)
            {
                case LoadAggregateType.TimeByWeek: ChangeConfigForWeek(item); break;
                case LoadAggregateType.TimeByDay: ChangeConfigForDay(item); break;
                case LoadAggregateType.TimeByTool: ChangeConfigForTool(item); break;
                // ツール番号から切削条件を表示
                case LoadAggregateType.Snapshot:
                    ShowCutResultForm(item);
                    break;
            }
        }

        public override void Redraw() => Skin.CancelableProgress(ResStr(3), (args) => { this.Draw(true, args); });

        /// <summary>
        /// Looks up a display string keyed by this class name and a number.
        /// </summary>
        private static string ResStr(int no) => Program.ResStr.Get(nameof(LoadView), no);

        /// <summary>
        /// Writes three titles (aggregation name, then the Y name formatted into two resource
        /// strings), the bar labels, and the maximum and average per item. It returns true on
        /// success. A false result from WriteWorkBook is turned into an exception, so every failure
        /// shows an error box and returns false.
        /// </summary>
        public override bool ResultOutput(string fileFullPath)
        {
            try
            {
                // This exports what is currently drawn. If nothing is drawn, CurrentStatics is
                // null and the resulting exception ends up in the catch block below.
                var items = this.CurrentStatics;
                List<string> titles = new List<string>
                {
                    this.Result.Config.AggregateType.Name(),
                    string.Format(ResStr(9), items.ValueType.GetGraphType().GetYName()),
                    string.Format(ResStr(10), items.ValueType.GetGraphType().GetYName())
                };

                List<string> titles1 = items.PathItems[this.SelectedPathIndex].Select(statice => statice.GetGraphLabel(this.Result)).ToList();
                List<double> objList = new List<double>();
                List<double> objList1 = new List<double>();

                foreach (var item in items.PathItems[this.SelectedPathIndex])
                {
                    var obj = item.Value.Max;
                    objList.Add(obj);
                    var obj1 = item.Value.Ave;
                    objList1.Add(obj1);
                }

                if (WriteWorkBook(fileFullPath, titles, titles1, objList, objList1, this.Result.Config.GetStatus).Not())
                {
                    Program.ThrowException();
                }

                return true;
            }
            catch (System.Exception ex)
            {
                Program.ShowErrMsgBox(ex);
                return false;
            }
        }

        /// <summary>
        /// Redraws from the cached list with no progress dialog and no cancellation.
        /// </summary>
        private void SelectIndexChange(object e, EventArgs v) => this.Draw(false);

        private void ShowCutResultForm(LoadStatics LoadStatics)
        {
            // Opens cut results from the item's cut start time, the configured tool and machine,
            // and the current path, with -1 passed as the fourth value.
            CutResultMixin.Show(new CutResult(this.Result), LoadStatics.CutBeginDate,
                this.Result.Config.ToolNo, this.Result.Config.TargetMc.McId, -1, this.SelectedPathIndex);
        }


        #region ファイル出力処理

        /// <summary>
        /// ファイル出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmGraphOut_Click(object sender, System.EventArgs e)
        {
            // ファイル出力
            LoadResultOutput.OutputGraphImageFile(this, this.pnlDbl, this.graph);
        }
        /// <summary>
        /// Routes the Excel menu item through ResultFileOut.
        /// </summary>
        private void tsmOutExcel_Click(object sender, System.EventArgs e) => this.ResultFileOut();

        /// <summary>
        /// Fills the first sheet of the template at ModelExcelPath: status in cell A1, titles
        /// across row 2, then one row per label from row 3 holding label, maximum and average. For
        /// example, two labels fill rows 3 and 4. dataList and timePer must be at least as long as
        /// rowNames. Returns the result of ExcelEPPlus.Write.
        /// </summary>
        private bool WriteWorkBook(string fileFullPath, List<string> titles, List<string> rowNames, List<double> dataList, List<double> timePer, string status)
        {
            return ExcelEPPlus.Write(fileFullPath, this.ModelExcelPath, wb =>
            {
                var sheet = wb.Worksheets.First();
                sheet.WriteCell(1, 1, status);
                for (var i = 0; i < titles.Count; ++i)
                {
                    sheet.WriteCell(2, i + 1, titles[i]);
                }

                for (var i = 0; i < rowNames.Count; ++i)
                {
                    sheet.WriteCell(StartRowNum + i, 1, rowNames[i]);
                    sheet.WriteCell(StartRowNum + i, 2, dataList[i]);
                    sheet.WriteCell(StartRowNum + i, 3, timePer[i]);
                }
            });
        }
        #endregion

        #region 「コンポーネント デザイナで生成されたコード」

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlDbl = new Ralvero.Common.UI.DoubleBufferPanel();
            this.graph = new Ralvero.Common.UI.TChartEx();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmOutExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGraphOut = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDbl.SuspendLayout();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDbl
            // 
            this.pnlDbl.CanChangeChildControlVisible = false;
            this.pnlDbl.Controls.Add(this.graph);
            this.pnlDbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDbl.Fixed = false;
            this.pnlDbl.Location = new System.Drawing.Point(0, 38);
            this.pnlDbl.Name = "pnlDbl";
            this.pnlDbl.Size = new System.Drawing.Size(1280, 482);
            this.pnlDbl.TabIndex = 4;
            // 
            // graph
            // 
            this.graph.Aspect.View3D = false;
            this.graph.Axes.Bottom.Automatic = false;
            this.graph.Axes.Bottom.AutomaticMaximum = false;
            this.graph.Axes.Bottom.AutomaticMinimum = false;
            this.graph.Axes.Bottom.AxisPen.Width = 1;
            this.graph.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Bottom.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Bottom.Labels.Font.Size = 9;
            this.graph.Axes.Bottom.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Bottom.Labels.Separation = 1;
            this.graph.Axes.Bottom.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Bottom.Maximum = 100D;
            this.graph.Axes.Bottom.MaximumOffset = 1;
            this.graph.Axes.Bottom.Minimum = 0D;
            this.graph.Axes.Bottom.MinimumOffset = 1;
            this.graph.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Bottom.MinorTicks.Length = 1;
            this.graph.Axes.Bottom.PositionUnits = Steema.TeeChart.PositionUnits.Percent;
            this.graph.Axes.Bottom.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Bottom.Ticks.Length = 3;
            this.graph.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Bottom.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Bottom.Title.Font.Size = 9;
            this.graph.Axes.Bottom.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Depth.Automatic = false;
            this.graph.Axes.Depth.AutomaticMaximum = false;
            this.graph.Axes.Depth.AutomaticMinimum = false;
            this.graph.Axes.Depth.AxisPen.Width = 1;
            this.graph.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Depth.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Depth.Labels.Font.Size = 9;
            this.graph.Axes.Depth.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Depth.Labels.Separation = 1;
            this.graph.Axes.Depth.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Depth.LabelsAsSeriesTitles = true;
            this.graph.Axes.Depth.Maximum = 100D;
            this.graph.Axes.Depth.MaximumOffset = 1;
            this.graph.Axes.Depth.Minimum = 0D;
            this.graph.Axes.Depth.MinimumOffset = 1;
            this.graph.Axes.Depth.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Depth.MinorTicks.Length = 1;
            this.graph.Axes.Depth.PositionUnits = Steema.TeeChart.PositionUnits.Percent;
            this.graph.Axes.Depth.RelativePosition = 1D;
            this.graph.Axes.Depth.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Depth.Ticks.Length = 3;
            this.graph.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Depth.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Depth.Title.Font.Size = 9;
            this.graph.Axes.Depth.Title.Font.SizeFloat = 9F;
            this.graph.Axes.DepthTop.Automatic = false;
            this.graph.Axes.DepthTop.AutomaticMaximum = false;
            this.graph.Axes.DepthTop.AutomaticMinimum = false;
            this.graph.Axes.DepthTop.AxisPen.Width = 1;
            this.graph.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.DepthTop.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.DepthTop.Labels.Font.Size = 9;
            this.graph.Axes.DepthTop.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.DepthTop.Labels.Separation = 1;
            this.graph.Axes.DepthTop.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.graph.Axes.DepthTop.Maximum = 100D;
            this.graph.Axes.DepthTop.MaximumOffset = 1;
            this.graph.Axes.DepthTop.Minimum = 0D;
            this.graph.Axes.DepthTop.MinimumOffset = 1;
            this.graph.Axes.DepthTop.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.DepthTop.MinorTicks.Length = 1;
            this.graph.Axes.DepthTop.PositionUnits = Steema.TeeChart.PositionUnits.Percent;
            this.graph.Axes.DepthTop.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.DepthTop.Ticks.Length = 3;
            this.graph.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.DepthTop.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.DepthTop.Title.Font.Size = 9;
            this.graph.Axes.DepthTop.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Left.Automatic = false;
            this.graph.Axes.Left.AutomaticMaximum = false;
            this.graph.Axes.Left.AutomaticMinimum = false;
            this.graph.Axes.Left.AxisPen.Width = 1;
            this.graph.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Left.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Left.Labels.Font.Size = 9;
            this.graph.Axes.Left.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Left.Labels.Separation = 1;
            this.graph.Axes.Left.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Left.Maximum = 100D;
            this.graph.Axes.Left.MaximumOffset = 1;
            this.graph.Axes.Left.Minimum = 0D;
            this.graph.Axes.Left.MinimumOffset = 1;
            this.graph.Axes.Left.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Left.MinorTicks.Length = 1;
            this.graph.Axes.Left.PositionUnits = Steema.TeeChart.PositionUnits.Percent;
            this.graph.Axes.Left.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Left.Ticks.Length = 3;
            this.graph.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Left.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Left.Title.Font.Size = 9;
            this.graph.Axes.Left.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Right.Automatic = false;
            this.graph.Axes.Right.AutomaticMaximum = false;
            this.graph.Axes.Right.AutomaticMinimum = false;
            this.graph.Axes.Right.AxisPen.Width = 1;
            this.graph.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Right.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Right.Labels.Font.Size = 9;
            this.graph.Axes.Right.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Right.Labels.Separation = 1;
            this.graph.Axes.Right.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Right.Maximum = 100D;
            this.graph.Axes.Right.MaximumOffset = 1;
            this.graph.Axes.Right.Minimum = 0D;
            this.graph.Axes.Right.MinimumOffset = 1;
            this.graph.Axes.Right.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Right.MinorTicks.Length = 1;
            this.graph.Axes.Right.PositionUnits = Steema.TeeChart.PositionUnits.Percent;
            this.graph.Axes.Right.RelativePosition = 1D;
            this.graph.Axes.Right.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Right.Ticks.Length = 3;
            this.graph.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Right.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Right.Title.Font.Size = 9;
            this.graph.Axes.Right.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Right.Visible = false;
            this.graph.Axes.Top.Automatic = false;
            this.graph.Axes.Top.AutomaticMaximum = false;
            this.graph.Axes.Top.AutomaticMinimum = false;
            this.graph.Axes.Top.AxisPen.Width = 1;
            this.graph.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Top.Labels.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Top.Labels.Font.Size = 9;
            this.graph.Axes.Top.Labels.Font.SizeFloat = 9F;
            this.graph.Axes.Top.Labels.Separation = 1;
            this.graph.Axes.Top.Labels.ValueFormat = "0.#####;;0";
            this.graph.Axes.Top.Maximum = 100D;
            this.graph.Axes.Top.MaximumOffset = 1;
            this.graph.Axes.Top.Minimum = 0D;
            this.graph.Axes.Top.MinimumOffset = 1;
            this.graph.Axes.Top.MinorTicks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Top.MinorTicks.Length = 1;
            this.graph.Axes.Top.PositionUnits = Steema.TeeChart.PositionUnits.Percent;
            this.graph.Axes.Top.RelativePosition = 1D;
            this.graph.Axes.Top.Ticks.Color = System.Drawing.Color.Black;
            this.graph.Axes.Top.Ticks.Length = 3;
            this.graph.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Axes.Top.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Axes.Top.Title.Font.Size = 9;
            this.graph.Axes.Top.Title.Font.SizeFloat = 9F;
            this.graph.Axes.Top.Visible = false;
            this.graph.BackColor = System.Drawing.Color.Transparent;
            this.graph.BufferStyle = Steema.TeeChart.Drawing.BufferStyle.DoubleScreenBuffer;
            this.graph.CanMovePosLabelToHorizon = false;
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Footer.Bevel.StringColorTwo = "FF808080";
            this.graph.Footer.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Header.Bevel.StringColorTwo = "FF808080";
            this.graph.Header.Font.Brush.Color = System.Drawing.Color.Black;
            this.graph.Header.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Header.Lines = new string[0];
            this.graph.Header.Visible = false;
            this.graph.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Legend.Bevel.StringColorTwo = "FF808080";
            this.graph.Legend.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.graph.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.graph.Legend.Title.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.Legend.Visible = false;
            this.graph.Location = new System.Drawing.Point(0, 0);
            this.graph.Name = "graph";
            this.graph.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.graph.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Panel.Bevel.StringColorTwo = "FF808080";
            this.graph.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.graph.Panel.Brush.Gradient.Visible = false;
            this.graph.Panel.MarginBottom = 6D;
            this.graph.Panel.MarginLeft = 6D;
            this.graph.Panel.MarginRight = 6D;
            this.graph.Panel.MarginTop = 12D;
            this.graph.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Percent;
            this.graph.Panel.Transparent = true;
            this.graph.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.graph.PosLabelBackColor = System.Drawing.SystemColors.ControlLight;
            this.graph.PosLabelForeColor = System.Drawing.SystemColors.ControlText;
            this.graph.PosLabelTextAlign = Ralvero.Common.Data.Way2H.Left;
            this.graph.ShowPosLabel = true;
            this.graph.Size = new System.Drawing.Size(1280, 482);
            this.graph.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.graph.SubFooter.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.graph.SubHeader.Font.Name = "||ＭＳ Ｐゴシック||";
            this.graph.TabIndex = 1;
            this.graph.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.graph.Walls.Back.Brush.Color = System.Drawing.Color.White;
            this.graph.Walls.Back.Brush.Gradient.Visible = false;
            this.graph.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.graph.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.graph.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.graph.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.graph.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.graph.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.graph.Zoom.Allow = false;
            this.graph.Zoom.AnimatedSteps = 16;
            this.graph.Zoom.Brush.Color = System.Drawing.Color.Blue;
            this.graph.Zoom.Brush.Visible = false;
            this.graph.Zoom.History = true;
            this.graph.Zoom.MinPixels = 4;
            this.graph.Zoom.Pen.Color = System.Drawing.Color.Blue;
            this.graph.ClickSeries += new Steema.TeeChart.TChart.SeriesEventHandler(this.graph_ClickSeries);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Font = new System.Drawing.Font("Yu Gothic UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOutExcel,
            this.tsmGraphOut});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(196, 78);
            // 
            // tsmOutExcel
            // 
            this.tsmOutExcel.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.Excel;
            this.tsmOutExcel.Name = "tsmOutExcel";
            this.tsmOutExcel.Size = new System.Drawing.Size(195, 26);
            this.tsmOutExcel.Text = "EXCEL出力";
            this.tsmOutExcel.Click += new System.EventHandler(this.tsmOutExcel_Click);
            // 
            // tsmGraphOut
            // 
            this.tsmGraphOut.Image = global::Ralvero.VALVARIO.KMV.Properties.Resources.BarGraphFile;
            this.tsmGraphOut.Name = "tsmGraphOut";
            this.tsmGraphOut.Size = new System.Drawing.Size(195, 26);
            this.tsmGraphOut.Text = "グラフ画像出力";
            this.tsmGraphOut.Click += new System.EventHandler(this.tsmGraphOut_Click);
            // 
            // LoadView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDbl);
            this.Name = "LoadView";
            this.Controls.SetChildIndex(this.pnlDbl, 0);
            this.pnlDbl.ResumeLayout(false);
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
