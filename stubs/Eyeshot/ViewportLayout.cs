// Stand-in for the Eyeshot 3D viewport control (not available here): a plain WinForms Control that
// keeps its entities, viewports, camera, toolbars, grids and display settings as plain data, runs
// work units (file readers) on a BackgroundWorker, and paints only a flat projection of the
// entities' edges onto the X-Y plane. Only the types and members the code calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace devDept.Graphics
{
    public enum realisticShadowQualityType { Normal }
}

namespace devDept.Serialization
{
    public enum contentType { binary, GeometryAndTessellation }
}

namespace devDept.Eyeshot
{
    using devDept.Graphics;

    public enum edgeColorMethodType { BlackEdge }
    public enum silhouettesDrawingType { Always, OnlyForSelectedEntities }
    public enum shadowType { LayingShadow, Flat }
    public enum backgroundStyleType { PlainColor }
    public enum colorThemeType { MidnightTheme }
    public enum projectionType { Orthographic }
    public enum mouseButtonsZPR { None, Left, Right, Middle }
    public enum modifierKeys { None, Ctrl, Shift }
    public enum rotationType { Turntable }
    public enum rotationCenterType { VisibleEntities }
    public enum zoomStyleType { ZoomFitIfBeyondMinimum }
    public enum displayType { Shaded }
    public enum viewType { Axonometric }
    public enum coordinateSystemPositionType { BottomLeft, TopRight }
    public enum originSymbolStyleType { Vectorial }

    public class DisplayModeSettingsRendered
    {
        /// <summary>
        /// Only the edge color is kept; this stub drops every other argument, which the library's
        /// settings keep.
        /// </summary>
        public DisplayModeSettingsRendered(bool showEdges, edgeColorMethodType edgeColorMethod, Color edgeColor, float edgeThickness,
            float silhouettesThickness, silhouettesDrawingType silhouettesDrawingMode, bool showInternalWires, shadowType shadowMode,
            object environmentMap, bool planarReflections, bool realisticShadows, float planarReflectionsIntensity,
            realisticShadowQualityType realisticShadowQuality)
        {
            EdgeColor = edgeColor;
        }

        public Color EdgeColor { get; set; }
    }

    public class DisplayModeSettingsShaded
    {
        /// <summary>
        /// As above, only the edge color is kept and the other arguments are dropped.
        /// </summary>
        public DisplayModeSettingsShaded(bool showEdges, edgeColorMethodType edgeColorMethod, Color edgeColor, float edgeThickness,
            float silhouettesThickness, silhouettesDrawingType silhouettesDrawingMode, bool showInternalWires, shadowType shadowMode)
        {
            EdgeColor = edgeColor;
        }

        public Color EdgeColor { get; set; }
    }

    public class BackgroundSettings
    {
        public BackgroundSettings(backgroundStyleType style, Color bottomColor, Color intermediateColor, Color topColor,
            double intermediateColorPosition, Image image, colorThemeType colorTheme, double gradient)
        {
            BottomColor = bottomColor;
            TopColor = topColor;
        }

        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
    }

    public class BorderSettings
    {
        public BorderSettings(Color color, int thickness, bool visible) { Color = color; Visible = visible; }

        public Color Color { get; set; }
        public bool Visible { get; set; }
    }

    public class Camera
    {
        public enum perspectiveFitType { FOV }
        public enum navigationType { Turntable }

        /// <summary>
        /// Projection, field of view, moveTarget and the near-plane factor are dropped in this
        /// stub.
        /// </summary>
        public Camera(Point3D target, double distance, Quaternion rotation, projectionType projection, double fieldOfView,
            double zoomFactor, bool moveTarget, double nearPlaneDistanceFactor)
        {
            Target = target;
            Distance = distance;
            Rotation = rotation;
            ZoomFactor = zoomFactor;
        }

        public Point3D Target { get; set; }
        public double Distance { get; set; }
        public Quaternion Rotation { get; set; }
        public double ZoomFactor { get; set; }
    }

    public class ToolBarButton
    {
        public enum styleType { Pressed, ToggledOnly }

        public ToolBarButton(string toolTipText, styleType style, bool visible, bool enabled)
        {
            ToolTipText = toolTipText;
            Visible = visible;
            Enabled = enabled;
        }

        public string ToolTipText { get; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
    }

