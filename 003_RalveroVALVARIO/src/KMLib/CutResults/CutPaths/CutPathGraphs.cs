/*
 * A Windows Forms control that shows a cut path as a 3D graph and serves as one ICutResultGraph
 * page, with a toolbar for movie playback, B-axis angle choice, trend choice, work-model position
 * editing and origin moves. Init stores the result in the shared CutPathGraphSeq and copies
 * per-machine add-axis settings into the config. It then sets up graph3D and the axis direction on
 * a background worker and returns to the UI thread to refresh values, the origin list and the
 * drawing. When Seq raises ModelInitComp, the toolbar is enabled, the control redraws and
 * StateChange is raised. Mode properties forward each value to graph3D, and Draw recomputes the
 * legend, axis mapping and toolbar state from Seq and its config.
 */
using Ralvero;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.CutResults.CutPaths;
using Ralvero.VALVARIO.KMLib.CutResults.CutPaths.ThreeDimension;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio.LoadViews;
using GalleVio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths {
	public partial class CutPathGraphs : UserControl, ICutResultGraph {
		// - Constructor ----------------------------------------------

		public CutPathGraphs() {
			InitializeComponent();
			// In the designer the constructor returns right after InitializeComponent, so no Gui
			// setup or resource lookups run and the controls keep their designer texts.
			if (App.IsDesignMode) return; // デザインモードのとき何もしない

			Gui.Init(this);
			// Each caption is read from a fixed ResStr index, so renumbering the resource entries
			// changes which text lands on which control.
			chkMovieMode.Text = ResStr(4);
			lblCoordinate.Text = ResStr(5);
			labelEx1.Text = ResStr(8);
			btnCancelEditingWorkPosition.Text = ResStr(30);
			btnConfirmEditingWorkPosition.Text = ResStr(31);
			btnStartEditingWorkPosition.Text = ResStr(32);
			btnReadWorkModel.Text = ResStr(33);
			label2.Text = ResStr(38);
			label1.Text = ResStr(39);
			lblDescriptionMove.Text = ResStr(40);
			chkVisibleWorkBox.Text = ResStr(41);
			btnMoveToOrigin.Text = ResStr(42);
			btnCancelMoveToOrigin.Text = ResStr(43);
			btnStartMoveToOrigin.Text = ResStr(44);
			label3.Text = ResStr(46);
			rdoEditingByMouse.Text = ResStr(48);
			rdoEditingByNumeric.Text = ResStr(49);
			chkAdjustShowBbox.Text = ResStr(50);
			linerPanel10.Header.Text = ResStr(51);
			btnAdjustAngleZPlus.Text = ResStr(52);
			btnAdjustAngleZMinus.Text = ResStr(53);
			label16.Text = ResStr(54);
			linerPanel11.Header.Text = ResStr(55);
			btnAdjustMoveZPlus.Text = ResStr(56);
			btnAdjustMoveZMinus.Text = ResStr(57);
			capAdjustZ.Text = ResStr(58);
			linerPanel9.Header.Text = ResStr(59);
			btnAdjustAngleYPlus.Text = ResStr(60);
			btnAdjustAngleYMinus.Text = ResStr(61);
			label14.Text = ResStr(62);
			linerPanel8.Header.Text = ResStr(63);
			btnAdjustMoveYPlus.Text = ResStr(64);
			btnAdjustMoveYMinus.Text = ResStr(65);
			capAdjustY.Text = ResStr(66);
			linerPanel5.Header.Text = ResStr(67);
			btnAdjustAngleXPlus.Text = ResStr(68);
			btnAdjustAngleXMinus.Text = ResStr(69);
			label7.Text = ResStr(70);
			linerPanel2.Header.Text = ResStr(71);
			btnAdjustMoveXPlus.Text = ResStr(72);
			btnAdjustMoveXMinus.Text = ResStr(73);
			capAdjustX.Text = ResStr(74);
		}

		// - Param --------------------

		private CutPathGraphSeq Seq { get; } = new CutPathGraphSeq();
		/// <summary>
		/// Starts with an empty delegate so it can be raised without a null check.
		/// </summary>
		public event EventHandler StateChange = delegate { };

		public string SelectedItemName { private get; set; }

		public KMLib.IViewerMainForm MainForm { get; set; }

		/// <summary>このコントロールが作業点編集モードかを取得します。</summary>
		private bool _IsWorkEditingMode { get; set; } = false;

		/// <summary>このコントロールが作業点編集モードかを取得します。</summary>
		public bool IsWorkEditingMode {
			get => _IsWorkEditingMode;
			// Setting the value also pushes it to graph3D; the private auto-property alone would
			// leave the 3D graph in the old mode.
			set {
				_IsWorkEditingMode = value;
				graph3D.IsWorkEditingMode = value;
			}
		}

		/// <summary>
		/// Same forwarding pattern as IsWorkEditingMode, but the backing field _IsSeparatedWindow
		/// is public, and writing that field directly does not update graph3D.
		/// </summary>
		public bool IsSeparatedWindow {
			get => _IsSeparatedWindow;
			set {
				_IsSeparatedWindow = value;
				graph3D.IsSeparatedWindow = _IsSeparatedWindow;
			}
		}


		/// <summary>このコントロールが原点移動モードかを取得します。</summary>
		private bool _IsMoveToOriginMode { get; set; } = false;

		public bool IsMoveToOriginMode {
			get => _IsMoveToOriginMode;
			// Forwards to graph3D so the 3D graph and the toolbar rules in RefreshToolBar see the
			// same origin-move state.
			set {
				_IsMoveToOriginMode = value;
				graph3D.IsMoveToOriginMode = value;
			}
		}

		// ICutResultGraph
		public event System.EventHandler WorkEditingModeChanged = delegate { };
		/// <summary>
		/// RefreshToolBar uses this to show or hide the movie check box and the play/pause panel.
		/// </summary>
		public bool MovieModeSupport { get; set; } = true;

		/// <summary>
		/// Hidden from the designer and not serialized, so this list is filled only at runtime;
		/// RefreshToolBar shows the trend selector only when the list has any entry.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Collections.Generic.List<(CutResultGraphDisplayItem, Range<double>)> DisplayGraphItems { get; set; } = new System.Collections.Generic.List<(CutResultGraphDisplayItem, Range<double>)>();
		/// <summary>
		/// -1 means no fixed selection; any other value keeps cboSelectTrend disabled.
		/// </summary>
		public int DisplayGraphItemFixedSelectIndex { get; set; } = -1;

		/// <summary>
		/// Read through Seq, so it returns whatever config Init passed to Seq.SetEditedConfig.
		/// </summary>
		private CutPathGraphConfig Config => Seq.Config;
		public static int RecomendedWindowWidth => 980;

		public bool _IsSeparatedWindow;
		private CutGraph _cutGraph;
		/// <summary>
		/// Created in AttachCutGraphControl and null until that call.
		/// </summary>
		private Steema.TeeChart.Tools.CursorTool _pickupLine;

		private System.ComponentModel.IContainer components;
		private LinerPanel linerPanel1;
		private Label lblCoordinate;
		private Panel panel1;
		private DoubleBufferPanel pnlGraphs;
		private Timer tmrRefreshForMovie;
		private LinerPanel linerPanelToolBar;
		private LinerPanel pnlPlayPause;
		private KmButton btnPlayPause;
		private KmCheckBox chkMovieMode;
		private LinerPanel linerPanelAxisB;
		private ComboBox cboDisplayAxisBValue;
		private Label labelEx1;
		private Panel panel2;
		private CutPath3DGraph graph3D;
		private KmDataGridView dgvInfo;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewTextBoxColumn colSubName;
		private DataGridViewTextBoxColumn colValue;
		private KmButton btnReadWorkModel;
		private Panel panel3;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private LinerPanel linerPanelEditWorkModelPosition;
		private KmButton btnCancelEditingWorkPosition;
		private KmButton btnConfirmEditingWorkPosition;
		private KmButton btnStartEditingWorkPosition;
		private Panel panel4;
		private LegendView legendView;
		private KmButton btnStartMoveToOrigin;
		private LinerPanel linerPanelMoveToOrigin;
		private KmButton btnMoveToOrigin;
		private KmButton btnCancelMoveToOrigin;
		private KmButton btnOkMoveToOrigin;
		private LinerPanel linerPanel3;
		private ComboBox cboOrigin;
		private Label label1;
		private KmCheckBox chkVisibleWorkBox;
		private Label lblDescriptionMove;
		private LinerPanel pnlWorkBoxScale;
		private TrackBarEx tBarWorkBoxScale;
		private Label label2;
		private LinerPanel pnlSelectTrend;
		private ComboBox cboSelectTrend;
		private Panel panel5;
		private Label label3;
		private ColorBar colorBar;
		private Panel pnlAdjuster;
		private KmButton btnAdjustAngleXPlus;
		private LinerPanel linerPanel4;
		private LinerPanel linerPanel5;
		private Caption capAdjustX;
		private Caption capAdjustY;
		private NumericBox numAdjustAngleX;
		private ContextMenuStrip contextMenuStrip1;
		private KmButton btnAdjustAngleXMinus;
		private PanelEx panelEx1;
		private LinerPanel linerPanel7;
		private KmCheckBox chkAdjustShowBbox;
		private LinerPanel linerPanel2;
		private KmButton btnAdjustMoveXPlus;
		private KmButton btnAdjustMoveXMinus;
		private Label label10;
		private NumericBox numAdjustMoveX;
		private Label label7;
		private LinerPanel linerPanel11;
		private KmButton btnAdjustMoveZPlus;
		private KmButton btnAdjustMoveZMinus;
		private Label label18;
		private NumericBox numAdjustMoveZ;
		private LinerPanel linerPanel10;
		private KmButton btnAdjustAngleZPlus;
		private KmButton btnAdjustAngleZMinus;
		private Label label16;
		private NumericBox numAdjustAngleZ;
		private Caption capAdjustZ;
		private LinerPanel linerPanel8;
		private KmButton btnAdjustMoveYPlus;
		private KmButton btnAdjustMoveYMinus;
		private Label label12;
		private NumericBox numAdjustMoveY;
		private LinerPanel linerPanel9;
		private KmButton btnAdjustAngleYPlus;
		private KmButton btnAdjustAngleYMinus;
		private Label label14;
		private NumericBox numAdjustAngleY;
		private LinerPanel pnlAdjustWay;
		private KmRadioButton rdoEditingByNumeric;
		private Panel panel6;
		private KmRadioButton rdoEditingByMouse;
		private Panel panel7;

		private bool IsMovieMode {
			get => Seq.IsMovieMode;
			set {
				// Returning on an unchanged value matters because setting chkMovieMode.Checked
				// raises chkMovieMode_CheckedChanged, which sets this property again; without the
				// guard the two would re-enter each other.
				if (Seq.IsMovieMode == value) return;

				Seq.IsMovieMode = value;
				// The refresh timer runs only while movie mode is on.
				tmrRefreshForMovie.Enabled = Seq.IsMovieMode;
				this.chkMovieMode.Checked = Seq.IsMovieMode;

				// Leaving movie mode stops playback before RefreshMovie updates the display.
				if (!Seq.IsMovieMode) StopMovie();
				RefreshMovie();
			}
		}

		// - SetService ----------------------------------------------
		/// <summary>
		/// 指定されたCutResultSeqと設定を使用して、このコントロールの描画を初期化します。
		/// </summary>
		public void Init(CutResultSeq seq, CutPathGraphConfig config) {
			// The ModelInitComp handler is attached only once, so repeated Init calls don't stack
			// handlers that would each redraw and raise StateChange.
			if (!Seq.ModelInitCompAdded) {
				Seq.ModelInitCompAdded = true; ;
				Seq.ModelInitComp += this.Seq_ModelInitComp;
			}

			Seq.CutResultSeq = seq;
			// The machine's add-axis direction and axis name are written into config before Seq
			// takes it as the edited config.
			CopyAddPathConfig(seq.SelectedMc.Result.Mc.McId, config);
			Seq.SetEditedConfig(config);
			// The toolbar stays disabled until Seq_ModelInitComp enables it.
			_ToolBarEnabled = false;

			// graph3D.Init and the axis-direction choice run off the UI thread; the UI work is
			// then marshalled back with Invoke.
			AsyncWork.StartNow(delegate {
				graph3D.Init(Seq);

				bool isMachining = MtTypeMixin.StrToMtType(Seq.Result.Mc.FocusType).IsMachining();
				bool isMc21     = Seq.Result.Mc.McType.Contains("022");

				// Example: a non-machining focus type gives Vertical; a machining type whose
				// McType contains "022" also gives Vertical; any other machining type gives
				// Horizontal.
				Config.AxisDirection = (!isMachining || isMc21)
					? MachineAxisDirection.Vertical
					: MachineAxisDirection.Horizontal;
				
				// Invoke blocks the worker until the UI thread has refreshed values, rebuilt the
				// origin list and drawn.
				this.Invoke((System.Action)delegate {
					RefreshCutPathValues();
					RefreshMoveDstOriginCbo();
					Draw();
				});
			});
		}

		/// <summary>
		/// Seq may raise this on any thread, so Draw goes through InvokeIfRequired, while
		/// StateChange is raised on the raising thread.
		/// </summary>
		private void Seq_ModelInitComp(object sender, System.EventArgs e) {
			_ToolBarEnabled = true;
			this.InvokeIfRequired(delegate {
					Draw();
			});

			this.StateChange(this, e);
		}

		/// <summary>
		/// 指定されたCutGraphをこのコントロールに関連付け、ピックアップラインとクリックイベントを設定します。
		/// </summary>
		public void AttachCutGraphControl(CutGraph cutGraph) {
			// Each call adds a new cursor tool to the graph and another GraphClick handler, so
			// this is meant to run once per CutGraph.
			_cutGraph = cutGraph;

			graph3D.AttachCutGraphControl(_cutGraph);
			_pickupLine = new Steema.TeeChart.Tools.CursorTool();
			_cutGraph.Graph.Tools.Add(_pickupLine);
			// The pickup line is added inactive as a vertical dark-orange cursor whose movement is
			// reported through cutGgraphPickpuLine_Change.
			_pickupLine.Active = false;

			_pickupLine.Style = Steema.TeeChart.Tools.CursorToolStyles.Vertical;
			_pickupLine.Pen.Color = System.Drawing.Color.FromArgb(255, System.Drawing.Color.DarkOrange);
			_pickupLine.Change += this.cutGgraphPickpuLine_Change;
			_cutGraph.GraphClick += cutGgraph_GraphClick;
		}

		/// <summary>
		/// 指定されたICutPath3DGraphSelectableを3Dグラフに関連付けます。
		/// </summary>
		/// <param name="selectable"></param>
		public void AttachCutPath3DGraphSelectable(ICutPath3DGraphSelectable selectable) {
			graph3D.AttachPathSelectable(selectable);
		}

		// - Function ------------------------------
		public void Draw() {
			if (App.IsDesignMode) return; // デザインモードのとき何もしない

			// Before graph3D has loaded, Draw does nothing; Seq_ModelInitComp calls Draw again
			// later.
			if (!graph3D.Loaded) return; // まだ3Dモデルがロードされていない

			// Every redraw cancels an unconfirmed work-position edit, so changing angle, trend or
			// movie mode discards it.
			if (IsWorkEditingMode) CancelEditingWorkPosition(); // 作業点編集モードだったらキャンセル

			// Validation against the current result runs before Coordinate and Items are read
			// below.
			this.Config.Validate(this.Seq.Result);

			this.lblCoordinate.Text = Config.Coordinate.Name();
			legendView.BackColor = Gui.BackColor;

			legendView.ClearItem();
			// Rebuilds the legend from a snapshot of the item keys, one entry per operation with
			// its configured color.
			foreach (var op in Config.Items.Keys.ToList()) {
				legendView.AddItem(op.Name(), Config.Items[op].Color);
			}

			// Horizontal maps the graph's X, Y and Z to machine Z, X and Y; Vertical maps them to
			// Y, X and Z. Any other direction leaves the previous mapping in place.
			if (Config.AxisDirection == MachineAxisDirection.Horizontal) {
				graph3D.XType = McAxisType.Z;
				graph3D.YType = McAxisType.X;
				graph3D.ZType = McAxisType.Y;
			}

			if (Config.AxisDirection == MachineAxisDirection.Vertical) {
				graph3D.XType = McAxisType.Y;
				graph3D.YType = McAxisType.X;
				graph3D.ZType = McAxisType.Z;
			}

			RefreshSelectTrend();
			// The legend shows only after graph3D has finished init and while the selected trend
			// is an operation.
			legendView.Visible = graph3D.InitComp && SelectTrendIsOperation;

			graph3D.Draw();
			dgvInfo.Visible = IsSeparatedWindow;
			DrawDgv(true);
			RefreshAngleSelection();
			RefreshToolBar();
			RefreshMovie();

			// The work box is hidden on every redraw.
			chkVisibleWorkBox.Checked = false;
			SetVisibleWorkBox(chkVisibleWorkBox.Checked);
		}

		private void RefreshAngleSelection() {
			// Only in movie mode with an initialized graph: it takes the time-series index at
			// Seq.EndSec and selects that sample's angle in the B-axis combo.
			if (!IsMovieMode) return;
			if (!graph3D.InitComp) return;
			var list = Seq.Values.TimeSeries;
			var index = list.GetIndex(this.Seq.EndSec);

			var v = list.GetAngle(index);
			ComboBoxMixIn.SelectItem(cboDisplayAxisBValue, v);
		}

		/// <summary>ツールバー上のコントロールを最新のステータスに合わせて更新します。</summary>
		private void RefreshToolBar() {
			chkMovieMode.Enabled = !IsWorkEditingMode;

			chkMovieMode.Visible            = MovieModeSupport;
			pnlPlayPause.Visible      = MovieModeSupport;
			btnPlayPause.Visible      = IsMovieMode;
			btnPlayPause.Image        = Seq.Moving ? Properties.Resources.Pause : Properties.Resources.Play; ;
			btnReadWorkModel.Visible  = IsSeparatedWindow && !IsMovieMode && !IsWorkEditingMode;
			// Example: in a separated window, not in movie or edit mode, with a work model loaded
			// and parts display enabled, the start-editing button is shown.
			btnStartEditingWorkPosition.Visible =
				this.IsSeparatedWindow
				&& !IsMovieMode
				&& !IsWorkEditingMode
				&& graph3D.HasWorkModel
				&& this.Config.Parts3DModelDisplayEnable;

			linerPanelEditWorkModelPosition.Visible = IsSeparatedWindow
				&& graph3D.HasWorkModel
				&& !IsMovieMode
				&& !IsMoveToOriginMode;

			btnConfirmEditingWorkPosition.Visible = IsWorkEditingMode && !IsMoveToOriginMode;
			btnCancelEditingWorkPosition.Visible  = IsWorkEditingMode && !IsMoveToOriginMode;
			pnlAdjustWay.Visible                  = IsWorkEditingMode && !IsMoveToOriginMode;

			// Numeric adjusters show only in edit mode, outside origin moves, and when editing is
			// not by mouse.
			pnlAdjuster.Visible =
				IsWorkEditingMode
				&& !IsMoveToOriginMode
				&& !graph3D.IsWorkEditingByMouse;

			// Ranges are reapplied on each refresh: 0 to 9999 for moves and 0 to 360 for angles,
			// each with 0.01 as the third argument.
			new List<NumericBox> { numAdjustMoveX, numAdjustMoveY, numAdjustMoveZ }.ForEach(x => x.SetRange(new Range<double>(0, 9999, 0.01)));
			new List<NumericBox> { numAdjustAngleX, numAdjustAngleY, numAdjustAngleZ }.ForEach(x => x.SetRange(new Range<double>(0, 360, 0.01)));

			// Each adjuster caption takes the color graph3D uses for that machine axis.
			capAdjustX.CaptionBackColor = this.graph3D.GetMcAxisColor(McAxisType.X);
			capAdjustY.CaptionBackColor = this.graph3D.GetMcAxisColor(McAxisType.Y);
			capAdjustZ.CaptionBackColor = this.graph3D.GetMcAxisColor(McAxisType.Z);

			chkAdjustShowBbox.Checked = this.graph3D.IsShowAxisAlignedBoxInWorkEditing;


			btnStartMoveToOrigin.Visible        = IsWorkEditingMode && !IsMoveToOriginMode;
			cboDisplayAxisBValue.Enabled        = !IsWorkEditingMode && !IsMovieMode;
			linerPanelMoveToOrigin.Visible      = IsWorkEditingMode && IsMoveToOriginMode;
			// OK for the origin move is enabled only after Seq reports a move.
			btnOkMoveToOrigin.Enabled           = Seq.IsMoved;
			this.lblDescriptionMove.Visible     = IsWorkEditingMode && this.IsMoveToOriginMode;
			pnlSelectTrend.Visible              = this.DisplayGraphItems.Any();
			// The trend combo is locked during editing or when a fixed index is set.
			cboSelectTrend.Enabled              = !IsWorkEditingMode && this.DisplayGraphItemFixedSelectIndex == -1;

			colorBar.Visible = this.Seq.IsTrendMode;

			ToolbarControl.Refresh();
		}

		private void RefreshMoveDstOriginCbo() {
			// The list always starts with a "(0,0,0)" entry; work offsets are added only when the
			// coordinate is not MC. The zero entry is selected after each rebuild.
			this.cboOrigin.Items.Clear();
			var empty = new Nameable<Point3DF>("(0,0,0)", new Point3DF());
			var list = new[] {empty}.ToList();
			if (this.Config.Coordinate != McAxisCoordinate.MC) {
				list.AddRange(this.Seq.CutResultSeq.SelectedMc.Result.GetWorkOffsets());
			}
			this.cboOrigin.Items.Set(list, x => x.Name);
			this.cboOrigin.SelectItem(empty);
		}

		// - ICutResultGraph ----------------------------------------------
		public string GraphName => ResStr(2);

		/// <summary>コントロールに設定内容を編集する機能がサポートされているかどうかを取得します。</summary>
		public bool CanEditSetting => !IsWorkEditingMode;

		/// <summary>コントロールに設定をファイルに保存する機能がサポートされているかどうかを取得します。</summary>
		public bool CanSave => !IsWorkEditingMode;

		/// <summary>コントロールに表示対象のスケールを設定する機能がサポートされているかどうかを取得します。</summary>
		public bool CanEditScale => false;

		public bool ToolBarEnabled => _ToolBarEnabled;
		private bool _ToolBarEnabled { get; set; } = false;

		public Control ToolbarControl => linerPanelToolBar;

		/// <summary>
		/// Hidden when there is no result or when the result's machine major type is not an Mc
		/// type.
		/// </summary>
		public bool CanVisible {
			get {
				if (Seq.Result == null) return false;
				if (!Seq.Result.MachineMajorType.IsMc()) return false;
				
				return true;
			}
		}
		
		public CutResultTrendInfo TrendInfo {
			// The assigned value is ignored.
			set {
			}
		}

		public System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap> GetImages() {
			
			// The bitmap is built on pnlGraphs' UI thread and keyed by graph3D's name.
			return pnlGraphs.InvokeAndCast(delegate {
				return new System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap>{{ this.graph3D.Name, this.Create3dGraphBitmap() }};
			});
		}

		/// <summary>
		/// Example: a 800x600 graph with a 60x400 color bar gives an 860x600 image, with the graph
		/// at x=0 and the bar at x=800; the area below the bar is left undrawn. Outside trend mode,
		/// the graph bitmap is returned alone.
		/// </summary>
		private System.Drawing.Bitmap Create3dGraphBitmap() {
			var a = this.graph3D.CreateBitmap();
			if (!this.Seq.IsTrendMode) return a;

			var b = this.colorBar.CreateBitmapForPrint(2, 2);
			var c = new System.Drawing.Bitmap(
				a.Width + b.Width,
				(new[] {a.Height, b.Height}).Max());
			using var g = System.Drawing.Graphics.FromImage(c);
			g.DrawImage(a, 0, 0);
			g.DrawImage(b, a.Width, 0);
			return c;
		}

		/// <summary>コントロールに設定内容編集用のフォームを表示し、変更があれば表示を更新します。</summary>
		public void EditSetting() {
			// Nothing is refreshed unless Seq.EditSetting reports a change; the refresh then runs
			// through Skin.Progress with the ResStr(3) text.
			if (!Seq.EditSetting(this)) return;

			Skin.Progress(ResStr(3), () => {
				RefreshCutPathValues();
				RefreshMoveDstOriginCbo(); // MCの原点位置が変わっているかもしれないのでコンボボックスのリストを更新
			});
		}
		
		/// <summary>
		/// Returns a new empty list on each read.
		/// </summary>
		public List<string> ItemNames => new List<string>();

		/// <summary>
		///  SeparationMode表示時のデータグリッドに表示したい行に選択を合わせる(ex パルス点灯情報(RCとか))
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public PrgSpan SelectedSpan { 
			set {
				SetSelectedSpan(value);
			}
		}

		private void SetSelectedSpan(PrgSpan span) {
			// A single span replaces the whole selection as a one-item list.
			Seq.SelectedSpans = Ralvero.Common.Data.List.New(span);
		}

		public void SetSelectedSpans(System.Collections.Generic.List<PrgSpan> spans) {
			Seq.SelectedSpans = spans;
		}

		// - Event ----------------------------

		private void CopyAddPathConfig(string mcId, CutPathGraphConfig config) {
			// If looking up the machine info or copying from it throws, the error goes to
			// App.SetErr and Init continues with the config as it then stands.
			try {
				var mcInfo = App.Service.GetMcInfo(mcId);
				config.AddValueInfo.ValueIsPlus = mcInfo.CutPathAddAxisIsPlus;
				config.AddValueInfo.TargetAxis = mcInfo.CutPathAddAxisName;
			} catch (System.Exception e) {
				App.SetErr(e);
			}
		}

		private void btnPlayPause_Click(object sender, System.EventArgs e) {
			// The button toggles playback: a running movie stops; otherwise one starts.
			if (Seq.Moving) {
				StopMovie();
				return;
			}

			StartMovie();
		}

		private void cboDisplayAxisBValue_SelectedIndexChanged(object sender, System.EventArgs e) {
			// A null selection, such as while the combo is being cleared, is ignored.
			if (cboDisplayAxisBValue.SelectedItem == null) return;
			AngleAxisValue value = cboDisplayAxisBValue.SelectedItem<AngleAxisValue>();

			Seq.AngleAxisValue = value;

			Draw(); // 角度が変わったので描画更新
		}

		private void chkMovieMode_CheckedChanged(object sender, System.EventArgs e) {
			// Draw runs even when the check state did not change movie mode.
			this.IsMovieMode = chkMovieMode.Checked;
			Draw();
		}

		private void cboSelectTrend_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Selection changes raised while IsDrawingSelectTrendComboBox is true don't start
			// another Draw.
			if (IsDrawingSelectTrendComboBox) return;

			Draw();
		}
	}
}
