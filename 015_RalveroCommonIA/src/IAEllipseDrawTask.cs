/*
 * Draws one ellipse per index onto a copy of an input image and stores that copy as this task's
 * result image. IAEllipseDrawTaskConfig holds the geometry and style as tags, reads and writes
 * them through the ini, reports which other tasks those tags depend on, and creates an
 * IAEllipseDrawTask. The task resolves each tag into a set of values keyed by index and draws one
 * ellipse for each index. XyIsCenter decides whether X and Y give the ellipse center or the
 * top-left corner of a bounding rectangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;
using System.Drawing;
using OpenCvSharp;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    [TypeConverterAttribute(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class IAEllipseDrawTaskConfig : IADrawTaskConfigBase 
    {
        #region Colser

        public IAIntTag X { get; set; }

        public IAIntTag Y { get; set; }

        public IAIntTag Width { get; set; }

        public IAIntTag Height { get; set; }

        public IAColorTag Color { get; set; }

        public int LineWidth { get; set; }

        public bool XyIsCenter { get; set; }

        public IADoubleTag Angle { get; set; }

        #endregion

        #region IATaskConfigBase メンバ

        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) { return false; }
            this.X = ini.GetValue("X", new IAIntTag(100));
            this.Y = ini.GetValue("Y", new IAIntTag(100));
            this.Width = ini.GetValue("Width", new IAIntTag(100));
            this.Height = ini.GetValue("Height", new IAIntTag(100));
            this.Color = ini.GetValue("Color", new IAColorTag(0));
            // The default thickness is -1, and OpenCV fills a shape drawn with a negative
            // thickness, so without a LineWidth entry the ellipses are drawn filled.
            this.LineWidth = ini.GetValue("LineWidth", -1);
            this.XyIsCenter = ini.GetValue("XyIsCenter", false);
            this.Angle = ini.GetValue("Angle", new IADoubleTag(0));

            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) { return false; }
            
            ini.SetValue("X", this.X);
            ini.SetValue("Y", this.Y);
            ini.SetValue("Width", this.Width);
            ini.SetValue("Height", this.Height);
            ini.SetValue("Color", this.Color);
            ini.SetValue("LineWidth", this.LineWidth);
            ini.SetValue("XyIsCenter", this.XyIsCenter);
            ini.SetValue("Angle", this.Angle);

            return true;
        }

        public override void Validate()
        {
            
        }

        public override IATaskBase CreateTask()
        {
            return new IAEllipseDrawTask();
        }

        /// <summary>
        /// Collects the task keys this task depends on: the image keys, plus the keys of each tag
        /// that is bound to a Key. A tag with an empty Key adds nothing. LineWidth and XyIsCenter
        /// are plain values and add no keys.
        /// </summary>
        public override List<string> UsedTaskKeys
        {
            get
            {
                List<string> list = base.UsedTaskKeys;

                list.AddRange(UsedImageTaskKeys);
                if (this.X.Key.Any()) { list.AddRange(this.X.TaskKeys); }
                if (this.Y.Key.Any()) { list.AddRange(this.Y.TaskKeys); }
                if (this.Width.Key.Any()) { list.AddRange(this.Width.TaskKeys); }
                if (this.Height.Key.Any()) { list.AddRange(this.Height.TaskKeys); }
                if (this.Angle.Key.Any()) { list.AddRange(this.Angle.TaskKeys); }
                if (this.Color.Key.Any()) { list.AddRange(this.Color.TaskKeys); }

                return list;
            }
        }

        [Browsable(false)]
        public override string Name
        {
            get { return ResStr(1); }
        }

        #endregion

        #region IADrawTaskConfigBase メンバ

        public override IATaskCategory Category
        {
            get { return IATaskCategory.ImageDraw; }
        }

        #endregion

        static string ResStr(int no) { return Program.ResStr.Get("IAEllipseDrawTask", no); }
    }

    public class IAEllipseDrawTask : IADrawTaskBase 
    {
        #region IADrawTaskBase メンバ

        protected override void ActionInner(IADrawTaskConfigBase configBase, IATaskResult taskResult, OpenCvSharp.IplImage srcImg)
        {
            IAEllipseDrawTaskConfig config = configBase as IAEllipseDrawTaskConfig;

            // Each tag resolves to a collection keyed by index, and one ellipse is drawn for each
            // key of x. Every other collection must have the same count and hold each of x's keys.
            // Color resolves to a single value that all ellipses share.
            var x = this.GetObjects(config.X);
            var y = this.GetObjects(config.Y);
            var width = this.GetObjects(config.Width);
            var height = this.GetObjects(config.Height);
            var color = this.GetObject(config.Color).ToCvColor();
            var angles = this.GetObjects(config.Angle);

            // The count checks run before the image check, so mismatched inputs throw even when
            // there is no image to draw on.
            if (x.Count != y.Count) { throw new Exception("Y Count error"); }
            if (x.Count != width.Count) { throw new Exception("Width Count error"); }
            if (x.Count != height.Count) { throw new Exception("Height Count error"); }
            if (x.Count != angles.Count) { throw new Exception("Angle Count error"); }

            // Without a source image there is nothing to draw on.
            if (srcImg == null) { return; }

            // The ellipses are drawn on a new copy, so the source image stays unchanged.
            IplImage dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
            srcImg.Copy(dstImg);

            foreach (var key in x.Keys)
            {
                if (!x.ContainsKey(key)) { throw new Exception("X index error"); }
                if (!y.ContainsKey(key)) { throw new Exception("Y index error"); }
                if (!width.ContainsKey(key)) { throw new Exception("Width index error"); }
                if (!height.ContainsKey(key)) { throw new Exception("Height index error"); }
                if (!angles.ContainsKey(key)) { throw new Exception("Angles index error"); }


                // In center mode, X and Y give the center and Width and Height give the full
                // extent. Halving them gives the semi-axes that OpenCV expects. Example: Width 100
                // and Height 40 give axes of 50 by 20, rotated by Angle and swept from 0 to 360
                // degrees to close the ellipse.
                if (config.XyIsCenter)
                {
                    dstImg.DrawEllipse(new CvPoint(x[key], y[key]),((new CvSize(width[key], height[key])).Divide(2.0f)),angles[key], 0, 360, color, config.LineWidth);
                }
                else
                {
                    // The rectangle branch always draws with angle 0, so a rotation that is not
                    // near zero is rejected here.
                    if (!angles[key].Nearly0()) { throw Exceptions.ArgumentInvalid("Angle!=0"); }

                    // Here X and Y give the top-left corner. Example: X 10, Y 20, Width 100,
                    // Height 40 give a rectangle whose center becomes the ellipse center, with
                    // semi-axes of 50 by 20.
                    CvRect r = new CvRect(x[key],y[key],width[key],height[key]);
                    dstImg.DrawEllipse(r.Center(), r.Size.Divide(2.0f) , 0, 0, 360, color, config.LineWidth);

                }
            }

            // The drawn copy is stored under the empty key as this task's image.
            taskResult.Images.Add("", dstImg);
        }

        #endregion
    }
}
