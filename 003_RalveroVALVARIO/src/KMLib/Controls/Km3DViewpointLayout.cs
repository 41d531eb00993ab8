/*
 * An Eyeshot 3D viewport that loads STEP, STL, OBJ (with optional material and texture streams) or
 * Eyeshot files and shows them. Each load clears the layers and hands a ReadFileAndDraw work unit
 * to StartWork. The unit's DoWork reads the file on a BackgroundWorker and reports progress. Its
 * WorkCompleted adds the entities to the scene. The WorkCompleted event then zooms to fit and
 * refreshes through BeginInvoke. SetBackColor holds the screen and print colour schemes, and
 * clipping switches mouse rotation off while the plane is being edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Common.Wpf;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Serialization;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using ProgressChangedEventArgs = devDept.Eyeshot.ProgressChangedEventArgs;
using devDept.Geometry;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    public class Km3DViewpointLayout : ViewportLayoutEx
    {
        public Km3DViewpointLayout()
        {
            InitializeComponent();

            // Shows the progress bar, which the work units update through UpdateProgress, and
            // turns off the prompts for hardware acceleration and Direct3D level 9.3.
            ProgressBar.Visible = true;
            AskForHardwareAcceleration = false;
            AskForDirect3DLevel9_3 = false;
        }

        public void ClearDrawData()
        {
            Layers.Clear();
            Refresh();
        }

        /// <summary>
        /// While the clipping plane is being edited, mouse rotation is off and the toolbar rotate
        /// button takes its place. Cancelling the edit gives rotation back to the mouse.
        /// </summary>
        public void ClipEnable(bool enabled)
        {
            if (enabled)
            {
                ClippingPlane1.Edit(null);
                MouseRotateEnabled(false);
            }
            else
            {
                ClippingPlane1.Cancel();
                MouseRotateEnabled(true);
            }
        }

        /// <summary>
        /// When printing, a colour equal to the UI back colour is first replaced by black and then
        /// inverted like every other colour. On screen the colour is returned unchanged.
        /// </summary>
        static Color ConvertColor(Color color, bool forPrint)
        {
            if (forPrint)
            {
                if (color == Gui.BackColor) color = Color.Black;
                color = color.Invert();
            }

            return color;
        }

        /// <summary>
        /// Any FileType without a case here throws ArgumentOutOfRangeException before the layers
        /// are cleared.
        /// </summary>
        public void Draw3DFile(Stream fileStream, FileType type)
        {
            switch (type)
            {
                case FileType.STEP:
                    DrawStepFile(fileStream);
                    break;
                case FileType.STL:
                    DrawSTLFile(fileStream);
                    break;
                case FileType.OBJ:
                    DrawObjFile(fileStream);
                    break;
                case FileType.EYE:
                    DrawEyeFile(fileStream);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        public void Draw3DObjFileWithTexture(Stream objStream, Stream mtlStream, Dictionary<string, Stream> textureStreams)
        {
            DrawObjFile(objStream, mtlStream, textureStreams);
        }

        void DrawStepFile(string fileName)
        {
            FileDrawAction(() => new ReadStepAndDraw(fileName));
        }

        void DrawStepFile(Stream fileStream)
        {
            FileDrawAction(() => new ReadStepAndDraw(fileStream));
        }

        void DrawSTLFile(Stream fileStream)
        {
            FileDrawAction(() => new ReadSTLAndDraw(fileStream));
        }

        void DrawObjFile(Stream objStream, Stream mtlStream = null, Dictionary<string, Stream> textureStreams = null)
        {
            FileDrawAction(() => new ReadObjAndDraw(objStream, mtlStream, textureStreams));
        }

        void DrawEyeFile(Stream fileStream)
        {
            FileDrawAction(() => new ReadEyeAndDraw(fileStream));
        }

        /// <summary>
        /// Layers are cleared before the work unit is built and started, so the old model is
        /// dropped before the new file is read. StartWork runs the unit's DoWork on a background
        /// worker.
        /// </summary>
        void FileDrawAction(Func<ReadFileAndDraw> innner)
        {
            Layers.Clear();

            var readFileAndDraw = innner();
            StartWork(readFileAndDraw);
        }

        void InitializeComponent()
        {
            ((ISupportInitialize) this).BeginInit();
            SuspendLayout();
            //
            // Km3DViewpointLayout
            //

            this.WorkCompleted += new WorkCompletedEventHandler(this.Km3DViewpointLayout_WorkComplete);

            ((ISupportInitialize) this).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The event may not come on the UI thread, so ZoomFit and Refresh are posted to the
        /// control's thread with BeginInvoke.
        /// </summary>
        void Km3DViewpointLayout_WorkComplete(object sender, WorkCompletedEventArgs workCompletedEventArgs)
        {
            BeginInvoke(new Action(() =>
            {
                ZoomFit();
                Refresh();
            }));
        }

        /// <summary>
        /// If the control has no size yet, it is undocked and given a 100x100 size, so the base
        /// handle creation never sees a zero or negative size. The saved Dock value is put back
        /// afterwards, and docking then resizes the control again.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            var dock = this.Dock;
            if (this.Size.Width <= 0 || this.Size.Height <= 0)
            {
                this.Dock = DockStyle.None;
                this.Size = new Size(100, 100);
            }
            base.OnHandleCreated(e);
            this.Dock = dock;
        }

        /// <summary>
        /// Turning mouse rotation off clears the rotate mouse button and shows and enables the
        /// toolbar rotate button, so rotation is still possible from the toolbar. Turning it on
        /// resets the mouse button and hides the toolbar button.
        /// </summary>
        public void MouseRotateEnabled(bool enabled)
        {
            if (enabled.Not())
            {
                Rotate.MouseButton = default;

                EyeshotMixIn.RotateButton(ToolBar).Visible = true;
                EyeshotMixIn.RotateButton(ToolBar).Enabled = true;
                return;
            }

            Rotate.ResetMouseButton();
            EyeshotMixIn.RotateButton(ToolBar).Visible = false;
            EyeshotMixIn.RotateButton(ToolBar).Enabled = false;
        }

        /// <summary>
        /// After the base load, theme colours are applied and the axis label and title fonts of the
        /// graph grid are scaled by ControlMixIn.ForcedFontSizeRate.
        /// </summary>
        protected override void OnLoad()
        {
            base.OnLoad();

            SetBackColor();

            foreach (var axis in GraphGrid.Axes)
            {
                axis.LabelFont = axis.LabelFont.CreateSizeChangedFont(axis.LabelFont.Size * ControlMixIn.ForcedFontSizeRate);
                axis.TitleFont = axis.TitleFont.CreateSizeChangedFont(axis.TitleFont.Size * ControlMixIn.ForcedFontSizeRate);
            }
        }

        /// <summary>
        /// Any exception thrown by the base mouse-move handling is caught and dropped, so it never
        /// leaves this handler.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Print colours are applied only for the duration of the render. The finally block puts
        /// the screen colours back even if RenderToBitmap throws.
        /// </summary>
        public System.Drawing.Bitmap RenderToBitmapForPrint(double drawScaleFactor = 1)
        {
            try
            {
                SetBackColor(forPrint: true);
                return base.RenderToBitmap(drawScaleFactor);
            }
            finally
            {
                SetBackColor();
            }
        }

        /// <summary>
        /// The background is white for print and Gui.DarkBackColor on screen. View cube ring
        /// colours and graph grid axis colours go through ConvertColor, so print output gets the
        /// inverted scheme.
        /// </summary>
        public void SetBackColor(bool forPrint = false)
        {
            Func<Color, Color> deformColor = (c) => ConvertColor(c, forPrint: forPrint);

            Background.TopColor = forPrint ? Color.White : Gui.DarkBackColor;
            Background.BottomColor = forPrint ? Color.White : Gui.DarkBackColor;
            ViewportBorder.Visible = false;

            // Only the first viewport's view cube and coordinate system icon are styled, and only
            // if a viewport exists.
            if (Viewports.Count > 0)
            {
                Viewports[0].ViewCubeIcon.BackRingColor = deformColor(Gui.BackColor);
                Viewports[0].ViewCubeIcon.LeftRingColor = deformColor(Gui.BackColor);
                Viewports[0].ViewCubeIcon.RightRingColor = deformColor(Gui.BackColor);
                Viewports[0].ViewCubeIcon.FrontRingColor = deformColor(Gui.BackColor);
                Viewports[0].ViewCubeIcon.Lighting = true;

                Viewports[0].CoordinateSystemIcon.Lighting = true;
            }

            if (GraphGrid != null)
            {
                foreach (var x in GraphGrid.Axes)
                {
                    x.LabelColor = deformColor(Gui.TextColor);
                    x.TitleColor = deformColor(Gui.TextColor);
                }
            }

            Refresh();
        }
        
        /// <summary>
        /// Base work unit for reading one file. TargetIsFileName, set by the constructor, picks
        /// between a file name and a stream. Subclasses set FileType and override
        /// CreateReadFileAction. The base property returns null, so a subclass that does not
        /// override it cannot run DoWork.
        /// </summary>
        class ReadFileAndDraw : WorkUnit
        {
            public ReadFileAndDraw(string fileName)
            {
                FileName = fileName;
                TargetIsFileName = true;
            }

            public ReadFileAndDraw(Stream st)
            {
                ReadStream = st;
                TargetIsFileName = false;
            }

            protected virtual Func<bool, ReadFileAsync> CreateReadFileAction => null;

            ReadFileAsync DrawFile { get; set; }

            protected string FileName { get; }

            protected FileType FileType { get; set; }

            protected Stream ReadStream { get; }

            bool TargetIsFileName { get; }

            BackgroundWorker Worker { get; set; }

            /// <summary>
            /// Runs on the background worker. The worker is kept so progress events can be passed
            /// on, the reader is built for the file name or the stream, and it is run to
            /// completion. The finished reader is saved for WorkCompleted.
            /// </summary>
            protected sealed override void DoWork(BackgroundWorker worker, DoWorkEventArgs doWorkEventArgs)
            {
                Worker = worker;

                var readFileAsync = CreateReadFileAction(TargetIsFileName);
                readFileAsync.ProgressChanged += st_ProgressChanged;
                readFileAsync.DoWork();
                DrawFile = readFileAsync;
            }

            /// <summary>
            /// Reader progress is passed on as a value out of 100, together with the reader's text.
            /// </summary>
            void st_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                UpdateProgress(e.Progress, 100, e.Text, Worker);
            }

            /// <summary>
            /// For OBJ files the viewport's materials are cleared before the reader adds its own,
            /// and the ambient material of the read entities is cleared afterwards. STL entities
            /// are given gray colour by entity and added one by one, and the viewport is refreshed.
            /// Every other type is added through the reader's AddToScene.
            /// </summary>
            protected sealed override void WorkCompleted(ViewportLayout viewportLayout)
            {
                if (FileType.Equals(FileType.OBJ))
                    viewportLayout.Materials.Clear();

                if (FileType.Equals(FileType.STL))
                {
                    foreach (var entity in DrawFile.Entities)
                    {
                        entity.Color = Color.Gray;
                        entity.ColorMethod = colorMethodType.byEntity;
                        viewportLayout.Entities.Add(entity, Color.Gray);
                    }
                    viewportLayout.Refresh();
                }
                else
                {
                    DrawFile.AddToScene(viewportLayout);
                }

                if (FileType.Equals(FileType.OBJ))
                    viewportLayout.ClearMaterialAmbient(DrawFile.Entities);
            }
        }

        class ReadSTLAndDraw : ReadFileAndDraw
        {
            public ReadSTLAndDraw(string fileName) : base(fileName)
            {
                FileType = FileType.STL;
            }

            public ReadSTLAndDraw(Stream st) : base(st)
            {
                FileType = FileType.STL;
            }

            /// <summary>
            /// t is TargetIsFileName: true reads from FileName, false from ReadStream.
            /// </summary>
            protected override Func<bool, ReadFileAsync> CreateReadFileAction => (t) => t ? new ReadSTL(FileName) : new ReadSTL(ReadStream);
        }

        class ReadStepAndDraw : ReadFileAndDraw
        {
            public ReadStepAndDraw(string fileName) : base(fileName)
            {
                FileType = FileType.STEP;
            }

            public ReadStepAndDraw(Stream st) : base(st)
            {
                FileType = FileType.STEP;
            }

            protected override Func<bool, ReadFileAsync> CreateReadFileAction => (t) => t ? new ReadSTEP(FileName, false) : new ReadSTEP(ReadStream, false);
        }

        class ReadObjAndDraw : ReadFileAndDraw
        {
            public ReadObjAndDraw(string fileName) : base(fileName)
            {
                FileType = FileType.OBJ;
            }

            public ReadObjAndDraw(Stream objStream, Stream mtlStream = null, Dictionary<string, Stream> textureStreams = null) : base(objStream)
            {
                FileType = FileType.OBJ;

                MtlStream = mtlStream;
                TextureStreams = textureStreams;
            }

            Stream MtlStream;
            Dictionary<string, Stream> TextureStreams;

            /// <summary>
            /// The material and texture streams are passed to ReadOBJ only when both are non-null.
            /// Otherwise only the OBJ stream is read.
            /// </summary>
            protected override Func<bool, ReadFileAsync> CreateReadFileAction => IsFileSource => IsFileSource ? new ReadOBJ(FileName) : MtlStream != null && TextureStreams != null ? new ReadOBJ(ReadStream, MtlStream, TextureStreams) : new ReadOBJ(ReadStream);
        }

        class ReadEyeAndDraw : ReadFileAndDraw
        {
            public ReadEyeAndDraw(string fileName) : base(fileName)
            {
                FileType = FileType.EYE;
            }

            public ReadEyeAndDraw(Stream st) : base(st)
            {
                FileType = FileType.EYE;
            }

            /// <summary>
            /// Eyeshot files are read with contentType.GeometryAndTessellation.
            /// </summary>
            protected override Func<bool, ReadFileAsync> CreateReadFileAction => (t) => t ? new ReadFile(FileName, contentType.GeometryAndTessellation) : new ReadFile(ReadStream, contentType.GeometryAndTessellation);
        }
    }
}
