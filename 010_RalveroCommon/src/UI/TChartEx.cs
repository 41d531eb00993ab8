/*
 * Extends the TeeChart WinForms chart with fixed axis defaults, mouse-wheel zoom, a floating label
 * that shows the axis values under the cursor, custom axes that follow zooming of the main axes,
 * scroll bars bound to axes, bitmap export and helpers that build and add typed series. Wheel zoom
 * works out a new range for each of the four main axes and passes all of them to the chart's
 * non-public DoZoom through a delegate made by reflection. After each paint in which the chart
 * reports restored axis scales, OnPaint saves every axis range into UnzoomedScales. The Scroll,
 * Zoomed and UndoneZoom handlers use that saved data to reposition each zoomable custom axis.
 * Mouse moves rebuild the position label text and place the label on the top-level control.
 */
using Ralvero.Common.Data;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Shape = Steema.TeeChart.Styles.Shape;

namespace Ralvero.Common.UI
{
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class TChartEx : TChart
    {
        /// <summary>
        /// Floating position label. It is parented to the top-level control rather than the chart,
        /// so it can be placed anywhere on the form; it is recreated on demand if it has been
        /// disposed.
        /// </summary>
        private Label lblPos;
        /// <summary>
        /// Range of every axis saved by OnPaint when the chart reports restored scales. All axes
        /// are added in one pass, so a custom axis found here always has its main axis here as
        /// well.
        /// </summary>
        private Dictionary<Axis, TChartAxisScale> UnzoomedScales { get; } = new Dictionary<Axis, TChartAxisScale>();
        /// <summary>
        /// Reflection handle to the chart's non-public restoredAxisScales field; it stays null if
        /// the field cannot be found.
        /// </summary>
        private FieldInfo RestoredAxisScalesfieldInfo { get; } = typeof(Chart).GetField("restoredAxisScales", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetField);
        /// <summary>
        /// Reads that field on each access and yields false when the field was not found, which
        /// turns off both the snapshot in OnPaint and the restore branch in RefreshCustomAxisScale.
        /// </summary>
        private bool RestoredAxisScales => (RestoredAxisScalesfieldInfo != null) && ((bool)RestoredAxisScalesfieldInfo.GetValue(Chart));
        /// <summary>
        /// Opt-in zoom flags for custom axes only; a custom axis missing from the dictionary counts
        /// as not zoomable.
        /// </summary>
        private Dictionary<Axis, bool> AxisZoomables { get; } = new Dictionary<Axis, bool>();
        /// <summary>
        /// Measures time since the label parent was last set, so RefreshPosLabel looks up
        /// TopLevelControl again at most once a second instead of on every mouse move.
        /// </summary>
        private Stopwatch TopLevelControlRefreshSW { get; } = Stopwatch.StartNew();

        public Way2H PosLabelTextAlign { get; set; }
        public bool ShowPosLabel { get; set; }
        public bool CanMovePosLabelToVertical { get; set; }
        public bool CanMovePosLabelToHorizon { get; set; }
        /// <summary>
        /// Optional replacement for CreateStandardPosStr; it receives the cursor in chart client
        /// coordinates, and a null or empty result hides the label.
        /// </summary>
        public Func<Point, string> CreatePosStr;
        /// <summary>
        /// Optional replacement for the default corner placement; it gets the cursor point and the
        /// label size and returns a point in chart client coordinates, which is then converted into
        /// the parent's coordinates.
        /// </summary>
        public Func<Point, Size, Point> CreatePosLabelLocation;
        public Point MouseLeftDownLocation { get; private set; }
        public Point MouseRightDownLocation { get; private set; }
        /// <summary>
        /// Per-axis limit ranges kept for GetAxisLimit and SetAxisLimit; an axis with no entry
        /// reads as a NaN..NaN range.
        /// </summary>
        private Dictionary<Axis, Range<double>> AxisLimits { get; }
        /// <summary>
        /// Scroll bars bound to axes; each entry's Scroll event is subscribed while it stays in
        /// this dictionary.
        /// </summary>
        private Dictionary<Axis, DoubleScrollBar> AxisScrollBars { get; }
        private Point MouseMoveLocation { get; set; }
        private Color _PosLabelBackColor { get; set; } = SystemColors.ControlLight;
        private Color _PosLabelForeColor { get; set; } = SystemColors.ControlText;
        /// <summary>
        /// Delegate to the chart's non-public DoZoom, which takes the min and max of the top,
        /// bottom, left and right axes in that order; it is null if it could not be created.
        /// </summary>
        private static Action<Chart, double, double, double, double, double, double, double, double> DoZoomDelegate { get; set; }
        /// <summary>
        /// Three-state wheel zoom switch: null follows Zoom.Allow, true zooms even when Zoom.Allow
        /// is false, and false never zooms.
        /// </summary>
        public bool? WheelZoomAllow { get; set; } = null;

        #region *** 静的コンストラクタ **************************************************
        static TChartEx()
        {
            // Any failure while binding the delegate leaves DoZoomDelegate null, and ZoomByWheel
            // checks for that before calling it.
            Skin.ExceptionIgnore(() =>
            {
                DoZoomDelegate = TypeMixIn.CreateMethodDelegate<Action<Chart, double, double, double, double, double, double, double, double>>(typeof(Chart), "DoZoom", BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.NonPublic);
            });
        }
        #endregion

        #region 公開メソッド ================================================================
        public TChartEx()
        {
            ShowPosLabel = false;
            PosLabelTextAlign = Way2H.Right;
            CanMovePosLabelToVertical = true;
            CanMovePosLabelToHorizon = false;

            AxisLimits = new Dictionary<Axis, Range<double>>();
            AxisScrollBars = new Dictionary<Axis, DoubleScrollBar>();

            Scroll += TChartEx_Scroll;
            Zoomed += TChartEx_Zoomed;
            UndoneZoom += TChartEx_UndoneZoom;
            // Starts with no series, so all data comes from the Add* helpers or from callers.
            Series.RemoveAllSeries();
            MouseMove += TChartEx_MouseMove;
            MouseLeave += TChartEx_MouseLeave;

            CreatePosLabel();

            #region 軸初期設定
            // Every built-in axis gets a manual 0..100 range and the same tick and label style;
            // AddAxis repeats these settings for custom axes.
            for (int i = 0; i < Axes.Count; i++)
            {
                Axis axis = Axes[i];
                axis.Automatic = false;
                axis.Minimum = 0;
                axis.Maximum = 100;

                //メモリ線とメモリの設定
                axis.Ticks.Length = 3;
                axis.Ticks.Color = Color.Black;
                axis.MinorTicks.Length = 1;
                axis.MinorTicks.Color = Color.Black;
                axis.Labels.Separation = 1;
                axis.AxisPen.Width = 1;
                // Custom numeric format with positive, negative and zero sections: up to five
                // decimals, negatives use the positive pattern with a minus sign, and zero prints
                // as "0".
                axis.Labels.ValueFormat = "0.#####;;0";
                // Only the left and bottom axes start visible; top, right and depth axes are
                // hidden until a caller shows them.
                axis.Visible = axis.EqualsAny(YAxis, XAxis);
                axis.PositionUnits = PositionUnits.Pixels;
                // Axes drawn on the opposite side are pushed to relative position 1 and the others
                // to 0, measured in pixels as set on the line above.
                axis.RelativePosition = axis.OtherSide ? 1 : 0;
                axis.Labels.Font.Size = 9;
                axis.Title.Font.Size = 9;
                axis.MinimumOffset = 1;
                axis.MaximumOffset = 1;
            }
            #endregion

            #region 拡大関係の設定
            // Drag zoom is off by default, and with WheelZoomAllow left null this also turns wheel
            // zoom off.
            Zoom.Allow = false;
            Zoom.Animated = false;
            Zoom.AnimatedSteps = 16;
            Zoom.Pen.Color = Color.Blue;
            Zoom.Brush.Color = Color.Blue;
            Zoom.Brush.Visible = false;
            Zoom.MinPixels = 4;
            // Keeping zoom history lets the chart undo zoom steps, which raises UndoneZoom and so
            // runs RefreshCustomAxisScale.
            Zoom.History = true;
            #endregion

            #region スクロール関係の設定
            Panning.Allow = ScrollModes.None;
            #endregion

            #region 凡例関係の設定
            Legend.Visible = false;
            Legend.LegendStyle = LegendStyles.Series;
            #endregion

            #region 余白
            Panel.Bevel.Inner = BevelStyles.None;
            Panel.Bevel.Outer = BevelStyles.None;
            Panel.MarginBottom = 6;
            Panel.MarginLeft = 6;
            Panel.MarginTop = 12;
            Panel.MarginRight = 6;
            Panel.MarginUnits = PanelMarginUnits.Pixels;
            Panel.Color = ColorMixIn.Blend(SystemColors.Control, Color.Black, 0.1);
            Panel.Gradient.Visible = false;
            Panel.Transparent = true;
            #endregion

            #region 3D設定
            Aspect.View3D = false;
            Walls.Back.Color = Color.White;
            Walls.Back.Brush.Gradient.Visible = false;
            Walls.Back.Transparent = false;
            #endregion

            #region ヘッダーを見えなくする対策
            // An empty line array together with Visible false keeps the chart from showing its
            // default header text.
            Header.Lines = new string[0];
            Header.Visible = false;
            Header.Font.Color = Color.Black;
            #endregion
        }
        #endregion

        #region イベントハンドラ ============================================================
        #region *** 自クラスのイベントハンドラ ******************************************
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Runs before the base handler, so the zoomed ranges are already in place when base
            // wheel processing runs.
            ZoomByWheel(e.Delta, e.Location);

            base.OnMouseWheel(e);
        }
        /// <summary>
        /// Works out a new range for all four main axes around the cursor and applies them in one
        /// DoZoom call; axes excluded by Zoom.Direction or by the width limits are passed with
        /// their current range.
        /// </summary>
        private void ZoomByWheel(int delta, Point location)
        {
            // Null means defer to Zoom.Allow; a true value skips both checks.
            if ((WheelZoomAllow == null) && this.Zoom.Allow.Not())
            {
                return;
            }

            if ((WheelZoomAllow) == false)
            {
                return;
            }

            Range<double> xScale = CalcAxisScale(XAxis, delta, location);
            Range<double> x2Scale = CalcAxisScale(X2Axis, delta, location);
            Range<double> yScale = CalcAxisScale(YAxis, delta, location);
            Range<double> y2Scale = CalcAxisScale(Y2Axis, delta, location);

            if (DoZoomDelegate != null)
            {
                // Argument order is top, bottom, left, right, matching the delegate's parameter
                // list; if the delegate is null nothing is applied but the control is still
                // invalidated.
                DoZoomDelegate(this.Chart, x2Scale.Min, x2Scale.Max, xScale.Min, xScale.Max, yScale.Min, yScale.Max, y2Scale.Min, y2Scale.Max);
            }
            this.Invalidate();
        }
        /// <summary>
        /// Returns the new min and max of one axis for a wheel step, keeping the value under the
        /// cursor at the same fraction of the axis. Example: axis 0..100, delta +120 (one notch)
        /// and the cursor at value 25 give axisCenter 0.25 and d = 120/120/10*100 = 10, so the new
        /// range is 2.5..92.5, and 25 still sits a quarter of the way along it. Delta -120 gives
        /// -2.5..107.5.
        /// </summary>
        private Range<double> CalcAxisScale(Axis axis, int delta, Point location)
        {
            Range<double> ret = Range.New(axis.Minimum, axis.Maximum);
            // A vertical-only zoom leaves horizontal axes unchanged, and the next check does the
            // same for vertical axes on a horizontal-only zoom.
            if (axis.Horizontal && (this.Zoom.Direction == ZoomDirections.Vertical))
            {
                return ret;
            }
            if (axis.Horizontal.Not() && (this.Zoom.Direction == ZoomDirections.Horizontal))
            {
                return ret;
            }
            // Zooming in stops once the axis is 1e-10 wide and zooming out stops at 1e10, which
            // keeps the range from collapsing or growing without bound.
            if ((delta > 0) && (axis.Width() <= 1e-10))
            {
                return ret;
            }
            if ((delta < 0) && (axis.Width() >= 1e+10))
            {
                return ret;
            }

            // Cursor position as a fraction of the axis, using the X coordinate for horizontal
            // axes and Y for vertical ones; it is clamped to 0..1 so a cursor outside the plot
            // still zooms about the nearer end.
            double axisCenter = ((axis.Horizontal ? axis.CalcPosPoint(location.X) : axis.CalcPosPoint(location.Y)) - axis.Minimum) / axis.Width();
            axisCenter = axisCenter.ToBetween(0.0, 1.0);
            // One wheel notch (120) shrinks the axis by a tenth of its width; a positive delta
            // narrows the range and a negative one widens it.
            double d = (delta.ToDbl()) / 120 / 10 * axis.Width();
            d = d.ToUnder(axis.Width() / 2.1);    // 軸の半分を越えた場合はクリップする
            // The shrink amount is split in proportion to the cursor fraction, so the side nearer
            // the cursor moves less.
            ret.Min = axis.Minimum + d * axisCenter;
            ret.Max = axis.Maximum - d * (1.0 - axisCenter);

            return ret;
        }
        #endregion

