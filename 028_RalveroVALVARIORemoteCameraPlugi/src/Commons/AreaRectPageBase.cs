/*
 * Shows a bitmap supplied by a subclass and lets the user mark an area on it, either as a
 * draggable rectangle frame or as a polygon of points, chosen with the bolPolygon switch. Load
 * builds the image and both overlays, then runs the editor; its handlers go through Flow to fill
 * the controls from Config and to write them back. The write-back stores polygon points with
 * ImageSize into Config, or stores the frame into AreaRect. GoForward writes back, blocks a
 * polygon with fewer than three points, then navigates to the page the sequence creates.
 */
using System;
using System.Drawing;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;
using GalleVio.SqlServerModel;
using SqlServerModel = GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.Commons
{
	class AreaRectPageBase : KmNavigationPage
	{
		public AreaRectPageBase()
		{
			InitializeComponent();
			if (Program.IsDesignMode) return;
			Gui.Init(this);
		}

		/// <summary>
		/// Both are re-read from Tag on every access, so Tag must hold a ConfigEditSeqBase before
		/// Load; otherwise Seq is null and reading Config throws.
		/// </summary>
		ConfigEditSeqBase Seq => Tag as ConfigEditSeqBase;
		SqlServerModel.IImageJudgeConfig Config => Seq.Config;

		public override bool CanUsePrevButton => true;
		public override bool CanUseNextButton => true;

		void TargetSelectPage_Load(object sender, EventArgs e)
		{
			if (Program.IsDesignMode) return;
			lblDetail.Text = Message;
			InitImage();
			editor.Update(false);
		}

		public override void GoForward()
		{
			editor.Update();
			// With fewer than three points no area is enclosed; the throw means Navigate is never
			// reached and the page stays.
			if (Config.AreaShape == SqlServerModel.ImageJudgeAreaShape.Polygon && Config.AreaPts.Count < 3)
			{
				Program.ThrowException("範囲を選択してください");
			}

			NavigationFrame.Navigate(Seq.CreateNextPage(this));
		}

		protected override void DrawInner() {}

		/// <summary>
		/// The base property starts as an empty Rectangle, so unless a subclass supplies a width
		/// above 0, InitImage uses the whole bitmap bounds.
		/// </summary>
		protected virtual Rectangle AreaRect { get; set; }
		public virtual Bitmap RefreshImage() => null;
		public virtual string Message => "";

		MovableFrame Frame { get; set; }
		MovablePolygon Polygon { get; set; }
		Size ImageSize { get; set; }

		void InitImage()
		{
			var bmp = RefreshImage();
			ImageSize = bmp.Size;
			imageView.Image = bmp;
			// Queued with BeginInvoke so the zoom fit runs later on the UI thread, after Load has
			// returned.
			this.BeginInvoke(() => imageView.AdjustZoom());
			if (AreaRect.Width <= 0)
			{
				AreaRect = bmp.GetRect();
			}

			Frame = imageView.MovableFrames.Add(AreaRect);
			Frame.CanMove = true;
			Frame.Width = 3;
			Frame.Color = Color.Orange;
			Frame.LineAlpha = 255;
			Frame.FillAlpha = 0;
			Frame.MaxGripSize = 15;

			// The polygon gets its own list copied from the saved points; for example, two saved
			// points leave CanAddPt true, while three or more disable adding.
			Polygon = imageView.MovableFrames.Add(Config.AreaPts.ToList());
			Polygon.CanMove = true;
			Polygon.CanAddPt = Config.AreaPts.Count < 3;
			Polygon.Width = 3;
			Polygon.Color = Color.Orange;
			Polygon.LineAlpha = 255;
			Polygon.FillAlpha = 0;
		}

		void ctrl_Changed(object sender, EventArgs e)
		{
			editor.Update();
		}

		void btnClear_Click(object sender, EventArgs e)
		{
			Polygon.Pts.Clear();
			// Adding is enabled again so a new polygon can be drawn from scratch.
			Polygon.CanAddPt = true;
			editor.Update();
		}

		/// <summary>
		/// A new flow is built on each access. Each entry pairs a lambda that fills controls from
		/// Config with one that writes back; the second entry shows and enables only the overlay
		/// for the current shape.
		/// </summary>
		protected EditorFlow<ConfigEditSeqBase> Flow =>
			new EditorFlow<ConfigEditSeqBase>(Seq)
			{
				{
					() => bolPolygon.Value = Config.AreaShape == SqlServerModel.ImageJudgeAreaShape.Polygon,
					() => Config.AreaShape = bolPolygon.Value ? SqlServerModel.ImageJudgeAreaShape.Polygon : SqlServerModel.ImageJudgeAreaShape.Rect
				},
				{
					() =>
					{
						var isPolygon = Config.AreaShape == SqlServerModel.ImageJudgeAreaShape.Polygon;
						Frame.Visible = isPolygon.Not();
						Frame.CanMove = isPolygon.Not();
						Polygon.Visible = isPolygon;
						Polygon.CanMove = isPolygon;
						btnClear.Visible = isPolygon;
						imageView.Refresh();
					},
					() =>
					{
						if (Config.AreaShape == SqlServerModel.ImageJudgeAreaShape.Polygon)
						{
							Config.SetPolygon(Polygon.Pts, ImageSize);
						}
						else
						{
							AreaRect = Frame.Rect;
						}
					}
				}
			};

		void editor_ConfigToCtl(object sender, EventArgs e)
		{
			Flow.ConfigToCtl();
		}

		void editor_CtlToConfig(object sender, EventArgs e)
		{
			Flow.CtlToConfig();
		}

		void editor_Validate(object sender, EventArgs e)
		{
			Config?.Validate();
		}

		void editor_AfterUpdate(object sender, EventArgs e)
		{
			Draw();
		}

		System.ComponentModel.IContainer components;
		Ralvero.Common.UI.Editor editor;
		System.Windows.Forms.Label lblDetail;
		Ralvero.Common.UI.ImageView imageView;
		Ralvero.Common.UI.LinerPanel linerPanel1;
		Ralvero.Common.UI.LinerPanel pnlShape;
		System.Windows.Forms.Label lblShape;
		Ralvero.Common.UI.BoolBox bolPolygon;
		Ralvero.Common.UI.LinerPanel pnlClear;
		Ralvero.VALVARIO.KMLib.Controls.KmButton btnClear;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaRectPageBase));
			editor = new Ralvero.Common.UI.Editor(components);
			lblDetail = new System.Windows.Forms.Label();
			imageView = new Ralvero.Common.UI.ImageView();
			linerPanel1 = new Ralvero.Common.UI.LinerPanel();
			pnlClear = new Ralvero.Common.UI.LinerPanel();
			btnClear = new Ralvero.VALVARIO.KMLib.Controls.KmButton();
			pnlShape = new Ralvero.Common.UI.LinerPanel();
			bolPolygon = new Ralvero.Common.UI.BoolBox();
			lblShape = new System.Windows.Forms.Label();
			pnlMain.SuspendLayout();
			linerPanel1.SuspendLayout();
			pnlClear.SuspendLayout();
			pnlShape.SuspendLayout();
			SuspendLayout();
			//
			// pnlMain
			//
			pnlMain.Controls.Add(imageView);
			pnlMain.Controls.Add(linerPanel1);
			pnlMain.Size = new System.Drawing.Size(1300, 800);
			pnlMain.TabIndex = 1;
			//
			// editor
			//
			editor.ConfigToCtl += new System.EventHandler(editor_ConfigToCtl);
			editor.CtlToConfig += new System.EventHandler(editor_CtlToConfig);
			editor.Validate += new System.EventHandler(editor_Validate);
			editor.AfterUpdate += new System.EventHandler(editor_AfterUpdate);
			//
			// lblDetail
			//
			lblDetail.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			linerPanel1.SetHorizontalDock(lblDetail, Ralvero.Common.UI.LinerPanelHorizontalDock.Fill);
			lblDetail.Location = new System.Drawing.Point(350, 0);
			lblDetail.Name = "lblDetail";
			lblDetail.Size = new System.Drawing.Size(600, 50);
			lblDetail.TabIndex = 1;
			lblDetail.Text = "***";
			lblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			linerPanel1.SetVerticalDock(lblDetail, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			//
			// imageView
			//
			imageView.BackColor = System.Drawing.Color.Black;
			imageView.Dock = System.Windows.Forms.DockStyle.Fill;
			imageView.FormatMessage = "";
			imageView.Image = null;
			imageView.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
			imageView.Location = new System.Drawing.Point(0, 50);
			imageView.MessageAlign = System.Drawing.ContentAlignment.MiddleRight;
			imageView.MessageControlMaxHeight = 18;
			imageView.MessageControlMaxWidth = 200;
			imageView.Name = "imageView";
			imageView.Size = new System.Drawing.Size(1300, 750);
			imageView.TabIndex = 6;
			imageView.UiZoomRatio = 1D;
			imageView.WheelZoomEnabled = true;
			imageView.WheelZoomEnabledOnlyActive = false;
			imageView.ZoomControlMaxHeight = 18;
			imageView.ZoomControlMaxWidth = 200;
			imageView.ZoomMax = 400;
			imageView.ZoomMin = 20;
			//
			// linerPanel1
			//
			linerPanel1.Controls.Add(pnlClear);
			linerPanel1.Controls.Add(lblDetail);
			linerPanel1.Controls.Add(pnlShape);
			linerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			linerPanel1.Header.FontSize = 0F;
			linerPanel1.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			linerPanel1.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			linerPanel1.Header.Text = "";
			linerPanel1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			linerPanel1.Header.Visible = false;
			linerPanel1.Header.Width = 150;
			linerPanel1.Location = new System.Drawing.Point(0, 0);
			linerPanel1.Name = "linerPanel1";
			linerPanel1.Size = new System.Drawing.Size(1300, 50);
			linerPanel1.TabIndex = 4;
			linerPanel1.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			linerPanel1.UnderlineVisible = false;
			//
			// pnlClear
			//
			pnlClear.Controls.Add(btnClear);
			pnlClear.Header.FontSize = 0F;
			pnlClear.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			pnlClear.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			pnlClear.Header.Text = "";
			pnlClear.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			pnlClear.Header.Visible = false;
			pnlClear.Header.Width = 150;
			linerPanel1.SetHorizontalDock(pnlClear, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
			pnlClear.Location = new System.Drawing.Point(950, 0);
			pnlClear.Name = "pnlClear";
			pnlClear.Size = new System.Drawing.Size(350, 50);
			pnlClear.TabIndex = 2;
			pnlClear.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			pnlClear.UnderlineVisible = false;
			linerPanel1.SetVerticalDock(pnlClear, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			//
			// btnClear
			//
			btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
			btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnClear.BackgroundSize = 0;
			btnClear.DisabledImage = null;
			btnClear.EnabledImage = null;
			btnClear.FillColor = System.Drawing.Color.Transparent;
			btnClear.FillColor2 = System.Drawing.Color.Transparent;
			pnlClear.SetHorizontalDock(btnClear, Ralvero.Common.UI.LinerPanelHorizontalDock.Right);
			btnClear.Location = new System.Drawing.Point(150, 10);
			btnClear.Name = "btnClear";
			btnClear.Size = new System.Drawing.Size(200, 30);
			btnClear.Style = Ralvero.Common.UI.ButtonStyle.Normal;
			btnClear.TabIndex = 0;
			btnClear.Text = "選択範囲クリア";
			btnClear.UseVisualStyleBackColor = true;
			pnlClear.SetVerticalDock(btnClear, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
			btnClear.Click += new System.EventHandler(btnClear_Click);
			//
			// pnlShape
			//
			pnlShape.Controls.Add(bolPolygon);
			pnlShape.Controls.Add(lblShape);
			pnlShape.Header.FontSize = 0F;
			pnlShape.Header.ForeColor = System.Drawing.SystemColors.ControlText;
			pnlShape.Header.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			pnlShape.Header.Text = "";
			pnlShape.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			pnlShape.Header.Visible = false;
			pnlShape.Header.Width = 150;
			linerPanel1.SetHorizontalDock(pnlShape, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
			pnlShape.Location = new System.Drawing.Point(0, 0);
			pnlShape.Name = "pnlShape";
			pnlShape.Size = new System.Drawing.Size(350, 50);
			pnlShape.TabIndex = 0;
			pnlShape.UnderlineColor = System.Drawing.SystemColors.ControlDark;
			pnlShape.UnderlineVisible = false;
			linerPanel1.SetVerticalDock(pnlShape, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			//
			// bolPolygon
			//
			bolPolygon.FalseText = "矩形";
			bolPolygon.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			pnlShape.SetHorizontalDock(bolPolygon, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
			bolPolygon.IsVertical = false;
			bolPolygon.Location = new System.Drawing.Point(104, 0);
			bolPolygon.Name = "bolPolygon";
			bolPolygon.ReversArrange = true;
			bolPolygon.Size = new System.Drawing.Size(220, 50);
			bolPolygon.Style = Ralvero.Common.UI.BoolBoxStyle.Switch;
			bolPolygon.TabIndex = 1;
			bolPolygon.TrueText = "多角形";
			bolPolygon.Value = false;
			pnlShape.SetVerticalDock(bolPolygon, Ralvero.Common.UI.LinerPanelVerticalDock.Fill);
			bolPolygon.ValueChanged += new System.EventHandler(ctrl_Changed);
			//
			// lblShape
			//
			lblShape.AutoSize = true;
			pnlShape.SetHorizontalDock(lblShape, Ralvero.Common.UI.LinerPanelHorizontalDock.Left);
			lblShape.Location = new System.Drawing.Point(0, 17);
			lblShape.Name = "lblShape";
			lblShape.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			lblShape.Size = new System.Drawing.Size(104, 16);
			lblShape.TabIndex = 0;
			lblShape.Text = "範囲の形状";
			lblShape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			pnlShape.SetVerticalDock(lblShape, Ralvero.Common.UI.LinerPanelVerticalDock.Center);
			//
			// AreaRectPageBase
			//
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Name = "AreaRectPageBase";
			Size = new System.Drawing.Size(1400, 800);
			Load += new System.EventHandler(TargetSelectPage_Load);
			pnlMain.ResumeLayout(false);
			linerPanel1.ResumeLayout(false);
			pnlClear.ResumeLayout(false);
			pnlShape.ResumeLayout(false);
			pnlShape.PerformLayout();
			ResumeLayout(false);
		}
	}
}