    public class HomeToolBarButton : ToolBarButton { public HomeToolBarButton(string t, styleType s, bool v, bool e) : base(t, s, v, e) { } }
    public class MagnifyingGlassToolBarButton : ToolBarButton { public MagnifyingGlassToolBarButton(string t, styleType s, bool v, bool e) : base(t, s, v, e) { } }
    public class ZoomWindowToolBarButton : ToolBarButton { public ZoomWindowToolBarButton(string t, styleType s, bool v, bool e) : base(t, s, v, e) { } }
    public class ZoomToolBarButton : ToolBarButton { public ZoomToolBarButton(string t, styleType s, bool v, bool e) : base(t, s, v, e) { } }
    public class PanToolBarButton : ToolBarButton { public PanToolBarButton(string t, styleType s, bool v, bool e) : base(t, s, v, e) { } }
    public class RotateToolBarButton : ToolBarButton { public RotateToolBarButton(string t, styleType s, bool v, bool e) : base(t, s, v, e) { } }
    public class ZoomFitToolBarButton : ToolBarButton { public ZoomFitToolBarButton(string t, styleType s, bool v, bool e) : base(t, s, v, e) { } }

    public class ToolBar
    {
        public enum positionType { TopLeft }

        public ToolBar(positionType position, bool visible, ToolBarButton[] buttons)
        {
            Visible = visible;
            Buttons = buttons.ToList();
        }

        public bool Visible { get; set; }
        public List<ToolBarButton> Buttons { get; }
    }

    public class Grid
    {
        public Grid(Point2D min, Point2D max, double step, Plane plane, Color lineColor, Color majorLineColor, Color borderColor,
            bool autoSize, bool autoStep, bool alwaysBehind, bool fillBackground, int minNumberOfLines, int maxNumberOfLines,
            int majorLinesEvery, Color backColor, Color originColor, bool visible, Color textColor)
        {
            Min = min;
            Max = max;
            Step = step;
            Plane = plane;
            Visible = visible;
        }

        public Point2D Min { get; }
        public Point2D Max { get; }
        public double Step { get; }
        public Plane Plane { get; }
        public bool Visible { get; set; }
    }

    public class MouseButton
    {
        public MouseButton(mouseButtonsZPR button, modifierKeys modifier) { Button = button; Modifier = modifier; }

        public mouseButtonsZPR Button { get; }
        public modifierKeys Modifier { get; }
    }

    public class RotateSettings
    {
        public RotateSettings(MouseButton mouseButton, double stepAngle, bool enabled, double speed, rotationType rotationMode,
            rotationCenterType rotationCenter, Point3D center, bool showCenter)
        {
            MouseButton = DefaultMouseButton = mouseButton;
            Enabled = enabled;
        }

        MouseButton DefaultMouseButton { get; }
        public MouseButton MouseButton { get; set; }
        public bool Enabled { get; set; }

        public void ResetMouseButton() { MouseButton = DefaultMouseButton; }
    }

    public class ZoomSettings
    {
        public ZoomSettings(MouseButton mouseButton, int stepFactor, bool enabled, zoomStyleType style, bool invert, double speed,
            Color zoomWindowColor, Camera.perspectiveFitType perspectiveFit, bool acceleration, int fitMargin, bool dynamicFit)
        {
            MouseButton = mouseButton;
            Enabled = enabled;
        }

        public MouseButton MouseButton { get; set; }
        public bool Enabled { get; set; }
    }

    public class PanSettings
    {
        public PanSettings(MouseButton mouseButton, int stepFactor, bool enabled) { MouseButton = mouseButton; Enabled = enabled; }

        public MouseButton MouseButton { get; set; }
        public bool Enabled { get; set; }
    }

    public class NavigationSettings
    {
        public NavigationSettings(Camera.navigationType mode, MouseButton mouseButton, Point3D min, Point3D max, double speed,
            int rotationSpeed, int acceleration)
        {
            MouseButton = mouseButton;
        }

        public MouseButton MouseButton { get; set; }
    }

    public class CoordinateSystemIcon
    {
        public CoordinateSystemIcon(Color labelColor, Color arrowColorX, Color arrowColorY, Color arrowColorZ, string labelOrigin,
            string labelX, string labelY, string labelZ, bool visible, coordinateSystemPositionType position, int size, bool lighting)
        {
            Visible = visible;
            Lighting = lighting;
        }

        public Font LabelFont { get; set; }
        public bool Visible { get; set; }
        public bool Lighting { get; set; }
    }

    public class OriginSymbol
    {
        public OriginSymbol(int size, originSymbolStyleType style, Color labelColor, Color arrowColorX, Color arrowColorY,
            Color arrowColorZ, string labelOrigin, string labelX, string labelY, string labelZ, bool visible, object labelFont, bool lighting)
        {
            Visible = visible;
        }

