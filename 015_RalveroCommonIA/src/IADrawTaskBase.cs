/*
 * Provides a base for tasks that draw on an input image. The config persists the source image key
 * and a flag for converting grayscale to color, and reports the source's producer tasks as
 * dependencies. The sealed ActionInner fetches the image, optionally converts it, and passes it to
 * the three-argument ActionInner that derived tasks implement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// 画像描画タスクの設定(抽象クラス)
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public abstract class IADrawTaskConfigBase : IATaskConfigBase
    {
        /// <summary>
        /// 入力画像キー
        /// </summary>
        public string SrcImgKey { get; set; }

        /// <summary>
        /// 濃淡画像をカラー画像に変換する
        /// </summary>
        public bool GrayToColor { get; set; }

        protected override bool ReadInner(IniBase ini)
        {
            if (base.ReadInner(ini).Not())
            {
                return false;
            }

            this.SrcImgKey = ini.GetValue(@"SrcImgKey", "");
            this.GrayToColor = ini.GetValue(@"GrayToColor", false);

            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not())
            {
                return false;
            }

            ini.SetValue(@"SrcImgKey", this.SrcImgKey);
            ini.SetValue(@"GrayToColor", this.GrayToColor);

            return true;
        }

        public override List<string> UsedImageTaskKeys
        {
            get { var key = base.UsedImageTaskKeys; key.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)); return key; }
        }
    }

    /// <summary>
    /// 画像描画タスク(抽象クラス)
    /// </summary>
    public abstract class IADrawTaskBase : IATaskBase
    {
        /// <summary>
        /// Derived tasks receive the image already converted when GrayToColor applies, and it may
        /// be null if the key yields no image.
        /// </summary>
        protected abstract void ActionInner(IADrawTaskConfigBase configBase, IATaskResult taskResult, IplImage srcImg);

        protected sealed override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            Skin.Dispose(dis =>
            {
                var config = configBase as IADrawTaskConfigBase;

                var image = GetImage(config.SrcImgKey);
                // Only a non-null single-channel image is converted, to three channels with
                // GrayToBgr; color images pass through as fetched. The converted copy is handed to
                // dis.Add, the collector that Skin.Dispose supplies.
                if (config.GrayToColor && image != null && image.NChannels == 1)
                {
                    image = dis.Add(IAConvertColorTask.Action(image, 3, ColorConversion.GrayToBgr));
                }

                ActionInner(config, taskResult, image);
            });
        }
    }
}
