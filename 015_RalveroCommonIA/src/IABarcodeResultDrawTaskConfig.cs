/*
 * Holds the settings for drawing barcode results onto an image. These cover the source image and
 * result keys, color, line width, text size and offset, text background fill, and an inflate
 * amount. IniFlow persists the values, Validate clamps Inflate, and the key lists report which
 * earlier task results the drawing depends on.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Ralvero.Common.Data;
using ZXing;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// バーコード結果描画タスク設定
    /// </summary>
    [TypeConverter(typeof(UI.CommentPropertyConverter))]
    public class IABarcodeResultDrawTaskConfig : IATaskConfigBase
    {
        /// <summary>
        /// 対象画像タスクキー
        /// </summary>
        public string SrcImgKey { get; set; }

        /// <summary>
        /// バーコード結果タスクキー
        /// </summary>
        public string ResultKey { get; set; }
        
        /// <summary>
        /// 色
        /// </summary>
        public IAColorTag Color { get; set; }

        /// <summary>
        /// 線の太さ
        /// </summary>
        public int LineWidth { get; set; }

        /// <summary>
        /// 文字サイズ
        /// </summary>
        public IADoubleTag TextSize { get; set; }
        
        /// <summary>
        /// 文字オフセットX
        /// </summary>
        public IAIntTag OffsetX { get; set; }
        
        /// <summary>
        /// 文字オフセットY
        /// </summary>
        public IAIntTag OffsetY { get; set; }

        /// <summary>
        /// テキスト背景を塗りつぶし
        /// </summary>
        public bool TextBackgroundFill { get; set; }
        
        /// <summary>
        /// 膨張
        /// </summary>
        public int Inflate { get; set; }

        /// <summary>
        /// Defaults are red lines two pixels wide, text size 1 with no offset, no background fill
        /// and no inflate. A new flow is built for each read or write.
        /// </summary>
        private IniFlow<IABarcodeResultDrawTaskConfig> CreateFlow()
        {
            var flow = new IniFlow<IABarcodeResultDrawTaskConfig>(this);
            flow.Add(x => x.SrcImgKey, "");
            flow.Add(x => x.ResultKey, "");
            flow.Add(x => x.Color, new IAColorTag(System.Drawing.Color.Red));
            flow.Add(x => x.LineWidth, 2);
            flow.Add(x => x.TextSize, new IADoubleTag(1));
            flow.Add(x => x.OffsetX, new IAIntTag(0));
            flow.Add(x => x.OffsetY, new IAIntTag(0));
            flow.Add(x => x.TextBackgroundFill, false);
            flow.Add(x => x.Inflate, 0);
            return flow;
        }
        
        protected override bool ReadInner(IniBase ini) => base.ReadInner(ini) && CreateFlow().Read(ini);

        /// <summary>
        /// A failed base write stops before this class's fields are written.
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all) => base.WriteInner(ini, all) && CreateFlow().Write(ini, all);

        public override void Validate()
        {
            // A negative inflate such as -3 is reset to 0, and no other field is checked here.
            if (Inflate < 0)
                Inflate = 0;
        }

        public override IATaskBase CreateTask() => new IABarcodeResultDrawTask();

        /// <summary>
        /// The image key and the result key are always included. Each tag adds its task keys only
        /// when its Key is non-empty, so a tag holding a plain value adds no dependency.
        /// </summary>
        public override List<string> UsedTaskKeys =>
            base.UsedTaskKeys
                .Doing(x => x.AddRange(UsedImageTaskKeys))
                .Doing(x => x.AddRange(IAResult.KeyToTaskKeys(ResultKey)))
                .VIf(Color.Key.Any(), x => x.AddRange(Color.TaskKeys))
                .VIf(TextSize.Key.Any(), x => x.AddRange(TextSize.TaskKeys))
                .VIf(OffsetX.Key.Any(), x => x.AddRange(OffsetX.TaskKeys))
                .VIf(OffsetY.Key.Any(), x => x.AddRange(OffsetY.TaskKeys));

        /// <summary>
        /// Only the source image key counts as an image dependency, and the barcode result key does
        /// not.
        /// </summary>
        public override List<string> UsedImageTaskKeys =>
            base.UsedImageTaskKeys
                .Doing(x => x.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)));

        [Browsable(false)]
        public override string Name => "バーコード結果描画";

        public override IATaskCategory Category => 
            IATaskCategory.ImageDraw;
    }
}