        public Font LabelFont { get; set; }
        public bool Visible { get; set; }
    }

    public class ViewCubeIcon
    {
        public ViewCubeIcon(coordinateSystemPositionType position, bool visible, Color highlightColor, bool showRing,
            string frontText, string backText, string leftText, string rightText, string topText, string bottomText,
            Color frontColor, Color backColor, Color leftColor, Color rightColor, Color topColor, Color bottomColor,
            char southText, char northText, char westText, char eastText, bool lighting, Color textColor, Color ringColor,
            int size, bool showRotationArrows, bool showHomeIcon, Image frontImage, Image backImage, Image leftImage,
            Image rightImage, Image topImage, Image bottomImage, bool zoomFitOnClick)
        {
            Visible = visible;
            Lighting = lighting;
            FrontRingColor = BackRingColor = LeftRingColor = RightRingColor = ringColor;
        }

        public Font Font { get; set; }
        public Quaternion InitialRotation { get; set; }
        public bool Visible { get; set; }
        public bool Lighting { get; set; }
        public Color FrontRingColor { get; set; }
        public Color BackRingColor { get; set; }
        public Color LeftRingColor { get; set; }
        public Color RightRingColor { get; set; }
    }

    public class Legend { }

    public class Viewport
    {
        public class SavedViewsManager
        {
            public SavedViewsManager(int maxCount) { MaxCount = maxCount; }

            public int MaxCount { get; }
        }

        public Viewport(System.Drawing.Point location, Size size, BackgroundSettings background, Camera camera, ToolBar[] toolBars,
            displayType displayMode, bool wallLightEnabled, bool showCurveDirection, bool compareModeSelectionActive,
            bool grayscale, Grid[] grids, bool hiddenLines, RotateSettings rotate, ZoomSettings zoom, PanSettings pan,
            NavigationSettings navigation, SavedViewsManager savedViews, viewType initialView)
        {
            Background = background;
            Camera = camera;
            ToolBars = toolBars.ToList();
            Grids = grids.ToList();
            Rotate = rotate;
            Zoom = zoom;
            Pan = pan;
        }

        public BackgroundSettings Background { get; set; }
        public Camera Camera { get; set; }
        public List<ToolBar> ToolBars { get; }
        public List<Grid> Grids { get; }
        public RotateSettings Rotate { get; set; }
        public ZoomSettings Zoom { get; set; }
        public PanSettings Pan { get; set; }
        public CoordinateSystemIcon CoordinateSystemIcon { get; set; }
        public Legend[] Legends { get; set; }
        public OriginSymbol OriginSymbol { get; set; }
        public ViewCubeIcon ViewCubeIcon { get; set; }
    }

    public class Material
    {
        public Color Ambient { get; set; }
    }

    /// <summary> レイヤの一覧: 消去はシーンの図形も消す </summary>
    public class LayerKeyedCollection
    {
        readonly ViewportLayout owner;

        internal LayerKeyedCollection(ViewportLayout owner) { this.owner = owner; }

        public void Clear() { owner.Entities.Clear(); }
    }

    public class ClippingPlane
    {
        public bool Editing { get; private set; }

        public void Edit(object arg) { Editing = true; }
        public void Cancel() { Editing = false; }
    }

    public class ProgressBar
    {
        public bool Visible { get; set; }
    }

    public class GraphAxis
    {
        public Font LabelFont { get; set; } = Control.DefaultFont;
        public Font TitleFont { get; set; } = Control.DefaultFont;
        public Color LabelColor { get; set; }
        public Color TitleColor { get; set; }
    }

    public class GraphGrid
    {
        public List<GraphAxis> Axes { get; } = new List<GraphAxis>();
    }

    public class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(int progress, string text) { Progress = progress; Text = text; }

        public int Progress { get; }
        public string Text { get; }
    }

    public class WorkCompletedEventArgs : EventArgs
    {
        public WorkCompletedEventArgs(WorkUnit workUnit) { WorkUnit = workUnit; }

        public WorkUnit WorkUnit { get; }
    }

    public delegate void WorkCompletedEventHandler(object sender, WorkCompletedEventArgs e);

    /// <summary> ViewportLayout.StartWork が BackgroundWorker で動かす仕事 </summary>
    public abstract class WorkUnit
    {
        protected internal abstract void DoWork(BackgroundWorker worker, DoWorkEventArgs doWorkEventArgs);

        protected internal virtual void WorkCompleted(ViewportLayout viewportLayout) { }