        #region *** イベント委譲元のイベントハンドラ ********************************************
        /// <summary>
        /// Creates the label only when there is none or the old one was disposed, so
        /// RefreshPosLabel can call this on every move.
        /// </summary>
        private void CreatePosLabel()
        {
            if ((lblPos != null) && lblPos.IsDisposed.Not())
            {
                return;
            }
            lblPos = new Label();
            lblPos.AutoSize = true;
            lblPos.Visible = true;
            lblPos.BorderStyle = BorderStyle.FixedSingle;
            lblPos.Padding = new Padding(5);
            lblPos.BackColor = PosLabelBackColor;
            lblPos.ForeColor = PosLabelForeColor;
            // Font named by FixFontName; JoinPosInfo pads columns by byte count, which only lines
            // up when every byte takes the same width.
            lblPos.Font = new Font(ResString.FixFontName, 9f); ;
        }
        private void TChartEx_Scroll(Object sender, EventArgs e)
        {
            // Scroll and zoom first adjust the limits of every axis and then realign custom axes
            // with the new main-axis range.
            this.AdjustAxes();
            RefreshCustomAxisScale();
        }
        private void TChartEx_Zoomed(Object sender, EventArgs e)
        {
            this.AdjustAxes();
            RefreshCustomAxisScale();
        }
        private void TChartEx_UndoneZoom(Object sender, EventArgs e)
        {
            // An undo has no AdjustAxes step; custom axes are only realigned.
            RefreshCustomAxisScale();
        }
        private void AdjustAxes()
        {
            for (int i = 0; i < Axes.Count; i++)
            {
                var x = Axes[i];
                x.AdjustLimit();
            }
        }
        private void RefreshCustomAxisScale()
        {
            foreach (Axis axis in Axes.Custom)
            {
                RefreshCustomAxisScale(axis);
            }
        }
        /// <summary>
        /// Moves one custom axis to match its main axis (bottom for horizontal, left for vertical).
        /// When the chart reports restored scales the saved range is put back; otherwise the saved
        /// main and custom ranges define a Scaling that converts the main axis's current min and
        /// max into the custom axis's new min and max. Example: saved main 0..100 and custom
        /// 0..1000, with the main axis zoomed to 20..50, give the custom axis
        /// Convert(20)..Convert(50).
        /// </summary>
        private void RefreshCustomAxisScale(Axis axis)
        {
            // Standard axes, axes with no saved range and axes never marked zoomable are left as
            // they are.
            if (axis.IsCustom().Not())
            {
                return;
            }
            if (UnzoomedScales.ContainsKey(axis).Not())
            {
                return;
            }
            if (GetZoomable(axis).Not())
            {
                return;
            }

            var customAxisScale = UnzoomedScales[axis];

            if (RestoredAxisScales)
            {
                customAxisScale.Restore(axis);
            }
            else
            {
                var mainAxis = axis.Horizontal ? this.XAxis : this.YAxis;
                TChartAxisScale mainAxisScale = UnzoomedScales[mainAxis];
                // A zero-width saved range on either axis gives no usable mapping, so the custom
                // axis keeps its current range.
                if (customAxisScale.Min.NearlyEquals(customAxisScale.Max))
                {
                    return;
                }    // if the axis is zero-wide...
                if (mainAxisScale.Min.NearlyEquals(mainAxisScale.Max))
                {
                    return;
                }    // the main axis is zero-wide...

                Scaling zoomScaling = new Scaling(mainAxisScale.Min, mainAxisScale.Max, customAxisScale.Min, customAxisScale.Max);

                axis.SetMinMax(zoomScaling.Convert(mainAxis.Minimum), zoomScaling.Convert(mainAxis.Maximum));
            }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The label may be parented to the form rather than to this control, so it is detached
            // and disposed explicitly along with the event unhooks.
            this.MouseMove -= TChartEx_MouseMove;
            this.MouseLeave -= TChartEx_MouseLeave;
            Scroll -= TChartEx_Scroll;
            Zoomed -= TChartEx_Zoomed;
            UndoneZoom -= TChartEx_UndoneZoom;
            lblPos.Parent = null;
            lblPos.Dispose();

            // Keys are copied to a list because ResetAxisScrollBar removes entries from the
            // dictionary while this loop runs.
            foreach (var axis in AxisScrollBars.Keys.ToList())
            {
                ResetAxisScrollBar(axis);
            }
        }
        private void TChartEx_MouseLeave(Object sender, EventArgs e)
        {
            // Hides the label once the cursor leaves the chart; the next move inside the chart
            // shows it again.
            lblPos.Visible = false;
        }
        private void TChartEx_MouseMove(Object sender, MouseEventArgs e)
        {
            // Skips the refresh when the cursor has not moved since the last one.
            if (e.Location == MouseMoveLocation)
            {
                return;
            }
            RefreshPosLabel();
        }
        /// <summary>
        /// Public entry that reads the current cursor position, so callers can refresh the label
        /// after changing data or axes without a mouse event.
        /// </summary>
        public void RefreshPosLabel()
        {
            Point pt = PointToClient(MousePosition);
            RefreshPosLabel(pt);
        }
        /// <summary>
        /// Sets the label's parent, builds its text, picks the corner it sits in and positions it.
        /// The chosen corner is stored in the label's Tag and read back on the next call, so the
        /// label only switches sides when the cursor comes near it.
        /// </summary>
        private void RefreshPosLabel(Point pt)
        {
            MouseMoveLocation = pt;
            CreatePosLabel();
            #region Parent設定
            // Parent is set when the label has none, and again at most once a second in case the
            // chart has moved to another top-level control; without a top-level control the chart
            // itself is the parent.
            if ((lblPos.Parent == null) || (TopLevelControlRefreshSW.Elapsed > 1.Sec()))
            {
                var ctrl = this.TopLevelControl;
                if (ctrl == null)
                {
                    lblPos.Parent = this;
                }
                else
                {
                    lblPos.Parent = ctrl;
                }
                TopLevelControlRefreshSW.Restart();
            }
            #endregion

            #region 表示文字生成
            if (ShowPosLabel.Not())
            {
                lblPos.Visible = false;
                return;
            }
            // In 3D view a pixel cannot be mapped back to axis values this way, so the label is
            // hidden.
            if (Aspect.View3D)
            {
                lblPos.Visible = false;
                return;
            }
            string text;
            if (CreatePosStr != null)
            {
                text = CreatePosStr(pt);
            }
            else
            {
                text = CreateStandardPosStr(pt);
            }

            if (text.IsNullOrEmpty())
            {
                lblPos.Visible = false;
                return;
            }
            #endregion

            #region 表示する矩形領域を計算する
            // Starts from the corner used last time, or top-right the first time.
            var direction = lblPos.TagOrDefault(Way8.TopRight);
            #region 縦方向の移動を制限する
            // Vertical switching has hysteresis: with Height 400 a bottom label flips to the top
            // only once the cursor passes Y 300, and a top label flips to the bottom only once it
            // goes above Y 100; between those the label stays where it is.
            if (CanMovePosLabelToVertical)
            {
                if (direction.IsBottom())
                {
                    if (pt.Y > Height * 0.75)
                    {
                        direction = direction.ReverseV();
                    }
                }
                else
                {
                    if (pt.Y < Height * 0.25)
                    {
                        direction = direction.ReverseV();
                    }
                }
            }
            #endregion
            #region 横方向の移動を制限する
            // Horizontal switching works the same way using the outer quarters of Width; it is off
            // by default.
            if (CanMovePosLabelToHorizon)
            {
                if (direction.IsLeft())
                {
                    if (pt.X < Width * 0.25)
                    {
                        direction = direction.ReverseH();
                    }
                }
                else
                {
                    if (pt.X > Width * 0.75)
                    {
                        direction = direction.ReverseH();
                    }
                }
            }
            #endregion
            #endregion

            // Right alignment goes with the value padding built in JoinPosInfo for Way2H.Right.
            lblPos.TextAlign = (PosLabelTextAlign == Way2H.Right) ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;

            // The label shares its parent with other form controls, so it is raised before being
            // shown.
            lblPos.BringToFront();
            lblPos.Text = text;
            lblPos.Location = CreatePosLabelLocationInner(pt, direction);
            lblPos.Visible = true;
            // Stores the corner used so the next refresh starts from it.
            lblPos.Tag = direction;
        }
        /// <summary>
        /// Returns the label location in the parent's client coordinates. By default it is 30
        /// pixels from the top or bottom edge and 10 from the left or right edge, measured in chart
        /// coordinates and then converted through screen coordinates. Example: chart 500x400 and
        /// label 120x50 at bottom-right give chart point (370, 320).
        /// </summary>
        private Point CreatePosLabelLocationInner(Point cursorPt, Way8 way)
        {
            Point rectPt = default(Point);
            if (CreatePosLabelLocation != null)
            {
                rectPt = CreatePosLabelLocation(cursorPt, lblPos.Size);
            }
            else
            {
                #region 縦位置
                if (way.IsBottom())
                {
                    rectPt.Y = Height - lblPos.Height - 30;
                }
                else
                {
                    rectPt.Y = 30;
                }
                #endregion
                #region 横位置
                if (way.IsLeft())
                {
                    rectPt.X = 10;
                }
                else
                {
                    rectPt.X = Width - lblPos.Width - 10;
                }
                #endregion
            }
            rectPt = lblPos.Parent.PointToClient(PointToScreen(rectPt));

            return rectPt;
        }
        public Color PosLabelBackColor
        {
            get
            {
                return _PosLabelBackColor;
            }
            set
            {
                _PosLabelBackColor = value;
                // The label is created in the constructor, so it exists when the setter runs and
                // the new color shows at once.
                lblPos.BackColor = value;
            }
        }
        public Color PosLabelForeColor
        {
            get
            {
                return _PosLabelForeColor;
            }
            set
            {
                _PosLabelForeColor = value;
                lblPos.ForeColor = value;
            }
        }
        /// <summary>
        /// Default label text: one line per visible numeric axis under the point, made by
        /// CreatePosInfo and aligned by JoinPosInfo.
        /// </summary>
        public string CreateStandardPosStr(Point pt)
        {
            List<string> names, valueStrs;
            this.CreatePosInfo(pt, out names, out valueStrs);

            return this.JoinPosInfo(names, valueStrs);
        }
        /// <summary>
        /// Gathers horizontal axes first and vertical axes second, keeping each group in
        /// axis-collection order, so the label lists X-type values above Y-type values.
        /// </summary>
        public void CreatePosInfo(Point pt, out List<string> names, out List<string> valueStrs)
        {
            List<Axis> horizontalAxes = new List<Axis>();
            List<Axis> verticalAxes = new List<Axis>();
            for (int i = 0; i < Axes.Count; i++)
            {
                var axis = Axes[i];
                if (axis.Horizontal)
                {
                    horizontalAxes.Add(axis);
                }
                else
                {
                    verticalAxes.Add(axis);
                }
            }
            List<Axis> axes = new List<Axis>(horizontalAxes);
            axes.AddRange(verticalAxes);
            CreatePosInfo(pt, out names, out valueStrs, axes);
        }
        /// <summary>
        /// Fills two parallel lists with the title and formatted value of each axis at pt.
        /// Invisible axes, and axes whose labels are text, marks, point values or none, are skipped
        /// because a numeric reading would not match what the axis shows. Numbers use G5, so
        /// 12.3456789 becomes "12.346"; date axes use the axis's own date format with line breaks
        /// turned into spaces.
        /// </summary>
        public void CreatePosInfo(Point pt, out List<string> names, out List<string> valueStrs, IEnumerable<Axis> axes)
        {
            names = new List<string>();
            valueStrs = new List<string>();

            foreach (var axis in axes)
            {
                if (axis.Visible.Not())
                {
                    continue;
                }
                if (axis.CalcLabelStyle().EqualsAny(AxisLabelStyle.Text, AxisLabelStyle.None, AxisLabelStyle.Mark, AxisLabelStyle.PointValue))
                {
                    continue;
                }
                names.Add(axis.Title.Text);

                double val;
                if (axis.Horizontal)
                {
                    val = axis.CalcPosPoint(pt.X);
                }
                else
                {
                    val = axis.CalcPosPoint(pt.Y);
                }

                if (axis.IsDateTime)
                {
                    var fmt = axis.Labels.DateTimeFormat.ReplaceCRLF(" ");
                    var dt = Steema.TeeChart.Utils.DateTime(val);
                    valueStrs.Add(dt.ToString(fmt));
                }
                else
                {
                    valueStrs.Add(val.ToString("G5"));
                }
            }
        }
        /// <summary>
        /// Null lists or lists of different lengths return an empty string; empty lists also hide
        /// the label, and RefreshPosLabel then hides it because the text is empty.
        /// </summary>
        public string JoinPosInfo(List<string> names, List<string> valueStrs)
        {
            if (names == null)
            {
                return "";
            }
            if (valueStrs == null)
            {
                return "";
            }
            if (names.Count != valueStrs.Count)
            {
                return "";
            }

            if (names.IsNullOrEmpty())
            {
                lblPos.Visible = false;
                return "";
            }


            List<int> nameLens = new List<int>();
            List<int> valueLens = new List<int>();
            // Column widths count Shift-JIS bytes, so a double-byte character counts as two; both
            // widths start at 8 so short entries still get a fixed column.
            int maxNameLen = 8, maxValueLen = 8;
            foreach (var i in names.Indexes())
            {
                int nameLen = SJis.Encoding.GetBytes(names[i]).Length;
                int valueLen = SJis.Encoding.GetBytes(valueStrs[i]).Length;
                nameLens.Add(nameLen);
                valueLens.Add(valueLen);
                maxNameLen = maxNameLen.ToOver(nameLen);
                maxValueLen = maxValueLen.ToOver(valueLen);
            }

            // 軸情報を作る
            List<string> posInfos = new List<string>();
            foreach (var i in names.Indexes())
            {
                if (PosLabelTextAlign == Way2H.Right)
                {
                    // Right mode pads each value on the left up to the widest value. Example:
                    // names "X" and "Time" with values "12.5" and "3" and widths at their minimum
                    // of 8 give "X  " + 4 spaces + "12.5" and "Time  " + 7 spaces + "3", which
                    // line up under right-aligned text.
                    posInfos.Add(names[i] + "  " + new string(' ', maxValueLen - valueLens[i]) + valueStrs[i]);
                }
                else
                {
                    // Left mode pads each name on the right up to the widest name, so the values
                    // start in one column.
                    posInfos.Add(names[i] + new string(' ', maxNameLen - nameLens[i]) + "  " + valueStrs[i]);
                }
            }

            return posInfos.JoinStr("\r\n");
        }
        /// <summary>
        /// Turns on 3D with a fixed rotation, elevation and zoom, hides the back and left walls and
        /// adds a Rotate tool for mouse rotation; once View3D is on the position label stays
        /// hidden.
        /// </summary>
        public void Init3D()
        {
            Walls.View3D = true;
            Walls.Back.Visible = false;
            Walls.Left.Visible = false;

            Aspect.View3D = true;
            Aspect.Chart3DPercent = 50;
            Aspect.Orthogonal = false;
            Aspect.Elevation = 350;
            Aspect.ElevationFloat = 350;
            Aspect.Rotation = 320;
            Aspect.RotationFloat = 320;
            Aspect.Perspective = 0;
            Aspect.Zoom = 80;
            Aspect.ZoomFloat = 80;
            Aspect.ZoomText = false;
            Aspect.VertOffset = 10;
            Aspect.VertOffsetFloat = 10;
            Tools.Add(new Rotate());
        }
        public Axis YAxis { get { return Axes.Left; } }
        public Axis Y2Axis { get { return Axes.Right; } }
        public Axis XAxis { get { return Axes.Bottom; } }
        public Axis X2Axis { get { return Axes.Top; } }
        public Axis ZAxis { get { return Axes.Depth; } }
        /// <summary>
        /// Renders the chart into a new bitmap scaled by zoom, with margins, axis font sizes and
        /// axis offsets scaled by fontRatio, and an opaque white background. The chart's settings
        /// are changed in place while drawing and then divided back. Example: a 400x300 chart with
        /// zoom 2 gives an 800x600 bitmap; each side is at least 1 pixel.
        /// </summary>
        public Bitmap CreateBitmap(double zoom = 1, double fontRatio = 1)
        {
            Panel.MarginBottom *= fontRatio;
            Panel.MarginLeft *= fontRatio;
            Panel.MarginRight *= fontRatio;
            Panel.MarginTop *= fontRatio;
            for (int i = 0; i < Axes.Count; i++)
            {
                Axes[i].Labels.Font.Size = (int)(Axes[i].Labels.Font.Size * fontRatio);
                Axes[i].Title.Font.Size = (int)(Axes[i].Title.Font.Size * fontRatio);
                Axes[i].RelativePosition *= fontRatio;
            }
            Bitmap bmp = new Bitmap(1.ToOver((Chart.Width * zoom).ToInt()), 1.ToOver((Chart.Height * zoom).ToInt()));
            using (Graphics gmp = Graphics.FromImage(bmp))
            {
                // Transparency and color are saved and put back so the on-screen look is unchanged
                // after export.
                bool backupTransparent = Panel.Transparent;
                Color backupBackColor = Panel.Color;
                Panel.Transparent = false;
                Panel.Color = Color.White;

                Chart.Draw(gmp, bmp.GetRect());

                Panel.Color = backupBackColor;
                Panel.Transparent = backupTransparent;
            }
            Panel.MarginBottom /= fontRatio;
            Panel.MarginLeft /= fontRatio;
            Panel.MarginRight /= fontRatio;
            Panel.MarginTop /= fontRatio;
            for (int i = 0; i < Axes.Count; i++)
            {
                Axes[i].Labels.Font.Size = (int)(Axes[i].Labels.Font.Size / fontRatio);
                Axes[i].Title.Font.Size = (int)(Axes[i].Title.Font.Size / fontRatio);
                Axes[i].RelativePosition /= fontRatio;
            }
            return bmp;
        }
        public Line AddLineAndPointsSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, Color color)
        {
            var series = CreateLineAndPointsSeries(xs, ys, color);

            Series.Add(series);

            return series;
        }
        /// <summary>
        /// Same as a plain line series but with 4x4 rectangle markers shown at each point.
        /// </summary>
        public Line CreateLineAndPointsSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, Color color)
        {
            var series = CreateAnyLineSeries<Tx, Ty, Line>(xs, ys, color);

            series.Pointer.Style = PointerStyles.Rectangle;
            series.Pointer.HorizSize = 4;
            series.Pointer.VertSize = 4;
            series.Pointer.Visible = true;

            return series;
        }
        public FastLine AddLineSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, Color color)
        {
            var series = CreateLineSeries<Tx, Ty>(xs, ys, color);

            Series.Add(series);

            return series;
        }
        public FastLine CreateLineSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, Color color)
        {
            return CreateAnyLineSeries<Tx, Ty, FastLine>(xs, ys, color);
        }
        /// <summary>
        /// Splits one polyline into separate series wherever x changes direction; equal x values
        /// keep the current direction. Consecutive pieces share the turning point so they stay
        /// joined. Example: xs 1,2,3,2,1,2 gives three series over x 1..3, 3..1 and 1..2. Pieces
        /// with fewer than two points are not added.
        /// </summary>
        public List<FastLine> AddLineSeriesForIrregularX<Tx, Ty>(List<Tx> xs, List<Ty> ys, Color color)
            where Tx : IComparable<Tx>
        {
            List<FastLine> series = new List<FastLine>();

            List<Tx> xs_2 = new List<Tx>();
            List<Ty> ys_2 = new List<Ty>();
            int trend = 0;

            if (xs == null)
                return series;
            if (ys == null)
                return series;

            for (int i = 0; i < xs.Count; i++)
            {
                if (i != 0)
                {
                    int newTrend = xs[i].CompareTo(xs[i - 1]);

                    // A direction change closes the current piece and starts the next one from the
                    // previous point, which is the turning point.
                    if ((trend != 0) && (newTrend != 0) && (trend != newTrend))
                    {
                        if (xs_2.Count >= 2)
                        {
                            series.Add(this.AddLineSeries(xs_2, ys_2, color));
                        }
                        xs_2 = new List<Tx>();
                        ys_2 = new List<Ty>();

                        xs_2.Add(xs[i - 1]);
                        ys_2.Add(ys[i - 1]);
                        trend = newTrend;
                    }
                    else if (newTrend != 0)
                    {
                        trend = newTrend;
                    }
                }

                xs_2.Add(xs[i]);
                ys_2.Add(ys[i]);
            }

            if (xs_2.Count >= 2)
            {
                series.Add(this.AddLineSeries(xs_2, ys_2, color));
            }

            return series;
        }
        public Points CreatePointsSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, Color color)
        {
            return CreateAnyLineSeries<Tx, Ty, Points>(xs, ys, color);
        }
        public Points CreatePointSeries<Tx, Ty>(Tx x, Ty y, Color color) 
            where Tx : struct
            where Ty : struct
        {
            return CreateAnyLineSeries<Tx, Ty, Points>(new Tx[] { x }, new Ty[] { y }, color);
        }
        public Points AddPointsSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, Color color)
        {
            var series = CreatePointsSeries(xs, ys, color);

            Series.Add(series);

            return series;
        }
        public Points AddPointSeries<Tx, Ty>(Tx x, Ty y, Color color) 
            where Tx : struct
            where Ty : struct
        {
            var series = CreatePointSeries(x, y, color);

            Series.Add(series);
            
            return series;
        }
        public Area CreateAreaSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, Color color)
        {
            var series = CreateAnyLineSeries<Tx, Ty, Area>(xs, ys, color);

            // The fill brush is hidden, the vertical area lines are fully transparent, and the
            // series color gets alpha 16 out of 255, so only the outline line is drawn at full
            // strength.
            series.AreaBrush.Visible = false;
            series.AreaLines.Color = Color.FromArgb(0, color);
            series.AreaLines.Visible = true;
            series.Color = Color.FromArgb(16, color);
            series.LinePen.Color = color;

            return series;
        }
        public Area AddAreaSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, Color color)
        {
            var series = CreateAreaSeries(xs, ys, color);

            Series.Add(series);

            return series;
        }
        public TLine AddAnyLineSeries<Tx, Ty, TLine>(IList<Tx> xs, IList<Ty> ys, Color color)
            where TLine : BaseLine, new()
        {
            var series = CreateAnyLineSeries<Tx, Ty, TLine>(xs, ys, color);

            Series.Add(series);

            return series;
        }
        /// <summary>
        /// Builds an unadded series of type TLine from matched x and y lists. Null lists return
        /// null. Lists of different lengths are cut to the shorter one, so 5 xs and 3 ys give 3
        /// points. Empty lists give a series with no points, and the x values are flagged as dates
        /// when Tx is DateTime. Every Add* wrapper passes the result straight to Series.Add.
        /// </summary>
        public TLine CreateAnyLineSeries<Tx, Ty, TLine>(IList<Tx> xs, IList<Ty> ys, Color color)
            where TLine : BaseLine, new()
        {
            if (xs == null)
            {
                return default(TLine);
            }
            if (ys == null)
            {
                return default(TLine);
            }
            if (xs.Count != ys.Count)
            {
                int count = xs.Count.ToUnder(ys.Count);
                xs = xs.Take(count).ToList();
                ys = ys.Take(count).ToList();
            }

            TLine series = new TLine();

            series.XValues.DateTime = typeof(Tx) == typeof(DateTime);
            if (xs.Count >= 1)
            {
                series.Add(xs.ToArray(), ys.ToArray());
            }

            series.Color = color;
            series.ShowInLegend = false;

            return series;
        }
        public Bar AddBarSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, IList<String> labels, Color color)
        {
            var series = CreateBarSeries(xs, ys, labels, color);

            Series.Add(series);

            return series;
        }
        /// <summary>
        /// Null xs, ys or labels return null. Labels are assigned by point index after the points
        /// are added, so label i goes with point i.
        /// </summary>
        public Bar CreateBarSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, IList<String> labels, Color color)
        {
            if (xs == null)
            {
                return null;
            }
            if (ys == null)
            {
                return null;
            }
            if (labels == null)
            {
                return null;
            }
            Bar series = new Bar();
            series.XValues.DateTime = typeof(Tx) == typeof(DateTime);
            if (xs.Count >= 1)
            {
                series.Add(xs.ToArray(), ys.ToArray());
            }
            series.Color = color;
            series.Pen.Color = Color.Black;
            series.Marks.Visible = false;
            series.SideMargins = true;
            // Bar width is set above 100 percent of its slot.
            series.BarWidthPercent = 105;

            for (int i = 0; i < labels.Count; i++)
            {
                series.Labels[i] = labels[i];
            }

            series.ShowInLegend = false;

            return series;
        }
        public Pie AddPieSeries<TValue>(IList<TValue> values, IList<Color> colors)
        {
            var series = CreatePieSeries(values, colors);

            Series.Add(series);

            return series;
        }
        public Pie CreatePieSeries<TValue>(IList<TValue> values, IList<Color> colors)
        {
            return CreateCircularSeries<TValue, Pie>(values, colors);
        }
        public Donut AddDonutSeries<TValue>(IList<TValue> values, IList<Color> colors)
        {
            var series = CreateDonutSeries(values, colors);

            Series.Add(series);

            return series;
        }
        public Donut CreateDonutSeries<TValue>(IList<TValue> values, IList<Color> colors)
        {
            return CreateCircularSeries<TValue, Donut>(values, colors);
        }
        /// <summary>
        /// Shared builder for pie and donut series: one slice per value, colored from colors in
        /// order, with marks and legend hidden, drawn as a circle and rotated by 90. The mark font
        /// follows this control's font name.
        /// </summary>
        private TCircular CreateCircularSeries<TValue, TCircular>(IList<TValue> values, IList<Color> colors)
            where TCircular : Circular, new()
        {
            if (values == null)
            {
                return default(TCircular);
            }
            if (colors == null)
            {
                return default(TCircular);
            }

            TCircular series = new TCircular();

            series.Add(values.ToArray());
            series.Colors.AddRange(colors.ToList());

            series.Marks.Visible = false;
            series.Circled = true;
            series.RotationAngle = 90;

            series.Marks.Visible = false;
            series.Marks.Brush.Visible = false;
            series.Marks.Font.Name = Font.Name;
            series.Marks.Pen.Visible = false;
            series.Marks.Arrow.Visible = false;

            series.ShowInLegend = false;

            return series;
        }
        public Points3D Add3DLineSeries<Tx, Ty, Tz>(IList<Tx> xs, IList<Ty> ys, IList<Tz> zs, Color color)
        {
            var series = Create3DLineSeries(xs, ys, zs, color);

            Series.Add(series);

            return series;
        }
        /// <summary>
        /// Null xs, ys or zs return null. Points are added only when xs is not empty, markers are
        /// hidden and only the connecting line is colored, so the series draws as a 3D line.
        /// </summary>
        public Points3D Create3DLineSeries<Tx, Ty, Tz>(IList<Tx> xs, IList<Ty> ys, IList<Tz> zs, Color color)
        {
            if (xs == null)
            {
                return null;
            }
            if (ys == null)
            {
                return null;
            }
            if (zs == null)
            {
                return null;
            }
            Points3D series = new Points3D();
            series.Marks.Visible = false;
            series.Pointer.Visible = false;

            series.XValues.DateTime = typeof(Tx) == typeof(DateTime);

            if (xs.Count >= 1)
            {
                series.Add(xs.ToArray(), ys.ToArray(), zs.ToArray());
            }
            series.LinePen.Color = color;

            series.ShowInLegend = false;
            return series;
        }
        /// <summary>
        /// Creates a custom axis with the same defaults as the built-in axes, except that it is
        /// visible and sits at relative position 0. It joins Axes.Custom but follows main-axis
        /// zooming only after SetZoomable(axis, true).
        /// </summary>
        public Axis AddAxis()
        {
            var axis = new Axis(Chart);
            axis.Automatic = false;
            axis.Minimum = 0;
            axis.Maximum = 100;

            //メモリ線とメモリの設定
            axis.Ticks.Length = 3;
            axis.Ticks.Color = Color.Black;
            axis.MinorTicks.Length = 1;
            axis.MinorTicks.Color = Color.Black;
            axis.Labels.Separation = 1;
            axis.AxisPen.Width = 1;
            axis.Labels.ValueFormat = "0.#####;;0";
            axis.Visible = true;
            axis.PositionUnits = PositionUnits.Pixels;
            axis.RelativePosition = 0;
            axis.Labels.Font.Size = 9;
            axis.Title.Font.Size = 9;
            axis.MinimumOffset = 1;
            axis.MaximumOffset = 1;

            Axes.Custom.Add(axis);

            return axis;
        }
        /// <summary>
        /// Empty series added to the chart and kept out of the legend.
        /// </summary>
        public FastLine AddDummySeries()
        {
            var series = (FastLine)Series.Add(new FastLine());
            series.ShowInLegend = false;

            return series;
        }
        public Points3D AddDummy3DSeries()
        {
            var series = (Points3D)Series.Add(new Points3D());
            series.Marks.Visible = false;
            series.Pointer.Visible = false;
            series.ShowInLegend = false;

            return series;
        }
        /// <summary>
        /// Exposes the drawing buffer style, which OnPaint also switches to DoubleBuffer after a
        /// paint failure.
        /// </summary>
        public BufferStyle BufferStyle
        {
            get { return Graphics3D.BufferStyle; }
            set { Graphics3D.BufferStyle = value; }
        }
        public HorizBar AddHorizBarSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, IList<String> labels, Color color)
        {
            var series = CreateHorizBarSeries(xs, ys, labels, color);

            Series.Add(series);

            return series;
        }
        public HorizBar CreateHorizBarSeries<Tx, Ty>(IList<Tx> xs, IList<Ty> ys, IList<String> labels, Color color)
        {
            if (xs == null)
            {
                return null;
            }
            if (ys == null)
            {
                return null;
            }
            if (labels == null)
            {
                return null;
            }
            HorizBar series = new HorizBar();
            series.XValues.DateTime = typeof(Tx) == typeof(DateTime);
            // Unlike the vertical bar builder, this also flags y values as dates when Ty is
            // DateTime.
            series.YValues.DateTime = typeof(Ty) == typeof(DateTime);
            if (xs.Count >= 1)
            {
                series.Add(xs.ToArray(), ys.ToArray());
            }
            series.Color = color;
            series.Pen.Color = Color.Black;
            series.Marks.Visible = false;
            series.SideMargins = true;

            series.BarHeightPercent = 105;

            for (int i = 0; i < labels.Count; i++)
            {
                series.Labels[i] = labels[i];
            }

            series.ShowInLegend = false;

            return series;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Records where each button was pressed for the distance properties below, then runs
            // the base handling; exceptions from the base handler are routed through
            // Skin.ExceptionIgnore.
            Skin.ExceptionIgnore(() =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    MouseLeftDownLocation = e.Location;
                }
                if (e.Button == MouseButtons.Right)
                {
                    MouseRightDownLocation = e.Location;
                }
                base.OnMouseDown(e);
            });
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Skin.ExceptionIgnore(() =>
            {
                base.OnMouseMove(e);
            });
        }
        /// <summary>
        /// Pixel distance from the current cursor to the last left-button press; the next property
        /// does the same for the right button.
        /// </summary>
        public double MouseLeftDownDistance => PointToClient(MousePosition).GetDistance(MouseLeftDownLocation);
        public double MouseRightDownDistance => PointToClient(MousePosition).GetDistance(MouseRightDownLocation);
        internal Range<double> GetAxisLimit(Axis axis)
        {
            if (AxisLimits.ContainsKey(axis))
            {
                return AxisLimits[axis];
            }
            return Range.New<double>(double.NaN, double.NaN);
        }
        internal void SetAxisLimit(Axis axis, Range<double> limit)
        {
            if (AxisLimits.ContainsKey(axis))
            {
                AxisLimits[axis] = limit;
            }
            else
            {
                AxisLimits.Add(axis, limit);
            }
        }
        /// <summary>
        /// Standard axes always count as zoomable; custom axes count only after SetZoomable(axis,
        /// true).
        /// </summary>
        internal bool GetZoomable(Axis axis)
        {
            if (axis.IsCustom().Not())
            {
                return true;
            }
            return AxisZoomables.ValueOrDefault(axis, false);
        }
        /// <summary>
        /// Calls for standard axes are ignored, so their zoom flag cannot be changed here.
        /// </summary>
        internal void SetZoomable(Axis axis, bool zoomable)
        {
            if (axis.IsCustom().Not())
            {
                return;
            }
            AxisZoomables[axis] = zoomable;
        }
        /// <summary>
        /// Binds a scroll bar to an axis, first unhooking any bar already bound so only one Scroll
        /// subscription exists per axis.
        /// </summary>
        internal void SetAxisScrollBar(Axis axis, DoubleScrollBar scrollBar)
        {
            if (AxisScrollBars.ContainsKey(axis))
            {
                ResetAxisScrollBar(axis);
            }

            AxisScrollBars.Add(axis, scrollBar);
            scrollBar.Scroll += AxisScrollBar_Scroll;
        }
        internal void ResetAxisScrollBar(Axis axis)
        {
            if (AxisScrollBars.ContainsKey(axis).Not())
            {
                return;
            }

            AxisScrollBars[axis].Scroll -= AxisScrollBar_Scroll;
            AxisScrollBars.Remove(axis);
        }
        /// <summary>
        /// Finds the axis bound to the scroll bar that raised the event and moves the axis without
        /// changing its width. Example: axis 10..30 with the bar moved to 50 becomes 50..70.
        /// Senders not in the dictionary are ignored.
        /// </summary>
        private void AxisScrollBar_Scroll(Object sender, EventArgs e)
        {
            DoubleScrollBar scrollBar = sender as DoubleScrollBar;
            if (AxisScrollBars.ContainsValue(scrollBar).Not())
            {
                return;
            }
            Axis axis = AxisScrollBars.First(x => x.Value == scrollBar).Key;
            if (axis == null)
            {
                return;
            }

            double w = axis.Width();
            axis.Minimum = scrollBar.Value;
            axis.Maximum = scrollBar.Value + w;
        }
        public Shape AddShape<Tx, Ty>(Tx x1, Ty y1, Tx x2, Ty y2, Color color, ShapeStyles style)
        {
            var series = CreateShape(x1, y1, x2, y2, color, style);

            Series.Add(series);
            return series;
        }
        /// <summary>
        /// Two-corner shape series; the points are added through dynamic so any numeric or date
        /// type for Tx and Ty uses the matching Add overload.
        /// </summary>
        public Shape CreateShape<Tx, Ty>(Tx x1, Ty y1, Tx x2, Ty y2, Color color, ShapeStyles style)
        {
            Shape series = new Shape();
            series.XValues.DateTime = typeof(Tx) == typeof(DateTime);
            series.Add((dynamic)x1, (dynamic)y1);
            series.Add((dynamic)x2, (dynamic)y2);
            series.Color = color;
            series.ShowInLegend = false;
            series.Style = style;

            return series;
        }
        public Shape AddText<Tx, Ty>(Tx x, Ty y, string text, int fontSize, Way9 align = Way9.Center)
        {
            var series = CreateText(x, y, text, fontSize, align);
            Series.Add(series);
            return series;
        }
        /// <summary>
        /// Text with no outline or fill placed at one point. The text alignment is set opposite to
        /// align, so align names where the text sits relative to the point: Way9 bottom anchors the
        /// text's top at the point, and left anchors its right edge.
        /// </summary>
        public Shape CreateText<Tx, Ty>(Tx x, Ty y, string text, int fontSize, Way9 align = Way9.Center)
        {
            Shape shape = CreateShape(x, y, x, y, Color.Transparent, ShapeStyles.Rectangle);
            shape.Pen.Visible = false;
            shape.Brush.Visible = false;
            shape.Text = new string[] { text };
            shape.VertAlignment = ShapeTextVertAlign.Center;
            if (align.IsBottom())
            {
                shape.VertAlignment = ShapeTextVertAlign.Top;
            }
            if (align.IsTop())
            {
                shape.VertAlignment = ShapeTextVertAlign.Bottom;
            }
            shape.HorizAlignment = ShapeTextHorizAlign.Center;
            if (align.IsLeft())
            {
                shape.HorizAlignment = ShapeTextHorizAlign.Right;
            }
            if (align.IsRight())
            {
                shape.HorizAlignment = ShapeTextHorizAlign.Left;
            }
            shape.Font.Color = Color.Black;
            shape.Font.Size = fontSize;

            return shape;
        }
        #endregion

        #region　***イベント委譲先のイベントハンドラ　***
        /// <summary>
        /// Before drawing, each bound scroll bar is synced to its axis range. After drawing, when
        /// the chart reports restored scales, the range of every axis is saved again, which sets
        /// the base that RefreshCustomAxisScale maps from.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                foreach (var axis in AxisScrollBars.Keys)
                {
                    RefreshAxisScrollBar(axis);
                }
                base.OnPaint(pe);

                if (RestoredAxisScales)
                {
                    UnzoomedScales.Clear();
                    for (int i = 0; i < Axes.Count; i++)
                    {
                        Axis axis = Axes[i];
                        UnzoomedScales.Add(axis, new TChartAxisScale(axis));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Add(ex);
                // After an ArgumentException while not double-buffered, the chart switches to
                // double buffering and paints once more; the BufferStyle check means a second
                // failure only logs.
                if ((this.BufferStyle != BufferStyle.DoubleBuffer) && (ex is ArgumentException))
                {
                    Log.Add(this.Method("OnPaint"), "BufferStyle = DoubleBuffer", false);

                    this.BufferStyle = BufferStyle.DoubleBuffer;
                    this.Invalidate();
                    OnPaint(pe);
                }
            }
        }
        /// <summary>
        /// The scroll range is the axis limit range when both ends are valid and otherwise the
        /// current axis range. SmallChange is a quarter of the visible width and LargeChange is the
        /// full width. Example: axis 20..60 gives SmallChange 10, LargeChange 40 and Value 20.
        /// </summary>
        private void RefreshAxisScrollBar(Axis axis)
        {
            if (AxisScrollBars.ContainsKey(axis).Not())
            {
                return;
            }

            var scrollBar = AxisScrollBars[axis];
            if (scrollBar == null)
            {
                return;
            }

            #region バーの大きさ設定
            if (axis.GetLimitMin().IsValue() && axis.GetLimitMax().IsValue())
            {
                scrollBar.Minimum = axis.GetLimitMin();
                scrollBar.Maximum = axis.GetLimitMax();
            }
            else
            {
                scrollBar.Minimum = axis.Minimum;
                scrollBar.Maximum = axis.Maximum;
            }
            scrollBar.SmallChange = axis.Width() / 4;
            scrollBar.LargeChange = axis.Width();
            #endregion

            scrollBar.Value = axis.Minimum;
        }
        /// <summary>
        /// Replaces both lists with maxCount points taken at evenly spaced indices, first and last
        /// included, and leaves them unchanged when xs has no more than maxCount items. Example: 9
        /// points and maxCount 5 give step 2 and indices 0, 2, 4, 6, 8. ys is read at the same
        /// indices as xs.
        /// </summary>
        public void Thin<TX, TY>(ref List<TX> xs, ref List<TY> ys, int maxCount)
        {
            if (xs == null)
            {
                return;
            }
            if (ys == null)
            {
                return;
            }
            if (xs.Count > maxCount)
            {
                List<TX> xs_2 = new List<TX>(maxCount);
                List<TY> ys_2 = new List<TY>(maxCount);
                float step = 1.0f / (maxCount - 1).ToFloat() * (xs.Count - 1);
                for (int i = 0; i < maxCount; i++)
                {
                    int index = (i.ToFloat() * step).ToInt();
                    xs_2.Add(xs[index]);
                    ys_2.Add(ys[index]);
                }
                xs = xs_2;
                ys = ys_2;
            }
        }
        public FastLine AddInfiniteLineSeries(PointF pt1, PointF pt2, Color color, Axis xAxis, Axis yAxis)
        {
            return AddInfiniteLineSeries(pt1.X, pt1.Y, pt2.X, pt2.Y, color, xAxis, yAxis);
        }
        /// <summary>
        /// Draws the line through two points, clipped to the current range of the given axes. Equal
        /// x values give a vertical line across the whole y range, and equal y values give a
        /// horizontal line across the whole x range. Any other line is cut where it enters and
        /// leaves the axis box. Example: both axes 0..10 and the line through (0,0) and (1,2) give
        /// the segment (0,0) to (5,10).
        /// </summary>
        public FastLine AddInfiniteLineSeries(double x1, double y1, double x2, double y2, Color color, Axis xAxis, Axis yAxis)
        {
            List<double> xs;
            List<double> ys;

            if (x1.NearlyEquals(x2))
            {
                xs = new List<double>() { x1, x1 };
                ys = new List<double>() { yAxis.Minimum, yAxis.Maximum };
            }
            else if (y1.NearlyEquals(y2))
            {
                xs = new List<double>() { xAxis.Minimum, xAxis.Maximum };
                ys = new List<double>() { y1, y1 };
            }
            else
            {
                var line = new FirstOrderCoe(x1, y1, x2, y2);

                // Crossings with the left and right x limits, and with the y minimum and maximum,
                // found by evaluating the line forward and inverse.
                var ptLeft = new PointF(xAxis.Minimum.ToFloat(), line.Calc(xAxis.Minimum).ToFloat());
                var ptRight = new PointF(xAxis.Maximum.ToFloat(), line.Calc(xAxis.Maximum).ToFloat());

                var ptTop = new PointF(line.CalcInverse(yAxis.Minimum).ToFloat(), yAxis.Minimum.ToFloat());
                var ptBottom = new PointF(line.CalcInverse(yAxis.Maximum).ToFloat(), yAxis.Maximum.ToFloat());

                // When A is negative the y-min crossing lies right of the y-max crossing, so the
                // two are swapped to keep ptTop to the left of ptBottom.
                if (line.A < 0)
                {
                    Utils.Swap(ref ptTop, ref ptBottom);
                }
                // The segment runs from the later of the two left-side crossings to the earlier of
                // the two right-side crossings, which keeps both ends inside the box.
                PointF leftPt = (ptLeft.X > ptTop.X) ? ptLeft : ptTop;
                PointF rightPt = (ptRight.X < ptBottom.X) ? ptRight : ptBottom;

                xs = new List<double>() { leftPt.X, rightPt.X };
                ys = new List<double>() { leftPt.Y, rightPt.Y };
            }

            double x = xs.AverageOrDefault();
            double y = ys.AverageOrDefault();

            // If the midpoint is outside the axis box the line misses the visible area, so it
            // becomes a single point at the minimum corner and draws nothing visible.
            if ((x.IsBetween(xAxis.Minimum, xAxis.Maximum) && y.IsBetween(yAxis.Minimum, yAxis.Maximum)).Not())
            {
                xs = new List<double>() { xAxis.Minimum };
                ys = new List<double>() { yAxis.Minimum };
            }

            var series = CreateLineSeries(xs, ys, color);
            series.CustomVertAxis = yAxis;
            series.CustomHorizAxis = xAxis;

            Series.Add(series);
            return series;
        }
        public void SetAllFontName(String fontName)
        {
            Header.Font.Name = fontName;
            SubHeader.Font.Name = fontName;
            Footer.Font.Name = fontName;
            SubFooter.Font.Name = fontName;
            Legend.Font.Name = fontName;
            Legend.Title.Font.Name = fontName;
            for (int i = 0; i < Axes.Count; i++)
            {
                Axes[i].SetAllFontName(fontName);
            }
        }
        /// <summary>
        /// Multiplies every font size, including the position label font, by sizeRate; repeated
        /// calls compound, so 1.2 twice gives 1.44.
        /// </summary>
        public void SetAllFontSizeRate(float sizeRate)
        {
            Header.Font.SizeFloat *= sizeRate;
            SubHeader.Font.SizeFloat *= sizeRate;
            Footer.Font.SizeFloat *= sizeRate;
            SubFooter.Font.SizeFloat *= sizeRate;
            Legend.Font.SizeFloat *= sizeRate;
            Legend.Title.Font.SizeFloat *= sizeRate;
            for (int i = 0; i < Axes.Count; i++)
            {
                Axes[i].SetAllFontSizeRate(sizeRate);
            }
            lblPos.Font = FontMixIn.CreateSizeChangedFont(lblPos.Font, lblPos.Font.Size * sizeRate);
        }
        /// <summary>
        /// A new list copied from the axis collection on each read, so changing the list does not
        /// change the chart's axes.
        /// </summary>
        public List<Axis> AxisList
        {
            get
            {
                List<Axis> list = new List<Axis>(); ;
                for (int i = 0; i < Axes.Count; i++)
                {
                    list.Add(Axes[i]);
                }
                return list;
            }
        }
        public List<Series> GetSeriesList()
        {
            return Series.Cast<Series>().ToList();
        }
        #endregion
        #endregion
    }
}
