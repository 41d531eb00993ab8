/*
 * Cuts a rectangle out of an image into a new image the size of the rectangle. IAResizeTaskConfig
 * keeps the source image key and four integer tags, each either a fixed number or a result key.
 * IAResizeTask resolves the tags at run time, builds the rectangle and hands it to the static
 * Action, which IAParallelTask also calls directly to cut bands.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// Cuts the rectangle OrgX, OrgY, Width, Height out of the source image.
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IAResizeTaskConfig : IATaskConfigBase
    {
        public string SrcImgKey { get; set; }
        public IAIntTag OrgX { get; set; }
        public IAIntTag OrgY { get; set; }
        public IAIntTag Width { get; set; }
        public IAIntTag Height { get; set; }

        protected override bool ReadInner(IniBase ini)
        {
            if (base.ReadInner(ini).Not()) return false;
            SrcImgKey = ini.GetValue("SrcImgKey", "");
            // When the entries are missing, the rectangle defaults to 0, 0, 100, 100.
            OrgX = ini.GetValue("OrgX", new IAIntTag(0));
            OrgY = ini.GetValue("OrgY", new IAIntTag(0));
            Width = ini.GetValue("Width", new IAIntTag(100));
            Height = ini.GetValue("Height", new IAIntTag(100));
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not()) return false;
            ini.SetValue("SrcImgKey", SrcImgKey);
            ini.SetValue("OrgX", OrgX);
            ini.SetValue("OrgY", OrgY);
            ini.SetValue("Width", Width);
            ini.SetValue("Height", Height);
            return true;
        }

        public override IATaskBase CreateTask() => new IAResizeTask();

        public override List<string> UsedTaskKeys
        {
            get
            {
                var ret = base.UsedTaskKeys;
                ret.AddRange(UsedImageTaskKeys);
                // Only tags that name a result add keys, so the step also waits for the tasks that
                // supply its origin and size values.
                foreach (var tag in new[] { OrgX, OrgY, Width, Height })
                    if (tag.Key.Any()) ret.AddRange(tag.TaskKeys);
                return ret;
            }
        }

        public override List<string> UsedImageTaskKeys { get { var ret = base.UsedImageTaskKeys; ret.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)); return ret; } }

        [Browsable(false)]
        public override string Name => "Resize";

        public override IATaskCategory Category => IATaskCategory.ImageProcess;
    }

    public class IAResizeTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IAResizeTaskConfig;
            // Each GetObject returns the tag's fixed value or the value found under its key.
            var rect = new Rectangle(GetObject(config.OrgX), GetObject(config.OrgY), GetObject(config.Width), GetObject(config.Height));
            taskResult.Images.Add("", Action(GetImage(config.SrcImgKey), rect));
        }

        /// <summary>
        /// A new image of the rectangle's size; the part outside the source stays black.
        /// </summary>
        public static IplImage Action(IplImage srcImg, Rectangle rect)
        {
            var dstImg = Cv.CreateImage(rect.Size.ToCvSize(), srcImg.Depth, srcImg.ElemChannels);
            // The new image is cleared because it is created uninitialised, so any area outside
            // the source stays black.
            dstImg.Zero();
            // Example: for a 640x480 source and rect (-10, 20, 100, 100), inner is (0, 20, 90,
            // 100). It is copied to (10, 0) of the new image, leaving the left 10 columns black. A
            // rect with no overlap gives an all-black image.
            var inner = Rectangle.Intersect(rect, new Rectangle(0, 0, srcImg.Width, srcImg.Height));
            if (inner.Width > 0 && inner.Height > 0)
            {
                srcImg.GetSubRect(out CvMat src, inner.ToCvRect());
                dstImg.GetSubRect(out CvMat dst, new CvRect(inner.X - rect.X, inner.Y - rect.Y, inner.Width, inner.Height));
                src.Copy(dst);
                src.Dispose();
                dst.Dispose();
            }
            return dstImg;
        }
    }
}
