/*
 * Computes the intensity-weighted centroid of an image from its spatial moments. The config
 * persists the source image key and a binary flag through an IniFlow, with defaults of empty and
 * false. The task runs Action and publishes the result as the objects X and Y. When the moments
 * give (0,0), as with an all-black image, the center of the image's bounding rectangle is used
 * instead.
 */
using System;
using System.ComponentModel;
using OpenCvSharp;
using Dr = System.Drawing;
using Ralvero.Common.UI;
using Ralvero.Common.Data;
using System.Collections.Generic;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// 重心計算タスクの設定
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IAGravityTaskConfig : IATaskConfigBase
    {
        /// <summary>
        /// 入力画像キー
        /// </summary>
        public string SrcImgKey { get; set; }

        /// <summary>
        /// 2値画像とみなす
        /// </summary>
        public bool IsBinary { get; set; }

        /// <summary>
        /// Read and write share this one field list and its defaults, so both handle the same keys.
        /// </summary>
        private IniFlow<IAGravityTaskConfig> CreateFlow()
        {
            var flow = new IniFlow<IAGravityTaskConfig>(this);

            flow.Add(x => x.SrcImgKey, "");
            flow.Add(x => x.IsBinary, false);

            return flow;
        }

        protected override bool ReadInner(IniBase ini)
        {
            if (base.ReadInner(ini).Not())
            {
                return false;
            }

            return CreateFlow().Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not())
            {
                return false;
            }

            return CreateFlow().Write(ini, all);
        }

        public override IATaskBase CreateTask()
        {
            return new IAGravityTask();
        }

        public override List<string> UsedTaskKeys { get { var key = base.UsedTaskKeys; key.AddRange(this.UsedImageTaskKeys); return key; } }

        public override List<string> UsedImageTaskKeys { get { var key = base.UsedImageTaskKeys; key.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)); return key; } }

        [Browsable(false)]
        public override string Name { get { return @"重心計算"; } }

        public override IATaskCategory Category { get { return IATaskCategory.ImageCalc; } }
    }

    /// <summary>
    /// 重心計算タスク
    /// </summary>
    public class IAGravityTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IAGravityTaskConfig;

            var result = Action(GetImage(config.SrcImgKey), config.IsBinary);
            taskResult.Objects.Add(@"X", result.X);
            taskResult.Objects.Add(@"Y", result.Y);
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="srcImg"></param>
        /// <param name="isBinary"></param>
        /// <returns></returns>
        public static Dr.PointF Action(IplImage srcImg, bool isBinary = false)
        {
            return CalcGravity(srcImg, isBinary);
        }

        /// <summary>
        /// With isBinary set, OpenCV counts every nonzero pixel as 1 instead of by its value. The
        /// fallback tests the resulting point, not m00, so a true centroid at the origin also gets
        /// the bounding-rectangle center.
        /// </summary>
        internal static Dr.PointF CalcGravity(CvArr arr, bool isBinary = false)
        {
            CvMoments moments;
            Cv.Moments(arr, out moments, isBinary);
            var pt = CalcGravity(moments);
            if (pt.X.Nearly0() && pt.Y.Nearly0())       //画像が黒画像の場合は領域の中心をX,Yに代入する
            {
                pt = arr.BoundingRect().Center().ToPointF();
            }
            return pt;
        }

        /// <summary>
        /// The centroid is (m10/m00, m01/m00). A binary image with only pixels (2,3) and (4,5) set
        /// has m00=2, m10=6 and m01=8, which gives (3,4). When m00 is near zero, both coordinates
        /// stay 0.
        /// </summary>
        private static Dr.PointF CalcGravity(CvMoments moments)
        {
            var m00 = Cv.GetSpatialMoment(moments, 0, 0);
            var m10 = Cv.GetSpatialMoment(moments, 1, 0);
            var m01 = Cv.GetSpatialMoment(moments, 0, 1);

            float px = 0;
            float py = 0;
            if (DoubleMixIn.Nearly0(m00).Not())
            {
                px = (float)(m10 / m00);
                py = (float)(m01 / m00);
            }

            return new Dr.PointF(px, py);
        }
    }
}
