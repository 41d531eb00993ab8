/*
 * Builds and supports the 3D view that shows part models. Create3dView assembles a fully
 * configured Km3DViewpointLayout, and the extension methods pick a model reader, measure and move
 * entity lists, and manage a translucent work box. Sizes and centers all come from the combined
 * axis-aligned bounds of the entities' BoxMin and BoxMax, so GetSize, GetCenter, Translate and
 * CreateWorkBox share one measure. CreateWorkBox applies a transformation given by the caller,
 * such as the one Rotate returns, so the box can follow the model's rotation. DotLineName is the
 * key under which the view registers a dotted line type.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Geometry;
using devDept.Graphics;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Km3D;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using static Ralvero.VALVARIO.KMLib.Controls.FileType;
using Color = System.Drawing.Color;
using RealisticShadowQualityType = devDept.Graphics.realisticShadowQualityType;

namespace Ralvero.VALVARIO.KMLib
{
    public static class View3DMixin
    {

        /// <summary>
        /// The settings objects are built first and attached afterwards. The view's properties are
        /// set between BeginInit and EndInit so the control applies them together when
        /// initialization ends.
        /// </summary>
        public static Km3DViewpointLayout Create3dView()
        {
            var rendered = new DisplayModeSettingsRendered(false,
                    edgeColorMethodType.BlackEdge, Color.Black, 1, 2, silhouettesDrawingType.Always,
                    false, shadowType.LayingShadow, null, true, false, 0.3f,
                    RealisticShadowQualityType.Normal);
            var shaded = new DisplayModeSettingsShaded(
                    false, edgeColorMethodType.BlackEdge,
                    Color.Black, 2, 2, silhouettesDrawingType.OnlyForSelectedEntities,
                    false, shadowType.Flat);
            var backgroundSettings = new BackgroundSettings(
              backgroundStyleType.PlainColor,
              Color.FromArgb(255, 255, 255),
              Color.DodgerBlue, Color.FromArgb(255, 255, 255),
              0.75,
              null, colorThemeType.MidnightTheme,
              0.33);

            // The camera uses orthographic projection, so the on-screen size of a model does not
            // change with its distance from the camera.
            var camera = new Camera(new Point3D(0, 0, 50),
                  600,
                  new Quaternion(0.08682408883346517,
                      0.15038373318043533,
                      0.492403876506104,
                      0.8528685319524434),
                  projectionType.Orthographic,
                  50,
                  4.039999961853027,
                  false, 0.001);
            var home = new HomeToolBarButton("Home",
                ToolBarButton.styleType.Pressed,
                true, true);
            var magnifier = new MagnifyingGlassToolBarButton(
                 "Magnifying Glass",
                 ToolBarButton.styleType.ToggledOnly,
                 true, true);
            var windowZoom = new ZoomWindowToolBarButton(
                 "Zoom Window",
                 ToolBarButton.styleType.ToggledOnly,
                 true, true);
            var zoom = new ZoomToolBarButton(
                "Zoom", ToolBarButton.styleType.ToggledOnly, false, true);
            var pan = new PanToolBarButton(
                "Pan", ToolBarButton.styleType.ToggledOnly, false, true);
            var rotate = new RotateToolBarButton(
                 "Rotate",
                 ToolBarButton.styleType.ToggledOnly,
                 false, true);
            var zoomFit = new ZoomFitToolBarButton(
                 "Zoom Fit",
                 ToolBarButton.styleType.Pressed,
                 true, true);
            // Places a toolbar in the top-left corner holding the seven buttons above, in that
            // order.
            var toolbar = new ToolBar(
                ToolBar.positionType.TopLeft, true,
                new ToolBarButton[] {
                    home, magnifier, windowZoom, zoom, pan, rotate, zoomFit });
            // Three grids lie on the planes z = -100, x = -100 and y = 100, each facing along its
            // own plane normal.
            var grids = new Grid[]
            {
                new Grid(
        new Point2D(-100, -100),
        new Point2D(100, 100),
        50, new Plane(
      new Point3D(0, 0, -100),
      new Vector3D(0, 0, 1)),
        Color.FromArgb(63, 128, 128, 128),
        Color.FromArgb(127, 90, 90, 90),
        Color.FromArgb(127, 90, 90, 90),
        false, false, false, false, 10, 100, 10,
        Color.FromArgb(127, 90, 90, 90),
        Color.Transparent, true, Color.Transparent),
                new Grid(
        new Point2D(-100, -100),
        new Point2D(100, 100),
        50, new Plane(
      new Point3D(-100, 0, 0),
      new Vector3D(-1, 0, 0)),
        Color.FromArgb(63, 128, 128, 128),
        Color.FromArgb(127, 90, 90, 90),
        Color.FromArgb(127, 90, 90, 90),
        false, false, false, false, 10, 100, 10,
        Color.FromArgb(127, 90, 90, 90),
        Color.Transparent, true, Color.Transparent),
                new Grid(new Point2D(-100, -100),
        new Point2D(100, 100),
        50, new Plane(
      new Point3D(0, 100, 0),
      new Vector3D(0, 1, 0)),
        Color.FromArgb(63, 128, 128, 128),
        Color.FromArgb(127, 90, 90, 90),
        Color.FromArgb(127, 90, 90, 90),
        false, false, false, false, 10, 100, 10,
        Color.FromArgb(127, 90, 90, 90),
        Color.Transparent, true, Color.Transparent)
            };

            // Mouse bindings: Ctrl+left rotates in turntable mode around the visible entities,
            // Shift+right zooms, and Ctrl+middle pans.
            var rotateSettings = new RotateSettings(
              new MouseButton(mouseButtonsZPR.Left,
                modifierKeys.Ctrl),
              10, true, 1, rotationType.Turntable,
              rotationCenterType.VisibleEntities, new Point3D(0, 0, 0), false);

            var zoomSettings = new ZoomSettings(
                new MouseButton(mouseButtonsZPR.Right,
                modifierKeys.Shift),
                25, true, zoomStyleType.ZoomFitIfBeyondMinimum, false, 1,
                Color.Empty, Camera.perspectiveFitType.FOV, false, 10, true);
            var panSettings = new PanSettings(
                new MouseButton(mouseButtonsZPR.Middle,
                modifierKeys.Ctrl),
                25, true);
            // Navigation is confined to the box from (-1000, -1000, -1000) to (1000, 1000, 1000).
            var navigationSettings = new NavigationSettings(
                      Camera.navigationType.Turntable,
                      new MouseButton(mouseButtonsZPR.Left, modifierKeys.None),
                      new Point3D(-1000, -1000, -1000),
                      new Point3D(1000, 1000, 1000),
                      8, 50, 50);
            var savedViewsManager = new Viewport.SavedViewsManager(8);
            var viewport = new Viewport(
                new System.Drawing.Point(0, 0),
                new System.Drawing.Size(441, 404),
                backgroundSettings, camera,
                new ToolBar[] { toolbar }, displayType.Shaded,
                true, false, false, false,
                grids,
                false,
                rotateSettings, zoomSettings,
                panSettings, navigationSettings,
                savedViewsManager,
                viewType.Axonometric);
            var coordinateSystemIcon = new CoordinateSystemIcon(
                Color.Black, Color.FromArgb(80, 80, 80),
                Color.FromArgb(80, 80, 80), Color.OrangeRed,
                "Origin", "X", "Y", "Z",
                false,
                coordinateSystemPositionType.BottomLeft,
                37, true);
            var originSymbol = new OriginSymbol(10, originSymbolStyleType.Vectorial,
                  Color.Black, Color.Red, Color.Green, Color.Blue,
                  "Origin", "X", "Y", "Z", false, null, false);
            var viewCubeIcon = new ViewCubeIcon(
                coordinateSystemPositionType.TopRight,
                       true, Color.FromArgb(255, 20, 147), true,
                "FRONT",
                "BACK",
                "LEFT",
                "RIGHT",
                "TOP", "BOTTOM",
                Color.FromArgb(240, 77, 77, 77),
                Color.FromArgb(240, 77, 77, 77),
                Color.FromArgb(240, 77, 77, 77),
                Color.FromArgb(240, 77, 77, 77),
                Color.FromArgb(240, 77, 77, 77),
                Color.FromArgb(240, 77, 77, 77), 'S', 'N', 'W', 'E',
                false, Color.White, Color.Black, 120,
                true, true,
                null, null, null, null, null, null,
                true);

            var view = new Km3DViewpointLayout();
            ((System.ComponentModel.ISupportInitialize)(view)).BeginInit();
            view.Cursor = System.Windows.Forms.Cursors.Default;
            view.Dock = System.Windows.Forms.DockStyle.Fill;
            view.FastZPR = false;
            view.Location = new System.Drawing.Point(0, 0);
            view.Name = "view";
            view.Rendered = rendered;
            view.Shaded = shaded;
            view.Size = new System.Drawing.Size(441, 404);
            view.TabIndex = 0;
            view.Text = "km3DViewpointLayout1";
            view.ViewportBorder = new BorderSettings(
                System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130))))),
                       0,
                       false);


            // The labels of the coordinate icon and of the origin symbol use the same 9-point
            // font.
            coordinateSystemIcon.LabelFont = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            viewport.CoordinateSystemIcon = coordinateSystemIcon;
            viewport.Legends = new Legend[] { };
            originSymbol.LabelFont = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            viewport.OriginSymbol = originSymbol;
            viewCubeIcon.Font = null;
            viewCubeIcon.InitialRotation = new Quaternion(0, 0, 0, 1);
            viewport.ViewCubeIcon = viewCubeIcon;
            view.Viewports.Add(viewport);
            // Registers a line pattern under DotLineName so that entities can refer to it by name.
            view.LineTypes.Add(DotLineName, new float[] { 0, -1 });
            ((System.ComponentModel.ISupportInitialize)(view)).EndInit();
            return view;
        }

        /// <summary>
        /// Picks a reader for the source's stream by FileType. STEP, OBJ and EYE are handled, and
        /// any other type returns null, so callers need to check the result.
        /// </summary>
        public static ReadFileAsync GetReader(this Parts3DEntitySource source)
        {
            switch (source.FileType)
            {
                case STEP:
                    return new ReadSTEP(source.ObjStream, false);
                case OBJ:
                    // Materials and textures are read only when both streams are present;
                    // otherwise the OBJ is read on its own.
                    if (source.MaterialStream == null || source.TextureStreams == null)
                    {
                        return new ReadOBJ(source.ObjStream,
                           Mesh.edgeStyleType.Free);
                    }
                    else
                    {
                        return new ReadOBJ(source.ObjStream,
                           source.MaterialStream, source.TextureStreams,
                           Mesh.edgeStyleType.Free);
                    }
                case EYE:
                    return new ReadFile(source.ObjStream, devDept.Serialization.contentType.binary);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gives the extents of the combined bounding box; for example, min (0, -5, 2) and max (10,
        /// 5, 2) give (10, 10, 0). An empty list throws, because Min and Max have no element to
        /// work on.
        /// </summary>
        public static Point3D GetSize(this EntityList entities)
        {
            var min = entities.GetMinPosition();
            var max = entities.GetMaxPosition();
            var x = Math.Abs(max.X - min.X);
            var y = Math.Abs(max.Y - min.Y);
            var z = Math.Abs(max.Z - min.Z);
            return new Point3D(x, y, z);
        }

        /// <summary>
        /// Returns the midpoint of the bounds; with the example above, the result is (5, 0, 2).
        /// </summary>
        public static Point3D GetCenter(this EntityList entities)
        {
            var min = GetMinPosition(entities);
            var max = GetMaxPosition(entities);
            return (min + max) / 2.0;
        }
        /// <summary>
        /// Takes the lowest BoxMin on each axis separately, so the resulting corner need not belong
        /// to any single entity.
        /// </summary>
        public static Point3D GetMinPosition(this EntityList entities)
        {
            return new Point3D()
            {
                X = entities.Min(entity => entity.BoxMin.X),
                Y = entities.Min(entity => entity.BoxMin.Y),
                Z = entities.Min(entity => entity.BoxMin.Z)
            };
        }

        public static Point3D GetMaxPosition(this EntityList entities)
        {
            return new Point3D()
            {
                X = entities.Max(entity => entity.BoxMax.X),
                Y = entities.Max(entity => entity.BoxMax.Y),
                Z = entities.Max(entity => entity.BoxMax.Z)
            };
        }

        /// <summary>
        /// Chooses a reader from the extension, ignoring the dot and letter case: stp or step, obj
        /// and eye. Any other extension, or a name without one, returns null.
        /// </summary>
        public static ReadFileAsync GetReader(this string fileName)
        {
            var ext = Path.GetExtension(fileName);
            if (ext != null)
            {
                var extStr = ext.TrimStart('.').ToLower();
                switch (extStr)
                {
                    case "stp":
                    case "step":
                        return new devDept.Eyeshot.Translators.ReadSTEP(fileName, false);
                    case "obj":
                        return new devDept.Eyeshot.Translators.ReadOBJ(fileName);
                    case "eye":
                        return new devDept.Eyeshot.Translators.ReadFile(fileName, devDept.Serialization.contentType.binary);
                    default:
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true when the matrices differ in shape or when any pair of elements fails
        /// NearlyEquals. For example, a 3x3 and a 4x4 matrix give true at once, without comparing
        /// any values.
        /// </summary>
        public static bool CheckAnglesHaveDiff(double[,] angle1, double[,] angle2)
        {
            if (angle1.GetLength(0) != angle2.GetLength(0) ||
                angle1.GetLength(1) != angle2.GetLength(1))
            {
                return true;
            }
            foreach (var i1 in angle1.GetLength(0).Times())
            {
                foreach (var j1 in angle1.GetLength(1).Times())
                {
                    if (angle1[i1, j1].NearlyEquals(angle2[i1, j1]).Not())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Shifts the whole list so that its bounding-box center lands on newCenter; a center of
        /// (5, 0, 2) and a newCenter of (0, 0, 0) move every entity by (-5, 0, -2).
        /// </summary>
        public static void Translate(this EntityList entities, Point3D newCenter)
        {
            var center = GetCenter(entities);
            var vector = Vector3D.Subtract(newCenter, center);
            entities.Translate(vector);
        }

        /// <summary>
        /// Applies the same matrix to each entity and returns the Transformation, so callers can
        /// keep it or apply it again.
        /// </summary>
        public static Transformation Rotate(this EntityList entities, double[,] matrix)
        {
            var transform = new Transformation(matrix);
            foreach (var entity in entities)
            {
                entity.TransformBy(transform);
            }
            return transform;
        }

        public static string[] TargetExtensions => new string[] { ".step", ".stp", ".obj", "eye", ".zip" };

        /// <summary>
        /// Red at alpha 64 out of 255, so the box is mostly see-through.
        /// </summary>
        public static Color WorkBoxColorWithAlpha => Color.FromArgb(64, WorkBoxColor);
        public static Color WorkBoxColor => Color.Red;

        /// <summary>
        /// Replaces currentBox with a new box that encloses both the default size and the model, is
        /// transformed by currentTransform and is centered on the model. It returns the new box,
        /// which is the entity to pass back as currentBox on the next call.
        /// </summary>
        public static Entity CreateWorkBox(Km3DViewpointLayout view, EntityList model,
            Point3D defaultModelSize, Transformation currentTransform, Entity currentBox)
        {
            DeleteWorkBox(currentBox, view);
            // Each axis takes the larger of the default and model extents, plus 1%; a default of
            // (100, 100, 100) and a model of (120, 80, 50) give (121.2, 101, 101).
            var size = Skin.Invoke(() =>
            {
                //現在のワークボックスが含まれるように余裕を追加。
                var dfSize = defaultModelSize;
                var entitySize = model.GetSize();
                return new Point3D(
                    Math.Max(dfSize.X, entitySize.X),
                    Math.Max(dfSize.Y, entitySize.Y),
                    Math.Max(dfSize.Z, entitySize.Z)) * 1.01;
            });
            var dummy = Mesh.CreateBox(size.X, size.Y, size.Z);
            dummy.Selectable = true;
            dummy.SelectionMode = selectionFilterType.Entity;
            dummy.Color = WorkBoxColorWithAlpha;
            // The box is added hidden, and it is selectable as a whole entity.
            dummy.Visible = false;

            view.Entities.Add(dummy, dummy.Color);


            var el = new EntityList();
            el.Add(dummy);
            // The transform is applied before centering. Regen then refreshes the bounds, so the
            // GetCenter call inside Translate sees the transformed box.
            dummy.TransformBy(currentTransform);
            view.Entities.Regen();
            Translate(el, model.GetCenter());
            view.Entities.Regen();
            view.Refresh();
            return dummy;
        }

        /// <summary>
        /// Does nothing for null, so it can be called before any box exists.
        /// </summary>
        public static void DeleteWorkBox(Entity workBox, Km3DViewpointLayout view)
        {
            if (workBox == null)
            {
                return;
            }

            view.Entities.Remove(workBox);
            view.Entities.Regen();
            view.Refresh();
        }

        /// <summary>
        /// Key of the dotted line type that Create3dView registers.
        /// </summary>
        public static string DotLineName = "Dot";
    }
}
