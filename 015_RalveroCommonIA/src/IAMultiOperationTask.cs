/*
 * Folds any number of images into one by applying a binary operation left to right. The config
 * persists the source key, the operation and a parallel count to INI. The task gathers all images
 * under the key, hands them to IAParallelTask.Action, and stores the result under the empty key.
 * Each step reuses IABinaryOperationTask.Action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using OpenCvSharp;
using Ralvero.Common.UI;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// 複数項演算タスクの設定
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IAMultiOperationTaskConfig : IATaskConfigBase
    {
        /// <summary>
        /// 入力画像キー
        /// </summary>
        public string SrcImgKey { get; set; }

        /// <summary>
        /// 演算方法
        /// </summary>
        public BinaryOperationType Type { get; set; }

        /// <summary>
        /// 並列画像数
        /// </summary>
        public int ParallelCount { get; set; }

        protected override bool ReadInner(IniBase ini)
        {
            if (base.ReadInner(ini).Not())
            {
                return false;
            }

            // Missing keys fall back to an empty key, the Add operation and a parallel count of 1.
            this.SrcImgKey = ini.GetValue(@"SrcImgKey", "");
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

            ini.SetValue(@"SrcImgKey", this.SrcImgKey);
            ini.SetValue(@"Type", this.Type);
            ini.SetValue(@"ParallelCount", this.ParallelCount);

            return true;
        }

        public override void Validate()
        {
        }

        public override IATaskBase CreateTask()
        {
            return new IAMultiOperationTask();
        }

        public override List<string> UsedTaskKeys { get { var key = base.UsedTaskKeys; key.AddRange(this.UsedImageTaskKeys); return key; } }

        public override List<string> UsedImageTaskKeys { get { var key = base.UsedImageTaskKeys; key.AddRange(IAResult.KeyToTaskKeys(this.SrcImgKey)); return key; } }

        [Browsable(false)]
        public override string Name { get { return @"複数項演算(画像)"; } }

        public override IATaskCategory Category { get { return IATaskCategory.ImageCalc; } }


    }

    /// <summary>
    /// 複数項演算タスク
    /// </summary>
    public class IAMultiOperationTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IAMultiOperationTaskConfig;

            // Images are combined in the order GetImages yields them, which matters for Sub and
            // Div.
            var dstImg = IAParallelTask.Action(GetImages(config.SrcImgKey).Values.ToList(), config.ParallelCount,
                subImgs => { return Action(subImgs, config.Type); });

            taskResult.Images.Add("", dstImg);
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="srcImgs"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IplImage Action(List<IplImage> srcImgs, BinaryOperationType type)
        {
            // Null or empty input returns null rather than an image.
            if (srcImgs.IsNullOrEmpty())
            {
                return null;
            }
            if (type == BinaryOperationType.Avg) // 要素数分の数が判明しない限りAverageは実装不可
            {
                return null;
            }

            // The first image is cloned so that disposing the running result never touches an
            // input. Each step disposes the previous intermediate and keeps the new one. For Sub
            // over images A, B and C the result is (A - B) - C, and a single image returns its
            // clone.
            IplImage retImage = srcImgs.First().Clone();
            foreach (var srcImg in srcImgs.Skip(1))
            {
                var dstImg = IABinaryOperationTask.Action(retImage, srcImg, type);
                retImage.Dispose();
                retImage = dstImg;
            }

            return retImage;
        }
    }
}
