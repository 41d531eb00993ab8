/*
 * Combines two images pixel by pixel with one selectable arithmetic, bitwise, min/max or average
 * operation. The config persists the two image keys, the operation and a parallel count to INI,
 * and reports the producer tasks of both keys as dependencies. At run time the task hands both
 * images to IAParallelTask.Action, whose callback applies the static Action, and stores the result
 * under the empty key.
 */
using System.ComponentModel;
using OpenCvSharp;
using Ralvero.Common.UI;
using Ralvero.Common.Data;
using System.Collections.Generic;
using System;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// 二項演算タスクの設定
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IABinaryOperationTaskConfig : IATaskConfigBase
    {
        /// <summary>
        /// 入力画像キー
        /// </summary>
        public string SrcImg1Key { get; set; }

        /// <summary>
        /// 入力画像キー
        /// </summary>
        public string SrcImg2Key { get; set; }

        /// <summary>
        /// 演算方法
        /// </summary>
        public BinaryOperationType Type { get; set; }

        /// <summary>
        /// 並列画像数
        /// </summary>
        public int ParallelCount { get; set; }

        /// <summary>
        /// Fails if the base settings fail to read. Missing keys fall back to empty image keys, the
        /// Add operation and a parallel count of 1.
        /// </summary>
        protected override bool ReadInner(IniBase ini)
        {
            if (base.ReadInner(ini).Not())
            {
                return false;
            }

            this.SrcImg1Key = ini.GetValue(@"SrcImg1Key", "");
            this.SrcImg2Key = ini.GetValue(@"SrcImg2Key", "");
            this.Type = ini.GetValue(@"Type", BinaryOperationType.Add);
            this.ParallelCount = ini.GetValue(@"ParallelCount", 1);

            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not())
            {
                return false;
            }

            ini.SetValue(@"SrcImg1Key", this.SrcImg1Key);
            ini.SetValue(@"SrcImg2Key", this.SrcImg2Key);
            ini.SetValue(@"Type", this.Type);
            ini.SetValue(@"ParallelCount", this.ParallelCount);

            return true;
        }

        public override void Validate()
        {
        }

        public override IATaskBase CreateTask()
        {
            return new IABinaryOperationTask();
        }

        /// <summary>
        /// Task dependencies are the base ones plus the tasks that produce both input images,
        /// derived from the keys by IAResult.KeyToTaskKeys.
        /// </summary>
        public override List<string> UsedTaskKeys { get { var key = base.UsedTaskKeys; key.AddRange(this.UsedImageTaskKeys); return key; } }

        public override List<string> UsedImageTaskKeys { get { var key = base.UsedImageTaskKeys; key.AddRange(IAResult.KeyToTaskKeys(SrcImg1Key)); key.AddRange(IAResult.KeyToTaskKeys(SrcImg2Key)); return key; } }

        /// <summary>
        /// The display name is resource string 1 of the IABinaryOperationTask section.
        /// </summary>
        [Browsable(false)]
        public override string Name { get { return ResStr(1); } }

        private static string ResStr(int no)
        {
            return Program.ResStr.Get("IABinaryOperationTask", no);
        }
        public override IATaskCategory Category { get { return IATaskCategory.ImageCalc; } }

    }

    /// <summary>
    /// 二項演算タスク
    /// </summary>
    public class IABinaryOperationTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IABinaryOperationTaskConfig;

            var srcImg1 = GetImage(config.SrcImg1Key);
            var srcImg2 = GetImage(config.SrcImg2Key);

            // The callback reads subImgs[0] as the first input and subImgs[1] as the second,
            // matching the order of the list built here.
            var dstImg = IAParallelTask.Action(List.New(new IplImage[] { srcImg1, srcImg2 }), config.ParallelCount,
                subImgs => { return Action(subImgs[0], subImgs[1], config.Type); });

            taskResult.Images.Add("", dstImg);
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="srcImg1"></param>
        /// <param name="srcImg2"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IplImage Action(IplImage srcImg1, IplImage srcImg2, BinaryOperationType type)
        {
            // The output takes the size, depth and channel count of the first image, and the
            // OpenCV operations below need the second image to match. For 8-bit images Add and Sub
            // saturate, so 200+100 gives 255 and 50-100 gives 0.
            var dstImage = Cv.CreateImage(srcImg1.Size, srcImg1.Depth, srcImg1.ElemChannels);

            switch (type)
            {
                case BinaryOperationType.Add:
                    srcImg1.Add(srcImg2, dstImage);
                    break;
                case BinaryOperationType.Sub:
                    srcImg1.Sub(srcImg2, dstImage);
                    break;
                case BinaryOperationType.Mul:
                    srcImg1.Mul(srcImg2, dstImage);
                    break;
                case BinaryOperationType.Div:
                    srcImg1.Div(srcImg2, dstImage);
                    break;
                case BinaryOperationType.AbsDiff:
                    srcImg1.AbsDiff(srcImg2, dstImage);
                    break;
                case BinaryOperationType.And:
                    srcImg1.And(srcImg2, dstImage);
                    break;
                case BinaryOperationType.Or:
                    srcImg1.Or(srcImg2, dstImage);
                    break;
                case BinaryOperationType.Xor:
                    srcImg1.Xor(srcImg2, dstImage);
                    break;
                case BinaryOperationType.Max:
                    srcImg1.Max(srcImg2, dstImage);
                    break;
                case BinaryOperationType.Min:
                    srcImg1.Min(srcImg2, dstImage);
                    break;
                // Avg is a 0.5/0.5 weighted sum with no offset, so pixels 100 and 200 give 150.
                case BinaryOperationType.Avg:
                    srcImg1.AddWeighted(0.5, srcImg2, 0.5, 0, dstImage);
                    break;
            }

            // An operation type not handled above returns the new image with nothing computed into
            // it.
            return dstImage;
        }
    }
}
