/*
 * Draws a machine's operation results for one day's range as TeeChart bar graphs, choosing one of
 * five layouts from the result's aggregate type. Init must run first because it creates Seq, which
 * Draw, OnClosed and the editor handlers all use. Draw is the hub. It returns unless a result with
 * a target machine and graph type Today exists. It fetches and caches OperationSpans only when the
 * axes are reset. It then sends the spans to one DrawXxx method. That method clears the chart,
 * sets WidthIsUnderThreshold, and adds bar series through CreateBarSeries, which reads that flag.
 * editor1 moves the two option BoolBoxes' values into and out of Seq.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV.Controls.VolumeViews;
using Ralvero.VALVARIO.KMV.LoadResultOutputFuncs;
using Ralvero.Common.UI;
using GalleVio.LoadViews;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>
    /// 時間で区分した稼働状況を表示します。
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F13CC2F8-92A0-4B9B-B18F-F539B1CAC7DE")]
    public partial class OperationAggeregateView : LoadViewBase
    {
        #region Private Const

        /// <summary>チャートのバーの幅の値</summary>
        private const int BarPercentWidth = 50;

        /// <summary>バーの幅を表示できない適用限界値</summary>
        private const int BarWidthMinThreshold = 25;         

        #endregion

        /// <summary>
        /// 操作量の情報
        /// </summary>
        private VolumeViewData ViewData { get; } = new VolumeViewData();

        /// <summary>
        /// グラフ表示を行った操作量の情報
        /// </summary>
        public Dictionary<DateTime, Dictionary<string, VolumeCount>> GraphVolumes { get; set; } = new Dictionary<DateTime, Dictionary<string, VolumeCount>>();

        /// <summary>
        /// 日付ごとの操作量の合計 (ラベル表示用)
        /// </summary>
        public List<int> VolumeLabels { get; set; } = new List<int>();

        /// <summary>
        /// コンポーネントの初期化を行います。
        /// </summary>
        public OperationAggeregateView()
        {
            // The designer layout must exist before anything else touches the controls. In design
            // mode the constructor stops here, so resource texts, chart setup and the path-change
            // handler are skipped.
            this.InitializeComponent();
            if (Program.IsDesignMode)
            {
                return;
            }
            Gui.Init(this);
            //Res//
            this.tsmExcelOut.Text = ResStr(14);
            // Resource strings replace the placeholder texts that the designer set on the menu
            // items, labels and BoolBoxes.
            this.tsmGraphOut.Text = ResStr(15);
            this.label1.Text = ResStr(17);

            this.bolOffContain.FalseText = ResStr(18);
            this.bolOffContain.TrueText = ResStr(19);

            this.btnCustomOccupancy.Text = ResStr(21);
            this.blnIsCustomOccupancy.FalseText = ResStr(22);
            this.blnIsCustomOccupancy.TrueText = ResStr(23);
            this.label3.Text = ResStr(24);

            //Font//
            this.ctmMenu.Font = new Font(ResStr(20), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

            // The hover label starts hidden. graph_MouseMove shows it only while the cursor is
            // over a bar.
            this.lblBarLabel.Visible = false;
            //Chart Init//
            this.graph.Panel.MarginBottom = 70;
            this.graph.XAxis.Labels.CustomSize = 14;
            // Text style makes the X axis show the point labels supplied to the bar series, not
            // the numeric x positions 0, 1, 2 and so on.
            this.graph.XAxis.Labels.Style = AxisLabelStyle.Text;
            this.graph.XAxis.Labels.Separation = 1;
            this.graph.XAxis.MinorTicks.Visible = false;
            this.graph.XAxis.Ticks.Visible = true;
            this.graph.XAxis.MinorTicks.Visible = false;
            this.graph.XAxis.Grid.Visible = false;
            this.graph.XAxis.Title.Font.Size = 12;
            this.graph.XAxis.Labels.Font.Size = 12;
            this.graph.XAxis.Title.Text = "";

            this.graph.YAxis.Title.Font.Size = 12;
            this.graph.YAxis.Labels.Font.Size = 12;
            this.graph.YAxis.Title.Text = ResStr(1);
            // The Y axis always starts at zero. Its maximum is automatic here, but every DrawXxx
            // method sets its own maximum later.
            this.graph.YAxis.Minimum = 0;
            this.graph.YAxis.AutomaticMaximum = true;
            this.graph.YAxis.MaximumOffset = 0;

            this.graph.Y2Axis.Title.Font.Size = 12;
            this.graph.Y2Axis.Labels.Font.Size = 12;
            // Y2 is fixed at 0 to 100 because it carries the operation-rate line, whose rates
            // DrawDateGraph multiplies by 100, and the target-rate line.
            this.graph.Y2Axis.Minimum = 0;
            this.graph.Y2Axis.AutomaticMaximum = false;
            this.graph.Y2Axis.Maximum = 100;
            this.graph.Y2Axis.Visible = true;
            this.graph.Y2Axis.Grid.Visible = false;

            // Gives the chart a series before the first Draw. Draw adds one again when a reset
            // leaves the chart with no series.
            this.graph.AddDummySeries();

            this.graph.Legend.Visible = true;
            this.graph.Legend.Font.Size = 9;
            this.graph.Legend.HorizMargin = 5;
            this.graph.Legend.TopLeftPos = 0;
            this.graph.Legend.Shadow.Visible = false;
            this.graph.Legend.ResizeChart = true;
            this.graph.Legend.Inverted = true;

            this.graph.Refresh();

            // A path selection change redraws without resetting the axes, so the cached DestSpans
            // are reused and nothing is fetched again.
            this.SelectedPathChange += SelectIndexChange;
        }

        #region Public Method

        #region Property
        /// <summary>
        /// 電源オフを含めるか?
        /// </summary>
        public bool OffOperationIncluding => (Seq?.IsOffContain ?? true) && LoadResultFormSeq.Config.AggregateType.IsDayType();

        /// <summary>
        /// 本View のファイル出力に使用するメニュー
        /// </summary>
        public override System.Windows.Forms.ContextMenuStrip FileOutputMenu => this.ctmMenu;

        /// <summary>
        /// Spans from the last full fetch in Draw. A draw without an axis reset reuses this object.
        /// </summary>
        private OperationSpans DestSpans { get; set; }
        /// <summary>
        /// Set to the operation-rate line by DrawDateGraph.
        /// </summary>
        private Series VolumeSeries { get; set; }

        #endregion

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="appValues">アプリケーションの値</param>
        public void Init(AppValuesConfig appValues)
        {
            // Seq is created here and nowhere else in this class, so Seq is null until Init has
            // been called.
            this.Seq = new OperationAggeregateViewSeq(this, appValues);
            this.editor1.Update(false);
        }

        /// <summary>
        /// 表示画面を閉じた際のイベントです。
        /// </summary>
        public override void OnClosed()
        {
            base.OnClosed();
            this.Seq.UpdateAppValues();
        }

        /// <summary>
        /// 結果グラフの描画を行います。
        /// </summary>
        public override void Draw()
        {
            // Draw and Redraw both run the private Draw with resetAxis true inside a cancelable
            // progress. They differ only in the caption string.
            Skin.CancelableProgress(ResStr(3), args => this.Draw(true, args));
        }

        /// <summary>
        /// Clears all chart tools first, so any earlier target line disappears even when this call
        /// then returns early. A line is added only for a positive rate and only for the three
        /// day-total aggregate types. The line sits on the 0–100 Y2 scale, is red and 2 pixels
        /// wide, and is drawn in front of the bars.
        /// </summary>
        public void DrawTargetOperationRate(double opeRate)
        {
            graph.Tools.Clear();

            if (opeRate <= 0)
                return;

            if (!LoadResultFormSeq.Config.AggregateType.EqualsAny(
                    LoadAggregateType.TotalOperationTimeToDay, LoadAggregateType.NoneOfClassification, LoadAggregateType.TotalTimeToDay))
                return;

            double v = opeRate;
            Steema.TeeChart.Tools.ColorLine line = graph.Y2Axis.AddLineTool(v, System.Drawing.Color.Red);
            line.DrawBehind = false;
            line.Pen.Width = 2;

            // Remembered because the DrawXxx methods clear the tools. Draw calls this method again
            // with the stored value at its end to put the line back.
            DrawnOpeRate = opeRate;
        }

        /// <summary>
        /// Starts at 0, so Draw adds no target line until a positive rate has been drawn once.
        /// </summary>
        private double DrawnOpeRate { get; set; }

        /// <summary>
        /// 結果グラフの再描画を行います。
        /// </summary>
        public override void Redraw()
        {
            Skin.CancelableProgress(ResStr(7), args => this.Draw(true, args));
        }

        #region Output
        /// <summary>
        /// ファイルの出力を行います。
        /// </summary>
        /// <param name="fileFullPath">出力する完全パス</param>
        /// <returns>出力に成功したかどうか</returns>
        public override bool ResultOutput(string fileFullPath)
        {
            // Hands over the volumes from the last full fetch so the exported data matches what
            // the graph used.
            this.Seq.GraphVolumes = this.GraphVolumes;
            return this.Seq.ResultOutput(fileFullPath);
        }

        /// <summary>
        /// シートを作成します。
        /// </summary>
        /// <param name="onCreatedAct">シートが作成された際のアクション</param>
        /// <returns>シートの作成に成功したかどうか</returns>
        public override bool CreateResultSheet(System.Action<OfficeOpenXml.ExcelWorksheet> onCreatedAct)
        {
            // Same handover as ResultOutput, but the sheet is passed to onCreatedAct instead of
            // being written to a path.
            this.Seq.GraphVolumes = this.GraphVolumes;
            return this.Seq.ResultOutput(onCreatedAct);
        }

        #endregion

        #endregion

        #region Private Method

        #region Property

        /// <summary>
        /// Null until Init. It holds the option state (off-power inclusion, custom occupancy) and
        /// the export data.
        /// </summary>
        private OperationAggeregateViewSeq Seq { get; set; }

        #endregion

        #region Event

        private void btnCustomOccupancy_Click(object sender, System.EventArgs e)
        {
            // After Seq changes the custom occupancy, editor1 is updated so the controls can pick
            // up the new state.
            this.Seq.EditCustomOccupancy();
            this.editor1.Update();
        }

        /// <summary>
        /// 描画したバーグラフの幅が見えなくなっていないか描画するバーグラフの本数から判断します。
        /// </summary>
        /// <param name="count">描画するバーグラフの本数</param>
        /// <returns>バーの幅がしきい値を下回っているかどうか</returns>
        /// <remarks>
        /// 採用バーグラフ幅 ＝ バーに描画できる領域の幅 / 描画するグラフの本数 = (グラフ幅 * 採用バー％) / 描画するグラフの本数
        /// 
        /// </remarks>
        private bool CalcWidthIsUnderThreshold(int count)
        {
            // The pixel budget is divided evenly over the bars. For example, a 1000-pixel graph
            // gives a budget of 500. With count 30 that is 16.7 pixels per bar, below 25, so the
            // result is true. With count 10 it is 50, so the result is false. With count 0 the
            // double division gives infinity, which returns false.
            double barWidth = this.CurrentBarPercentWidth / count;
            return barWidth < BarWidthMinThreshold;
        }

        #region  変数宣言

        /// <summary>
        /// 描画したバーグラフの幅がみえなくなっていないか
        /// </summary>
        private bool WidthIsUnderThreshold { get; set; }

        /// <summary>
        /// 現在の描画領域に対するBarの幅
        /// </summary>
        /// <remarks>
        /// Graph での実際の幅比率を算出
        /// </remarks>
        private double CurrentBarPercentWidth
        {
            get
            {
                // Half of the chart control's pixel width, taken as the space all bars share. For
                // example, a 1280-pixel graph gives 640.
                return this.graph.Width * 0.5;
            }
        }
        #endregion

        /// <summary>
        /// バーグラフを作成します。
        /// </summary>
        /// <param name="xs">Bar の描画時に使用するX座標の値</param>
        /// <param name="ys">Bar の描画時に使用するY座標の値</param>
        /// <param name="labels">ラベルとして表示するタグの配列</param>
        /// <param name="graphColor">Bar の描画に使用する色</param>
        /// <param name="tagObj">Bar の行に格納するオブジェクト</param>
        /// <param name="title">Bar のタイトル</param>
        /// <param name="multiStyle">重ね合わせの方式</param>
        private void CreateBarSeries(List<double> xs, List<double> ys, List<string> labels, System.Drawing.Color graphColor, object tagObj, string title, MultiBars multiStyle = MultiBars.Stacked)
        {
            // 積みかさんねバー作成
            var bar = this.graph.AddBarSeries(xs, ys, labels, graphColor);
            // Overrides the color from AddBarSeries with alpha 192, so bars are slightly
            // translucent over the given color.
            bar.Color = Color.FromArgb(192, graphColor);
            bar.Title = title;
            // SetBarWidth reads WidthIsUnderThreshold. Each DrawXxx method therefore sets that
            // flag before creating any series.
            SetBarWidth(bar);
            bar.ShowInLegend = true;
            bar.SideMargins = false;
            // The Tag holds the category behind the series: an OperationType, a pause group code,
            // or a pause reason key.
            bar.Tag = tagObj;
            // The default Stacked piles each series on top of the ones before it. DrawDateGraph
            // passes Stacked100 when off-power time is excluded.
            bar.MultiBar = multiStyle;
        }

        private void ctrl_Change(object sender, System.EventArgs e)
        {
            // Both option BoolBoxes route their value changes here. editor1 then handles the
            // transfer to Seq.
            this.editor1.Update();
        }

        /// <summary>
        /// グラフを描画します。
        /// </summary>
        private void Draw(bool resetAxis, ICancellationPending cancel = null)
        {
            // Nothing is drawn without a result. The chart keeps whatever it showed before.
            if (this.Result == null)
            {
                return;
            }
            // Only the Today graph type is rendered by this view.
            if (this.Result.Config.GraphType != LoadGraphType.Today)
            {
                return;
            }
            // A target machine id is required. Both null and empty ids stop the draw.
            if (string.IsNullOrEmpty(this.Result.Config.TargetMc?.McId))
            {
                return;
            }

            // The option bar holds settings that matter only to date aggregation, so it is hidden
            // for the program and pause layouts.
            this.lpOption.Visible = this.Result.Config.AggregateType.IsDayType();
            this.btnCustomOccupancy.Visible = this.Seq.IsCustomOccupancy;   //カスタム占有率か？

            // グラフ描画に必要な情報を取得する。
            OperationSpans spans = this.DestSpans;
            // Spans, volumes and the path combo are refreshed only on an axis reset or on the
            // first draw. Redraws from the editor or from a path change reuse DestSpans.
            if (resetAxis || this.DestSpans == null)
            {
                spans = cancel.ForcedCancelableInvoke<OperationSpans>(this.Result.GetOperationSpans);
                this.DestSpans = spans;
                this.GraphVolumes = GetVolumes(resetAxis, cancel);
                this.PathComboInit(spans.PathCount);
            }

            // ラインを無視するが一つもない。
            if(Result.Config.IgnorePrg.Not() || Result.Config.IgnoreProcessName.Not())
            {
                // Runs when either ignore option, program or process name, is turned off.
                spans.RemoveInvalidPrg();
            }

            // 変数宣言
            int count = 0;

            // Gives Seq the same spans the graph is drawn from, for the spreadsheet output.
            this.Seq.spansXlsGraphData = spans;

            // Each branch sets count to the number of x slots. When no branch matches, count stays
            // 0 and no series are rebuilt.
            if (this.Result.Config.AggregateType.IsDayType())
            {
                DrawDateGraph(spans, out count);

                // Runs after DrawDateGraph because the label heights scale with the Y maximum that
                // DrawDateGraph just set.
                DrawDateGraphAddVolumeInfo();
            }
            else if (this.Result.Config.AggregateType.Equals(LoadAggregateType.AggregatedByNcProgramNumber))
            {
                this.DrawPrgNoGraph(spans, out count);
            }
            else if (this.Result.Config.AggregateType.EqualsAny(LoadAggregateType.AggregatedByNcProgramNumberAndDayCut, LoadAggregateType.AggregatedByNcProgramNumberAndClassification))
            {
                this.DrawPrgNoAndDayCutOnlyGraph(spans, out count);
            }
            else if (this.Result.Config.AggregateType.Equals(LoadAggregateType.AggregatedByPauseReason))
            {
                this.DrawPauseGraph(spans, out count);
            }
            else if (this.Result.Config.AggregateType.Equals(LoadAggregateType.PauseReasonToNcProgramNumber))
            {
                this.DrawPausePrgGraph(spans, out count);
            }

            // The leading newlines push the title below the axis labels. Four are used where
            // labels span two lines (program and date). Pause-reason aggregation uses a fixed
            // resource title.
            this.graph.XAxis.Title.Text =
                this.Result.Config.AggregateType.Switch()
                .Case(LoadAggregateType.AggregatedByNcProgramNumber, "\n\n" + LoadAggregateTypeMixIn.Name(Result.Config.AggregateType))
                .Case(LoadAggregateType.AggregatedByPauseReason, ResStr(4))
                .Case(x => x.EqualsAny(LoadAggregateType.AggregatedByNcProgramNumberAndDayCut, LoadAggregateType.AggregatedByNcProgramNumberAndClassification), "\n\n\n\n" + LoadAggregateTypeMixIn.Name(Result.Config.AggregateType))
                .Default("\n\n" + LoadAggregateTypeMixIn.Name(Result.Config.AggregateType));

            if (resetAxis)
            {
                // Minimum -1 leaves one empty slot to the left of the first bar, which sits at x
                // 0.
                this.graph.XAxis.Minimum = -1.0;
                this.graph.XAxis.SetLimitMin(this.graph.XAxis.Minimum);

                // 描画範囲を決定した範囲に設定
                if (WidthIsUnderThreshold)
                {
                    // When bars would be too narrow, left-button horizontal panning is enabled and
                    // only a window of slots is shown. For example, a 640-pixel budget gives
                    // floor(640 / 25) = 25 visible slots.
                    this.graph.Panning.Allow = ScrollModes.Horizontal;
                    this.graph.Panning.MouseButton = System.Windows.Forms.MouseButtons.Left;
                    graph.XAxis.Maximum = Math.Floor(CurrentBarPercentWidth / BarWidthMinThreshold );
                }
                else
                {
                    this.graph.Panning.Allow = ScrollModes.None;
                    this.graph.XAxis.Maximum = count;
                }
                // The limit is always count, so panning can reach the last bar even when the
                // visible maximum is smaller.
                this.graph.XAxis.SetLimitMax(count);
                this.graph.XAxis.AdjustLimit();

                if (this.graph.Series.Count <= 0)
                    this.graph.AddDummySeries();
            }

            // The alternative title is used only for day-type aggregation with off-power time
            // excluded, where the bars are 100% stacked.
            this.graph.YAxis.Title.Text = (this.Result.Config.AggregateType.IsDayType().Not() || this.OffOperationIncluding) ? ResStr(1) : ResStr(16);
            this.graph.Refresh();
            // Path selection is offered only when the spans have two or more paths.
            this.EnablePathSelect = !(spans.PathCount < 2);
            // Puts the target-rate line back, because the DrawXxx methods cleared the chart tools.
            this.DrawTargetOperationRate(DrawnOpeRate);
        }

        /// <summary>
        /// 日付別のグラフを描画します。
        /// </summary>
        /// <param name="spans">稼働情報</param>
        private void DrawDateGraph(OperationSpans spans, out int count)
        {
            // 表示対象の日付範囲を求め、X軸ラベルを設定する
            List<DateTime> dates = this.Result.Config.GetDates();

            // Bar描画用のX座標、Y座標および、グラフ描画に使用する色情報の初期化を行う
            count = dates.Count;
            // One x position per date, 0 through count - 1. Bars, labels and the rate line all
            // index by this position.
            List<double> xs = List.FromRange(0.0, dates.Count - 1.0);
            List<double> i1s;
            int maxMinutes;
            var mode = this.Result.Config.AggregateType;

            // With day and night shifts enabled, each date moves to the day-shift start time. Both
            // the span lookups and the labels then use the shifted times.
            if (Result.Config.EnableDayNightShiftTime)
            {
                var dateByOpe = new List<DateTime>(dates);
                dates.Clear();
                foreach (var date in dateByOpe)
                {
                    dates.Add(date.Add(Result.Config.DayShiftBeginTime));
                }
            }

            // X軸上の位置に対応するラベルを作成する
            // 上位と下位の区分でラベルの値を変更する
            var labels = new List<string>();
            foreach (DateTime date in dates)
            {
                // Label choice, in order: the two total-classification types get "yymmdd-", shift
                // mode gets the formatted resource label, and TotalTimeToDay gets the plain date.
                // Any other case adds no label.
                if (mode.EqualsAny(LoadAggregateType.NoneOfClassification, LoadAggregateType.TotalOperationTimeToDay))
                {
                    // 総合稼動日報
                    labels.Add($"{date.ToYYMMDD()}-");
                }
                else if (Result.Config.EnableDayNightShiftTime)
                {
                    // 日勤交替有効
                    labels.Add(ResStr(11).FormatStr(date.ToYYMMDD(), date.ToString(ResStr(12))));
                }
                else if (Result.Config.AggregateType == LoadAggregateType.TotalTimeToDay)
                {
                    labels.Add(date.ToYYMMDD());
                }
            }

            // グラフ全体に対するBarの描画幅の設定、グラフ内のBarのラベルのフォント、色、Bar間のスペースの設定を行う
            this.GraphSeriesClear();

            // 指定種類の稼働を取得
            var opeTypes = Seq.CalcOperationTypes();

            // Must be set before CreateBarSeries, whose SetBarWidth reads it.
            WidthIsUnderThreshold = CalcWidthIsUnderThreshold(count);

            // Stacked100 scales each day's stack to 100%. This matches the Y maximum of 100 chosen
            // below when off-power time is excluded.
            var multiStyle = (OffOperationIncluding ? MultiBars.Stacked : MultiBars.Stacked100);
            
            // 稼動種類ごとにBar をグラフに追加する
            foreach (OperationType type in opeTypes)
            {
                // 各日付ごとに指定した稼働のBar表示用のY座標を求める
                var ys1 = new List<double>();
                // When no span matches a date, type and path, a default-constructed OperationSpan
                // is used. Every date still adds one y value, so ys1 stays aligned with xs and
                // labels.
                foreach (DateTime date in dates)
                {
                    // spans から発見できなかったらダミーを返す。
                    var span = spans.Find(date, type, SelectedPathIndex) ?? new OperationSpan();
                    // 値を格納
                    ys1.Add(span.Value.TotalMinutes);
                }

                // Barを追加
                CreateBarSeries(xs, ys1, labels, type.GraphColor(), type, type.Name(), multiStyle);
            }

            // The Y maximum is chosen in this order. Off-power excluded gives 100 (percent). A
            // near-zero total gives 1, so the axis still has a range. TotalOperationTimeToDay
            // gives the longest date span in days times that type's daily minutes. Any other type
            // gives its TotalTime() times 60; for example, 24 gives 1440.
            if (OffOperationIncluding.Not())
            {
                maxMinutes = 100;
            }
            else if (spans.CalcSum(SelectedPathIndex).TotalSeconds.Nearly0())
            {
                maxMinutes = 1;
            }
            else if (this.Result.Config.AggregateType == LoadAggregateType.TotalOperationTimeToDay)
            {
                // 初期値設定
                int max = 0;
                // Each date is measured up to the first day of the next month, limited by the day
                // after EndDate. For example, Jan 1 to Feb 1 is 31 days. If EndDate is Jan 10, the
                // limit is Jan 11, which gives 10 days.
                foreach (var date in dates)
                {
                    // 変数宣言
                    DateTime nextDate = this.Seq.NextMonthFirstDate(date).ToUnder(this.Result.Config.EndDate.AddDays(1));
                    // Y軸最大値設定値を更新
                    max = Math.Max(max, (nextDate - date).Days);
                }
                // Days times the hours from TotalTime() times 60 gives minutes, the unit of the
                // bar values. For example, 31 days times 1440 gives 44640.
                maxMinutes = max * (LoadAggregateType.TotalTimeToDay.TotalTime() * 60);
            }
            else
            {
                // X軸上の位置に対応するラベルを作成する、Y座標を作成する、Y軸の最大値を求める
                maxMinutes = this.Result.Config.AggregateType.TotalTime() * 60;
            }

            // Y 軸 最大値の設定を行う。
            this.graph.YAxis.AutomaticMaximum = false;
            // Set after the bars and before DrawDateGraphAddVolumeInfo, which places its labels
            // relative to this maximum.
            this.graph.YAxis.Maximum = maxMinutes;

            // 稼働率グラフを取得
            i1s = this.Seq.CalcOperationRate(spans, dates, Result.Config.AggregateType, Result.Config.EndDate).Select(x => x.Value * 100).ToList();

            // 稼働率の折れ線グラフを作成
            var rateLine = this.graph.AddOperationRateLine(i1s);

            // The rate line uses Y2, whose fixed 0–100 range fits rates that were multiplied by
            // 100.
            rateLine.CustomVertAxis = this.graph.Y2Axis;
            this.graph.Y2Axis.Title.Text = rateLine.Title = this.Seq.OperationRateName + "[%]";
            this.VolumeSeries = rateLine;

            // The rate line is added after the bar series.
            this.graph.Series.Add(rateLine);
        }

        /// <summary>
        /// Adds a row of volume counts above the bars. It uses a line series whose line and brush
        /// are hidden, so only its bold marks show. Each mark's text comes from VolumeLabels
        /// through VolumeLineOnGetSeriesMark.
        /// </summary>
        private void DrawDateGraphAddVolumeInfo()
        {
            var data = this.GraphVolumes;

            // The label row sits at 100 + 4 - 2.5 = 101.5 percent of the Y maximum, just above the
            // top of the bars.
            double topPar = 100;                    // 100%を取得する

            double volumeAreaHeight = 4;
            double topOffset = 2.5;

            // グラフの descript である基準ラインの値と実際値が異なるので、更新をかける。
            this.graph.YAxis.StartPosition = volumeAreaHeight;
            // Both Y axes start volumeAreaHeight further down, leaving a band above the plotted
            // range for the labels.
            this.graph.Y2Axis.StartPosition = volumeAreaHeight;

            double labelWidth = this.graph.XAxis.Width();

            // The width is limited to 3 through 30, then shifted to 0 through 27. The shifted
            // value maps to a font size from 12 down to 8. For example, a width of 16.5 gives
            // 13.5, a ratio of 0.5, and a size of 10.
            double repWidth = new Range<double>(3, 30).ValidateValue(labelWidth);
            repWidth -= 3;

            double widthRatio = 1d - ( repWidth / (30-3) );

            double labelFontSize = 8d + widthRatio * 4;

            Color operationColor = Color.LightSeaGreen;

            // グラフで表示している稼働状況の値 
            VolumeLabels = data.Select(x => x.Value.Sum(y => y.Value.Count)).ToList();

            // すべて上置き
            var xs = List.FromRange(0.0, data.Count - 1.0);

            // Y 軸のスケール
            double yMaxParScale = this.graph.YAxis.Maximum / 100;

            // Part で配置(Par :100)
            var ys = xs.Select(x => (topPar + volumeAreaHeight - topOffset) * yMaxParScale).ToList();
            
            // A transparent color and a hidden line pen leave only the marks visible.
            var volumeLabelLine = this.graph.AddAnyLineSeries<double, double, Line>(xs, ys, Color.Transparent);
            // GraphSeriesClear removes this handler when the chart is cleared.
            volumeLabelLine.GetSeriesMark += this.VolumeLineOnGetSeriesMark;
            volumeLabelLine.Title = ResStr(27);
            volumeLabelLine.Color = operationColor;
            volumeLabelLine.LinePen.Visible = false;
            volumeLabelLine.ShowInLegend = false;
            volumeLabelLine.Marks.Visible = true;
            volumeLabelLine.Marks.Pen.Visible = false;
            volumeLabelLine.Marks.Font.Color = operationColor;
            volumeLabelLine.Marks.Font.Name = ControlMixIn.ForcedFontName;
            volumeLabelLine.Marks.Brush.Visible = false;
            volumeLabelLine.Marks.Brush.Color = Color.FromArgb(128, Gui.DarkBackColor);
            volumeLabelLine.Marks.Shadow.Visible = false;
            volumeLabelLine.Marks.Font.Size = labelFontSize.ToInt();
            volumeLabelLine.Marks.Font.Bold = true;
            volumeLabelLine.Marks.Arrow.Visible = false;
            volumeLabelLine.Marks.ArrowLength = 1;

            // コントロールから参照できるようにしておく
            this.VolumeLabelLine = volumeLabelLine;

            this.graph.Series.Add(volumeLabelLine);
        }

        /// <summary>
        /// Holds the current label line so GraphSeriesClear can detach its mark handler.
        /// </summary>
        public Line VolumeLabelLine { get; set; }

        /// <summary>
        /// Replaces each mark's text with the count at the same point index. When VolumeLabels is
        /// empty, the marks keep their default text.
        /// </summary>
        private void VolumeLineOnGetSeriesMark(Series series, GetSeriesMarkEventArgs e)
        {
            if (VolumeLabels.IsNullOrEmpty())
                return;

            var text = VolumeLabels[e.ValueIndex].ToString();
            e.MarkText = text;
        }

        /// <summary>
        /// 稼働理由別のグラフを描画します。
        /// </summary>
        /// <param name="spans">稼働情報</param>
        private void DrawPauseGraph(OperationSpans spans, out int count)
        {
            // 稼働理由別の稼働日時の一覧を取得する
            KeyValueList<PauseReasonKey, TimeSpan> reasons = spans.GetPauseReasonData(SelectedPathIndex);

            // Groups the reason durations under integer codes. Each code becomes one stacked
            // series below.
            Dictionary<int, KeyValueList<PauseReasonKey, TimeSpan>> displayItems = this.Seq.AggreagePauseReason(reasons);

            // 理由ごとの合計値を求める
            var dataSum = new KeyValueList<PauseReasonKey, double>();
            // The x categories come from the keys of the first group only. Each key's total adds
            // up the minutes from every group that has it; groups without it add 0.
            foreach (var reasonKey in displayItems.FirstOrDefault().Value.Keys().ToList())
            {
                var sum = displayItems.Sum(x =>
                {
                    if (x.Value.ContainsKey(reasonKey).Not()) return 0d;
                    var k = x.Value.FindIndex(y => y.Key.Equals(reasonKey));
                    return x.Value[k].Value.TotalMinutes;
                });
                dataSum.Add(reasonKey, sum);
            }

            // Sorted in descending order of total minutes, so the largest reason is the leftmost
            // bar.
            dataSum.Sort((x, y) => y.Value.CompareTo(x.Value));

            // 表示する稼働理由のキーを求める
            var reasonses = dataSum.Keys().ToList();

            // X座標、分類ごとの色、ラベルを求める
            var xs = List.FromRange(0.0, reasonses.Count - 1.0);
            // Codes are sorted so colors are given by position. The lowest code always gets
            // standard bar color 0.
            var mCodes = displayItems.Keys.ToList();
            mCodes.Sort();
            var colors = mCodes.Indexes().ToDictionary(x => mCodes[x], x => this.graph.GetStandardBarColor(x));
            var labels = reasonses.Select(reason => $"{reason.NameNonMCode}").ToList();

            this.WidthIsUnderThreshold = this.CalcWidthIsUnderThreshold(reasonses.Count);

            //グラフ消去
            this.GraphSeriesClear();

            // 分類ごとに Bar を追加する
            foreach (int mCode in mCodes)
            {
                // 指定した理由の稼働日時の一覧を取得する
                KeyValueList<PauseReasonKey, TimeSpan> hThis = displayItems[mCode];

                var ys = new List<double>();
                // Looks up this group's minutes for each reason, in the sorted order, with 0 for
                // reasons the group lacks. This keeps ys aligned with xs and labels.
                foreach (var reason in reasonses)
                {
                    double value = 0;
                    if (hThis.ContainsKey(reason))
                    {
                        value = hThis.FirstOrDefault(x => x.Key.Equals(reason)).Value.TotalMinutes;
                    }
                    ys.Add(value);
                }
                // Reason 積みさね グラフを決めうち作成
                CreateBarSeries(new List<double>(xs), ys, labels, colors[mCode], mCode, this.Seq.ToGraphMStr(mCode));
            }

            // Seq receives the reason keys in the same order as the bars.
            this.Seq.LastSortedPauseReasonKeys = reasonses;

            // Y軸の最大値を設定する
            if (spans.CalcSum(SelectedPathIndex).TotalSeconds.Nearly0())
            {
                // With a near-zero total, a fixed maximum of 1 keeps the axis from collapsing.
                // Otherwise the maximum is automatic and then adjusted by 0.1.
                this.graph.YAxis.AutomaticMaximum = false;
                this.graph.YAxis.Maximum = 1;
            }
            else
            {
                this.graph.YAxis.AutomaticMaximum = true;
                this.graph.YAxis.AdjustMax(0.1);
            }

            count = reasonses.Count;
        }

        /// <summary>
        /// Draws one x slot per program key from the pause data. Each pause reason key from Seq
        /// becomes one stacked series, colored by Seq.CalcPausePrgGraphColor.
        /// </summary>
        private void DrawPausePrgGraph(OperationSpans spans, out int count)
        {
            // スパンから、プログラム番号別の一時停止情報を取得
            var reasonsData = spans.GetPauseReasonPrgData(this.Result, out var allPrgDates, this.SelectedPathIndex, true);
            var reasonFilter = this.Result.Config.PauseReasonFilter;

            //利用分を登録
            Seq.LastPrgPauseReasons = reasonsData;

            var xs = List.FromRange(0.0, reasonsData.Count - 1.0);
            var labels = reasonsData.Keys.ToList();
            var pauseReasonKeys = this.Seq.PauseReasonKeys(reasonsData, reasonFilter);
            var colors = pauseReasonKeys.Indexes().ToDictionary(x => pauseReasonKeys[x], x => this.Seq.CalcPausePrgGraphColor(pauseReasonKeys, pauseReasonKeys[x]));

            WidthIsUnderThreshold = CalcWidthIsUnderThreshold(reasonsData.Count);

            //グラフ消去
            this.GraphSeriesClear();

            double sum = 0;     // 総計

            foreach (var reasonType in pauseReasonKeys)
            {
                var ys = reasonsData.Keys.Select(key =>
                {
                    // Programs without this reason get 0, so every series has one value per
                    // program key.
                    if(reasonsData[key].ContainsKey(reasonType).Not())
                    {
                        return 0;
                    }
                    return reasonsData[key][reasonType].TotalMinutes;
                }).ToList();
                sum += ys.Sum();
                // Reason 積みさね グラフを決めうち作成
                CreateBarSeries( xs, ys, labels, colors[reasonType], reasonType, reasonType.Name);

                // Logs each reason's total minutes, and afterwards the grand total, for comparison
                // with the bars.
                Program.AddLog(MethodInfoLiteMixIn.Method<OperationAggeregateView>(this, nameof(DrawPausePrgGraph)), $"name={reasonType.Name} reasonSum={ys.Sum()}", false);
            }
            Program.AddLog(MethodInfoLiteMixIn.Method<OperationAggeregateView>(this, nameof(DrawPausePrgGraph)), $"ysSum={sum}", false);

            // Y軸の最大値を設定する
            if (spans.CalcSum(SelectedPathIndex).TotalSeconds.Nearly0())
            {
                this.graph.YAxis.AutomaticMaximum = false;
                this.graph.YAxis.Maximum = 1;
            }
            else
            {
                this.graph.YAxis.AutomaticMaximum = true;
                this.graph.YAxis.AdjustMax(0.1);
            }

            count = reasonsData.Count;
        }

        /// <summary>
        /// ＰＲＧ別・（日勤・班別／分類別）のグラフを描画します。
        /// </summary>
        /// <param name="spans">稼働情報</param>
        private void DrawPrgNoAndDayCutOnlyGraph(OperationSpans spans, out int count)
        {
            // 日付の取得
            var dates = this.Result.Config.GetDates();

            // Places one bar per program and date pair. With 3 programs and 5 dates there are 15
            // bars, and the bar for program p and date d sits at p * 5 + d.
            List<double> xsPic;

            // NCプログラムの一覧を取得
            var dict = this.Seq.GetOperationTypeValuePairs(spans, OperationType.Cutting).ToDictionary(x => x.Key, x => x.Value);

            // グラフの数を取得する
            count = dict.Count * dates.Count;

            // グラフ全体に対するBarの描画幅の設定、グラフ内のBarのラベルのフォント、色、Bar間のスペースの設定を行う
            xsPic = List.FromRange(0.0, count - 1.0);
            var labels = new List<string>();

            // count already includes every program and date pair, so the width check uses the real
            // number of bars.
            WidthIsUnderThreshold = CalcWidthIsUnderThreshold(count);

            foreach (var prgNo in dict.Keys.ToList())
            {
                foreach (var date in dates)
                {
                    // Labels take two lines, program then date. This is why Draw uses four leading
                    // newlines in the X title for this layout.
                    labels.Add($"{prgNo}\n{date.ToYYMMDD()}-");
                }
            }

            // グラフにデータを追加する
            this.GraphSeriesClear();

            // 切削中の稼働のみ表示する
            var cutType = OperationType.Cutting;
            var i1s = new List<double>();
            foreach (var prgNo in dict.Keys.ToList())
            {
                foreach (var date in dates)
                {
                    // Cutting minutes on the selected path whose begin date equals the date
                    // exactly. The loops follow the same key and date order as the label loops, so
                    // values and labels line up.
                    i1s.Add(dict[prgNo].PathItems[this.SelectedPathIndex].Where(x => x.Type.Equals(cutType) && x.BeginDate.Equals(date)).Sum(x => x.Value.TotalMinutes));
                }
            }

            // Only the cutting series is added, so nothing is stacked in this layout.
            CreateBarSeries(xsPic, i1s, labels, cutType.GraphColor(), cutType, cutType.Name());

            // Y軸の最大値設定値を求める
            if (spans.CalcSum(SelectedPathIndex).TotalSeconds.Nearly0())
            {
                this.graph.YAxis.AutomaticMaximum = false;
                this.graph.YAxis.Maximum = 1;
            }
            else
            {
                this.graph.YAxis.AutomaticMaximum = true;
                this.graph.YAxis.AdjustMax(0.1);
            }
        }

        /// <summary>
        /// プログラム番号別のグラフを描画します。
        /// </summary>
        /// <param name="spans">稼働情報</param>
        private void DrawPrgNoGraph(OperationSpans spans, out int count)
        {
            // 日付、ＰＲＧの一覧を更新
            KeyValueList<string, OperationSpans> dict = spans.GetPrgDatePair(this.SelectedPathIndex);
            // Programs are sorted by descending total minutes on the selected path, so the busiest
            // program is leftmost.
            dict.Sort((x, y) => {
                // 合計時間の降順に並べる
                var ySum = y.Value.PathItems[SelectedPathIndex].Sum(z => z.Value.TotalMinutes);
                return ySum.CompareTo(x.Value.PathItems[SelectedPathIndex].Sum(z => z.Value.TotalMinutes));
            });

            var valuesDict = dict.ToDictionary(x => x.Key, x => x.Value);

            // グラフの数を取得する
            count = dict.Count;

            // X軸上の位置に対応する日付を作成する
            var xs = List.FromRange(0.0, valuesDict.Count - 1.0);
            // Keys and values are read from valuesDict in the same order, so each label matches
            // its bar position.
            var labels = valuesDict.Select(date => $"{date.Key}").ToList();

            WidthIsUnderThreshold = CalcWidthIsUnderThreshold(dict.Count);

            GraphSeriesClear();

            // 稼動種類ごとにBarをグラフに追加する
            foreach (var type in Seq.SortedOperationTypes)
            {
                // グラフにY座標の値を追加する(確定したグラフに数値を積んで行く)
                var i1s = valuesDict.Keys.Select(key => valuesDict[key].PathItems[SelectedPathIndex].Where(x => x.Type.Equals(type)).Sum(x => x.Value.TotalMinutes)).ToList();

                // One stacked series per operation type, in Seq.SortedOperationTypes order. Each
                // program gets the summed minutes of that type.
                CreateBarSeries(xs, i1s, labels, type.GraphColor(), type, type.Name());
            }

            // Y 軸 最大値の設定を行う。
            if (spans.CalcSum(SelectedPathIndex).TotalSeconds.Nearly0())
            {
                this.graph.YAxis.AutomaticMaximum = false;
                this.graph.YAxis.Maximum = 1;
            }
            else
            {
                this.graph.YAxis.AutomaticMaximum = true;
                this.graph.YAxis.AdjustMax(0.1);
            }
        }

        #endregion
        
        #endregion

        private void editor1_ConfigToCtl(object sender, System.EventArgs e)
        {
            // Copies Seq's option state into the BoolBoxes. The chart is redrawn only while
            // visible, and without an axis reset, so the cached spans are reused.
            this.bolOffContain.Value = this.Seq.IsOffContain;
            this.blnIsCustomOccupancy.Value = this.Seq.IsCustomOccupancy;

            if (this.Visible)
            {
                this.Draw(false);
            }
        }

        private void editor1_CtlToConfig(object sender, System.EventArgs e)
        {
            // Reverse direction of editor1_ConfigToCtl: the control values are written into Seq.
            this.Seq.IsOffContain = this.bolOffContain.Value;
            this.Seq.IsCustomOccupancy = this.blnIsCustomOccupancy.Value;
        }

        private void graph_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Labelの表示位置を直接して 
            Point p = new Point(this.graph.Location.X + 10, this.graph.Location.Y + 20);

            // Despite its name, this variable holds the label's current visibility. It is compared
            // at the end so Visible is set only when it changes.
            var isNotCurrentVIsible = this.lblBarLabel.Visible;

            // The label is offset from the cursor. When it would overflow the right or bottom
            // edge, it is pulled back by the overflow. For example, with the graph at (0, 38), e.X
            // 1250 and a label 60 pixels wide, left is 1260. That overflows a 1280-pixel graph by
            // 40, so left becomes 1210.
            int left = e.X + p.X;
            int top = e.Y + p.Y;

            if (left + this.lblBarLabel.Width > this.graph.Width)
            {
                int nowOver = ((left + this.lblBarLabel.Width) - this.graph.Width);
                left = e.X - nowOver;
            }
            if (top + this.lblBarLabel.Height > this.graph.Height)
            {
                int nowOver = ((top + this.lblBarLabel.Height) - this.graph.Height);
                top = e.Y - nowOver;
            }
            this.lblBarLabel.Left = left;
            this.lblBarLabel.Top = top;

            // マウスポインダがどのX軸のラベルにあるのか求める
            int index = Math.Round(this.graph.Series[0].XScreenToValue(e.X)).ToInt();

            // Bars have the fixed 25-pixel width when under the threshold. Otherwise they get the
            // pixel budget divided by the number of labels in Series[0].
            var currentBarWidth = this.WidthIsUnderThreshold ? BarWidthMinThreshold : this.CurrentBarPercentWidth
                    / this.graph.Series[0].Labels.Count;

            // True when the index lies outside Series[0]'s labels. In that case no bar position is
            // computed and the label is hidden.
            var isShow = index < 0 || this.graph.Series[0].Labels.Count <= index;
            int scx = 0;

            if (isShow.Not())
            {
                scx = this.graph.Series[0].CalcXPos(index);
            }

            bool visible;
            // The label shows only when the cursor's x lies between the screen x that Series[0]
            // reports for that point and that x plus the bar width.
            if (isShow.Not() && (e.X <= scx + currentBarWidth) && (scx <= e.X))
            {
                this.lblBarLabel.Text = this.graph.Series[0].Labels[index];

                visible = true;
            }
            else
            {
                visible = false;
            }

            // 表示状態が変わる場合のみ更新
            if (isNotCurrentVIsible != visible)
            {
                this.lblBarLabel.Visible = visible;
            }
        }

        private void GraphSeriesClear()
        {
            // Removes every series and tool, including the target-rate line. Draw adds that line
            // back at its end.
            this.graph.Series.Clear();

            this.graph.Tools.Clear();

            // 上のグラフ値は、切断前提だから、削除してOK! 
            if (VolumeLabelLine != null)
            {
                // Detaches the mark handler from the old label line before dropping the reference
                // to it.
                VolumeLabelLine.GetSeriesMark -= this.VolumeLineOnGetSeriesMark;
                VolumeLabelLine = null;
            }
        }

        #region private static Method

        /// <summary>
        /// UIに表示するテキストを取得します。
        /// </summary>
        private static string ResStr(int no)
        {
            // Texts are looked up by this class's name and a number.
            return Program.ResStr.Get(nameof(OperationAggeregateView), no);
        }

        private void SelectIndexChange(object e, System.EventArgs v)
        {
            // Redraws with the cached spans, since the axes are not reset.
            this.Draw(false);
        }

        /// <summary>
        /// 棒グラフの幅を指定する。
        /// </summary>
        /// <param name="bar">対象の棒グラフ</param>
        private void SetBarWidth(Bar bar)
        {
            //描画幅がしきい値を下回っていたら、棒の幅をしきい値に合わせて設定
            if (this.WidthIsUnderThreshold)
            {
                // Under the threshold, each bar gets a fixed pixel width of 25, and Draw turns on
                // panning to reach the rest. Otherwise each bar takes 50 percent of its slot.
                bar.CustomBarWidth = BarWidthMinThreshold;
            }
            else
            {
                bar.BarWidthPercent = BarPercentWidth;
            }
        }

        #endregion

        #region [Excel output]
        private void tsmExcelOut_Click(object sender, System.EventArgs e)
        {
            // Uses the base class's file output.
            this.ResultFileOut();
        }

        private void tsmGraphOut_Click(object sender, System.EventArgs e)
        {
            // Outputs an image of the chart using both the double-buffered panel and the graph.
            LoadResultOutput.OutputGraphImageFile(this, this.pnlDbl, this.graph);
        }
        #endregion
    }
}
