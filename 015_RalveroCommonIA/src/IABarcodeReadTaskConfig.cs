/*
 * Holds the barcode-reading settings: the source image key, the accepted formats and a nested
 * adaptive binarization block. IniFlow persists them, with the nested block stored as its own
 * section. The nested block also derives the list of odd window sizes that the reading task loops
 * over.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralvero.Common.Data;
using ZXing;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// バーコード読み込み
    /// </summary>
    [TypeConverter(typeof(UI.CommentPropertyConverter))]
    public class IABarcodeReadTaskConfig : IATaskConfigBase
    {
        /// <summary>
        /// 対象画像タスクキー
        /// </summary>
        public string SrcImgKey { get; set; }
        
        /// <summary>
        /// 読み込むバーコードの種類
        /// </summary>
        public BarcodeFormat Format { get; set; } = BarcodeFormat.All_1D;
        
        /// <summary>
        /// 適応的二値化設定
        /// </summary>
        /// <remarks>
        /// 適応的二値化を複数回行って読み込みを行います。
        /// </remarks>
        public IABarcodeReadAdaptiveBinaryConfig AdaptiveBinary { get; } = new();
        
        /// <summary>
        /// Defaults are an empty image key and all 1D formats. A new flow is built on every read or
        /// write, so it always binds the current instance.
        /// </summary>
        private IniFlow<IABarcodeReadTaskConfig> CreateFlow()
        {
            var flow = new IniFlow<IABarcodeReadTaskConfig>(this);
            flow.Add(x => x.SrcImgKey, "");
            flow.Add(x => x.Format, BarcodeFormat.All_1D);
            // The nested settings are saved under the name AdaptiveBinary through the nested
            // object's own read and write methods.
            flow.AddConfig(AdaptiveBinary, nameof(AdaptiveBinary));
            return flow;
        }

        /// <summary>
        /// A failed base read stops before this class's fields are read.
        /// </summary>
        protected override bool ReadInner(IniBase ini) => base.ReadInner(ini) && CreateFlow().Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => base.WriteInner(ini, all) && CreateFlow().Write(ini, all);

        public override void Validate()
        {
        }

        public override IATaskBase CreateTask() => new IABarcodeReadTask();

        /// <summary>
        /// The only keys this task depends on are those derived from the source image key.
        /// </summary>
        public override List<string> UsedTaskKeys =>
            base.UsedTaskKeys
                .Doing(x => x.AddRange(UsedImageTaskKeys));

        public override List<string> UsedImageTaskKeys =>
            base.UsedImageTaskKeys
                .Doing(x => x.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)));

        [Browsable(false)]
        public override string Name => "バーコード読み込み";

        public override IATaskCategory Category => 
            IATaskCategory.ImageCalc;
    }

    /// <summary>
    /// 適応的二値化設定
    /// </summary>
    [TypeConverter(typeof(UI.CommentPropertyConverter))]
    public class IABarcodeReadAdaptiveBinaryConfig : ConfigBase
    {
        /// <summary>
        /// アダプタティブ二値化を使用
        /// </summary>
        public bool Use { get; set; }
        
        /// <summary>
        /// 閾値を決める範囲の最小サイズ
        /// </summary>
        public int SizeMin { get; set; }

        /// <summary>
        /// 閾値を決める範囲の最大サイズ
        /// </summary>
        public int SizeMax { get; set; }

        /// <summary>
        /// 閾値を決める範囲のサイズの個数
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 並列処理の数
        /// </summary>
        public int ParallelCount { get; set; }
        
        /// <summary>
        /// Defaults are off, window sizes from 21 to 201, ten sizes and eight parallel decodes.
        /// GetSizes spaces Count values between SizeMin and SizeMax with GetLogValues and raises
        /// each even value by one, so 22 becomes 23 while 21 stays 21. It then drops duplicates, so
        /// two values that map to the same odd size leave fewer than Count sizes.
        /// </summary>
        private IniFlow<IABarcodeReadAdaptiveBinaryConfig> CreateFlow()
        {
            var flow = new IniFlow<IABarcodeReadAdaptiveBinaryConfig>(this);
            flow.Add(x => x.Use, false);
            flow.Add(x => x.SizeMin, 21);
            flow.Add(x => x.SizeMax, 201);
            flow.Add(x => x.Count, 10);
            flow.Add(x => x.ParallelCount, 8);
            return flow;
        }

        /// <summary>
        /// Unlike the task configs, this nested block calls no base read or write, so only these
        /// five fields are stored.
        /// </summary>
        protected override bool ReadInner(IniBase ini) => CreateFlow().Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => CreateFlow().Write(ini, all);

        /// <summary>
        /// 閾値を決める範囲のサイズリストを取得
        /// </summary>
        /// <returns>閾値を決める範囲のサイズリスト</returns>
        public List<int> GetSizes() =>
            Range.New(SizeMin, SizeMax).GetLogValues(Count)
                .ToList(x => x.IsOdd() ? x : x + 1)
                .Distinct().ToList();
    }
}
