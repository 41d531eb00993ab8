/*
 * Fits an ellipse to each contour produced by another task and publishes the fitted center, size
 * and angle as numeric result objects. The config only names the contour source. The task reads
 * the contours stored under that key and writes five values for each contour index it can fit.
 */
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using OpenCvSharp;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    [TypeConverterAttribute(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class IAEllipseFitTaskConfig : IATaskConfigBase 
    {
        #region Colser

        public string ContourKey { get; set; }

        #endregion

        #region IATaskConfigBase メンバ

        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) { return false; }
            ContourKey = ini.GetValue("ContourKey", "");
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) { return false; }
            ini.SetValue("ContourKey",ContourKey);
            return true;
        }

        public override void Validate()
        {
            
        }

        public override IATaskBase CreateTask()
        {
            return new IAEllipseFitTask();
        }

        /// <summary>
        /// The only extra dependency is the task behind ContourKey. UsedImageTaskKeys below adds
        /// nothing beyond the base, because this task reads no image.
        /// </summary>
        public override List<string> UsedTaskKeys
        {
            get
            {
                List<string> list = base.UsedTaskKeys;
                list.AddRange(IAResult.KeyToTaskKeys(ContourKey));
                return list;
            }
        }

        public override List<string> UsedImageTaskKeys
        {
            get
            {
                return base.UsedImageTaskKeys;
            }
        }

        [Browsable(false)]
        public override string Name
        {
            get { return "楕円フィッティング"; }
        }

        #endregion

        #region IATaskConfigBase メンバ


        public override IATaskCategory Category
        {
            get { return IATaskCategory.ImageCalc; }
        }

        #endregion
    }

    public class IAEllipseFitTask : IATaskBase 
    {
        #region IATaskBase メンバ

        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            IAEllipseFitTaskConfig config = configBase as IAEllipseFitTaskConfig;

            this.GetObjects<CvSeq<CvPoint>>(config.ContourKey).ForEach((index,contour) =>
            {
                // OpenCV's ellipse fitting needs at least five points, so smaller contours are
                // skipped and produce no values for their index.
                if (contour.Total < 5) { return; }
                CvBox2D box = Cv.FitEllipse2(contour);
                // Each key starts with the contour index: contour 2 yields 2.Center.X, 2.Center.Y,
                // 2.Size.Width, 2.Size.Height and 2.Angle.
                taskResult.Objects.Add(string.Format("{0}.Center.X", index), box.Center.X);
                taskResult.Objects.Add(string.Format("{0}.Center.Y", index), box.Center.Y);
                taskResult.Objects.Add(string.Format("{0}.Size.Width", index), box.Size.Width);
                taskResult.Objects.Add(string.Format("{0}.Size.Height", index), box.Size.Height);
                taskResult.Objects.Add(string.Format("{0}.Angle", index), box.Angle);

            }
            );


        }

        #endregion
    }
}
