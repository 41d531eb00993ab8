/*
 * Erodes an image from another task with a configurable structuring element and stores the result
 * as this task's image. The config holds the source key, the iteration count, the element shape
 * and the element size. The size values are tags, so they can come from another task's results,
 * and they are listed as dependencies. The task builds the element, erodes into a new image of the
 * same format, and then releases the element.
 */
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;
using System.Drawing;
using OpenCvSharp;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    [TypeConverterAttribute(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class IAErodeTaskConfig : IATaskConfigBase 
    {
        #region Colser

        public string SrcImgKey { get; set; }

        public int Iteration { get; set; }


        public ElementShape ElementShape { get; set; }

        public IAIntTag ElementCols { get; set; }

        public IAIntTag ElementRows { get; set; }

        #endregion

        #region IATaskConfigBase メンバ

        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) { return false; }
            SrcImgKey = ini.GetValue("SrcImgKey", "");
            // With no ini entries, the task uses a 3 by 3 rectangle applied twice.
            Iteration = ini.GetValue("Iteration", 2);
            ElementShape = ini.GetValue("ElementShape", ElementShape.Rect);
            ElementCols = ini.GetValue("ElementCols", new IAIntTag(3));
            ElementRows = ini.GetValue("ElementRows", new IAIntTag(3));
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) { return false; }
            ini.SetValue("SrcImgKey", SrcImgKey);
            ini.SetValue("Iteration", Iteration);
            ini.SetValue("ElementShape", ElementShape);
            ini.SetValue("ElementCols", ElementCols);
            ini.SetValue("ElementRows", ElementRows);
            return true;
        }

        public override void Validate()
        {
            
        }

        public override IATaskBase CreateTask()
        {
            return new IAErodeTask();
        }

        /// <summary>
        /// The dependencies are the source image's tasks, plus the tasks behind ElementCols and
        /// ElementRows when those tags have a Key. Iteration and ElementShape are fixed values and
        /// add nothing.
        /// </summary>
        public override List<string> UsedTaskKeys
        {
            get
            {
                List<string> list = base.UsedTaskKeys;
                list.AddRange(UsedImageTaskKeys);
                if (this.ElementCols.Key.Any()) { list.AddRange(this.ElementCols.TaskKeys); }
                if (this.ElementRows.Key.Any()) { list.AddRange(this.ElementRows.TaskKeys); }
                return list;
            }
        }

        public override List<string> UsedImageTaskKeys
        {
            get
            {
                List<string> list = base.UsedImageTaskKeys;
                list.AddRange(IAResult.KeyToTaskKeys(SrcImgKey));
                return list;
            }
        }

        [Browsable(false)]
        public override string Name
        {
            get { return ResStr(1); }
        }

        #endregion

        #region IATaskConfigBase メンバ


        public override IATaskCategory Category
        {
            get { return IATaskCategory.ImageProcess; }
        }

        #endregion

        static string ResStr(int no) { return Program.ResStr.Get("IAErodeTask", no); }
    }

    public class IAErodeTask : IATaskBase 
    {
        #region IATaskBase メンバ

        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            IAErodeTaskConfig config = configBase as IAErodeTaskConfig;

            int cols = this.GetObject(config.ElementCols);
            int rows = this.GetObject(config.ElementRows);

            // The anchor sits at the element's middle by integer division. A 3 by 3 element gives
            // anchor (1,1). An even size such as 4 gives 1, one step left of or above the exact
            // middle.
            IplConvKernel element = Cv.CreateStructuringElementEx(cols, rows, (cols - 1) / 2, (rows - 1) / 2, config.ElementShape);


            var srcImg = GetImage(config.SrcImgKey);
            IplImage dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
            // Erosion replaces each pixel with the minimum over the element, and Iteration repeats
            // that pass. The default of 2 shrinks bright regions twice.
            Cv.Erode(srcImg, dstImg, element, config.Iteration);
            taskResult.Images.Add("", dstImg);


            // Only Erode needs the element, so it is released once the result image exists.
            element.Dispose();
        }

        #endregion
    }
}
