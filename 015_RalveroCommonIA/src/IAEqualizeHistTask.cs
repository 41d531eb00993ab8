/*
 * Equalizes the histogram of an image taken from another task, spreading its brightness over the
 * full range. The config names the source image and declares it as a dependency. The task fetches
 * that image, runs the static Action on it and stores the output as its result image. For color
 * images, Action equalizes only the brightness plane and keeps the color planes. Other images are
 * equalized directly.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using OpenCvSharp;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    [TypeConverterAttribute(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class IAEqualizeHistTaskConfig : IATaskConfigBase 
    {

        #region Colser

        public string SrcImgKey { get; set; }

        #endregion

        #region IATaskConfigBase メンバ

        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) { return false; }
            SrcImgKey = ini.GetValue("SrcImgKey", "");
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) { return false; }
            ini.SetValue("SrcImgKey", SrcImgKey);
            return true;
        }

        public override void Validate()
        {
            
        }

        public override IATaskBase CreateTask()
        {
            return new IAEqualizeHistTask();
        }

        /// <summary>
        /// The only extra dependency is the source image's tasks, which both UsedImageTaskKeys and
        /// UsedTaskKeys report.
        /// </summary>
        public override List<string> UsedTaskKeys
        {
            get
            {
                List<string> list = base.UsedTaskKeys;
                list.AddRange(this.UsedImageTaskKeys);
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

        static string ResStr(int no) { return Program.ResStr.Get("IAEqualizeHistTask", no); }
    }

    public class IAEqualizeHistTask : IATaskBase 
    {
        #region IATaskBase メンバ

        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            IAEqualizeHistTaskConfig config = configBase as IAEqualizeHistTaskConfig;
            IplImage dstImg = Action(GetImage(config.SrcImgKey));
            taskResult.Images.Add("", dstImg);
        }

        public static IplImage Action(IplImage srcImg)
        {
            // Images with three or more channels go through the YCrCb color space, where the first
            // plane carries brightness. Equalizing only that plane leaves the color planes
            // untouched. This branch always returns three channels.
            if (srcImg.ElemChannels >= 3)
            {
                // The intermediate images are registered with dis. dstImg is not registered, and
                // it is the value returned from the lambda.
                return Skin.Dispose(dis =>
                {
                    IplImage hsImg = dis.Add(Cv.CreateImage(srcImg.Size, srcImg.Depth, 3));
                    srcImg.CvtColor(hsImg, ColorConversion.BgrToCrCb);

                    IplImage h = dis.Add(Cv.CreateImage(hsImg.Size, hsImg.Depth, 1));
                    IplImage s = dis.Add(Cv.CreateImage(hsImg.Size, hsImg.Depth, 1));
                    IplImage v = dis.Add(Cv.CreateImage(hsImg.Size, hsImg.Depth, 1));
                    // h receives the first plane, which holds brightness. s and v receive the two
                    // chroma planes, which are merged back unchanged.
                    hsImg.Split(h, s, v, null);

                    h.EqualizeHist(h);
                    hsImg.Merge(h, s, v, null);

                    IplImage dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, 3);
                    Cv.CvtColor(hsImg, dstImg, ColorConversion.CrCbToBgr);

                    return dstImg;
                });
                
            }
            else
            {
                // An image with fewer channels is equalized straight into a new image of the same
                // format. OpenCV's equalization works on single-channel 8-bit images.
                IplImage dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
                srcImg.EqualizeHist(dstImg);
                return dstImg;
            }
        }

        #endregion
    }
}