        protected void UpdateProgress(int value, int max, string text, BackgroundWorker worker)
        {
            if (worker != null && worker.WorkerReportsProgress) { worker.ReportProgress(max == 0 ? 0 : value * 100 / max, text); }
        }
    }

    public class ViewportLayout : Control, ISupportInitialize
    {
        public ViewportLayout()
        {
            Layers = new LayerKeyedCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public EntityList Entities { get; } = new EntityList();
        public LayerKeyedCollection Layers { get; }
        public Dictionary<string, Material> Materials { get; } = new Dictionary<string, Material>();
        public Dictionary<string, float[]> LineTypes { get; } = new Dictionary<string, float[]>();
        public List<Viewport> Viewports { get; } = new List<Viewport>();
        public BackgroundSettings Background { get; set; } = new BackgroundSettings(backgroundStyleType.PlainColor, Color.White, Color.White, Color.White, 0.5, null, colorThemeType.MidnightTheme, 0);
        public BorderSettings ViewportBorder { get; set; } = new BorderSettings(Color.Gray, 1, true);
        public ClippingPlane ClippingPlane1 { get; } = new ClippingPlane();
        public ProgressBar ProgressBar { get; } = new ProgressBar();
        public GraphGrid GraphGrid { get; } = new GraphGrid();
        public DisplayModeSettingsRendered Rendered { get; set; }
        public DisplayModeSettingsShaded Shaded { get; set; }
        public bool AskForHardwareAcceleration { get; set; }
        public bool AskForDirect3DLevel9_3 { get; set; }
        public bool FastZPR { get; set; }

        public ToolBar ToolBar => Viewports.FirstOrDefault()?.ToolBars.FirstOrDefault();
        public RotateSettings Rotate => Viewports.FirstOrDefault()?.Rotate;

        public event WorkCompletedEventHandler WorkCompleted;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary> 仕事を裏で動かし、終わったら UI スレッドでその WorkCompleted と WorkCompleted イベントを呼ぶ </summary>
        public void StartWork(WorkUnit workUnit)
        {
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, e) => workUnit.DoWork(worker, e);
            worker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null) { throw new InvalidOperationException(e.Error.Message, e.Error); }
                workUnit.WorkCompleted(this);
                WorkCompleted?.Invoke(this, new WorkCompletedEventArgs(workUnit));
            };
            worker.RunWorkerAsync();
        }

        /// <summary> 投影は毎回図形全体に合わせるので、再描画するだけ </summary>
        public void ZoomFit() { Invalidate(); }

        public Bitmap RenderToBitmap(double scaleFactor)
        {
            var bmp = new Bitmap(Math.Max(1, (int)(Width * scaleFactor)), Math.Max(1, (int)(Height * scaleFactor)));
            using (var g = System.Drawing.Graphics.FromImage(bmp)) { Draw(g, new Rectangle(System.Drawing.Point.Empty, bmp.Size)); }
            return bmp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        /// <summary> 見える図形の辺を X-Y 平面へ投影し、領域に収めて描く </summary>
        void Draw(System.Drawing.Graphics g, Rectangle area)
        {
            g.Clear(Background.TopColor);
            var shown = Entities.Where(x => x.Visible && x.Vertices.Count > 0).ToList();
            if (shown.Count == 0 || area.Width < 2 || area.Height < 2) { return; }
            var all = shown.SelectMany(x => x.Vertices).ToList();
            double minX = all.Min(p => p.X), maxX = all.Max(p => p.X), minY = all.Min(p => p.Y), maxY = all.Max(p => p.Y);
            var scale = Math.Min((area.Width - 1) / Math.Max(maxX - minX, 1e-9), (area.Height - 1) / Math.Max(maxY - minY, 1e-9));
            PointF P(Point3D p) => new PointF((float)(area.Left + (p.X - minX) * scale), (float)(area.Bottom - 1 - (p.Y - minY) * scale));
            foreach (var entity in shown)
            {
                using (var pen = new Pen(entity.Color))
                {
                    if (entity is Mesh mesh && mesh.Triangles.Count > 0)
                    {
                        foreach (var t in mesh.Triangles) { g.DrawPolygon(pen, t.Select(i => P(mesh.Vertices[i])).ToArray()); }
                    }
                    else if (entity is LinearPath && entity.Vertices.Count >= 2)
                    {
                        g.DrawLines(pen, entity.Vertices.Select(P).ToArray());
                    }
                    else
                    {
                        foreach (var v in entity.Vertices) { var q = P(v); g.DrawRectangle(pen, q.X - 1, q.Y - 1, 2, 2); }
                    }
                }
            }
        }
    }
}
