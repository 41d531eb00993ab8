/*
 * Scales the three colour channels of an image by separate factors. The config stores the source
 * image key and the three factors as tags, persists them, and lists both the image key and any tag
 * keys as dependencies. The task splits the source into single-channel planes, multiplies each
 * plane by its factor and merges them into a new image, which becomes the result. The temporary
 * planes are registered with the DisposableManager, but the merged result is not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Ralvero.Common.Data;
using Ralvero.Common.UI;

using OpenCvSharp;


namespace Ralvero.Common.IA
{
	/// <summary>
	/// RGB値ホワイトバランス調整タスククラスの設定
	/// </summary>
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class IAColorBalanceTaskConfig : IATaskConfigBase
	{

		/// <summary>画像キー</summary>
		public string SrcImgKey { get; set; }

		/// <summary>Gを基準としたときの、Rの比率</summary>
		public IADoubleTag KR { get; set; }
		/// <summary>Gの比率</summary>
		public IADoubleTag KG { get; set; }
		/// <summary>Gを基準としたときの、Bの比率</summary>
		public IADoubleTag KB { get; set; }

		protected override bool ReadInner(IniBase ini)
		{
			if (base.ReadInner(ini).Not())
			{
				return false;
			}

			SrcImgKey = ini.GetValue<string>("SrcImgKey", "");

			// A factor of 1.0 leaves its channel unchanged, so the defaults pass the image
			// through.
			KR = ini.GetValue<IADoubleTag>("KR", new IADoubleTag(1.0d));
			KG = ini.GetValue<IADoubleTag>("KG", new IADoubleTag(1.0d));
			KB = ini.GetValue<IADoubleTag>("KB", new IADoubleTag(1.0d));

			return true;
		}

		protected override bool WriteInner(IniBase ini, bool all)
		{
			if (base.WriteInner(ini, all).Not())
			{
				return false;
			}

			ini.SetValue<string>("SrcImgKey", SrcImgKey);

			ini.SetValue<IADoubleTag>("KR", KR);
			ini.SetValue<IADoubleTag>("KG", KG);
			ini.SetValue<IADoubleTag>("KB", KB);

			return true;
		}

		public override void Validate()
		{
		}

		public override IATaskBase CreateTask()
		{
			return new IAColorBalanceTask();
		}

		public override List<string> UsedTaskKeys
		{
			get
			{
				var list = base.UsedTaskKeys;
				list.AddRange(UsedImageTaskKeys);
				if (KR.Key.Any()) { list.AddRange(KR.TaskKeys); }
				if (KG.Key.Any()) { list.AddRange(KG.TaskKeys); }
				if (KB.Key.Any()) { list.AddRange(KB.TaskKeys); }
				return list;
			}
		}

		public override List<string> UsedImageTaskKeys
		{
			get
			{
				var list = base.UsedImageTaskKeys;
				// The source key is listed as an image dependency, and UsedTaskKeys includes it
				// through UsedImageTaskKeys.
				list.AddRange(IAResult.KeyToTaskKeys(SrcImgKey));
				return list;
			}
		}

		[Browsable(false)]
		public override string Name
		{
			get { return ResStr(1); }
		}

		private static string ResStr(int no)
		{
			return Program.ResStr.Get(typeof(IAColorBalanceTask).Name, no);
		}

		public override IATaskCategory Category
		{
			get { return IATaskCategory.ImageProcess; }
		}
	}




	/// <summary>
	/// 画像をRGB値ホワイトバランス調整します。
	/// </summary>
	/// <remarks>
	/// RGB、３チャンネルの画像で、画像内のRGBの違いを調整します。
	/// 
	/// 画像中RGBの比率が[0.8, 1.0, 1.5]の画像について、RGBの差を緩和したい場合は
	/// [0.8 == 0.8, 1.0 == 1.0, 1.0] ＝＞ [R,G,B],[0.8/1.5, 1.0/1.0, 1.5/1.5] ＝＞ [0.53, 1.0, 1.0] 
	/// とし、[R,G,B]ごとに画素値を調整すればよい。
	/// ひとまずはL(明るさ)は考えないこととします。
	/// 
	/// 画像上は比較的うすい赤い状態になると思われます。黄色よりのオレンジ色をしているものがある場合はこれで補正してください。
	/// 
	/// 入力信号が劣化するだけで良い結果が得られるわけではないです。そのことには注意してください。
	/// </remarks>
	public class IAColorBalanceTask : IATaskBase
	{
		protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
		{
			Skin.Dispose((DisposableManager dis) =>
			{
				var cfg = configBase as IAColorBalanceTaskConfig;

				var src = this.GetImage(cfg.SrcImgKey);

				double kr = GetObject(cfg.KR);
				double kg = GetObject(cfg.KG);
				double kb = GetObject(cfg.KB);

				// The zeroed plane serves as the addend, so each MulAddS computes plane × factor +
				// 0 in place, which is pure scaling.
				var zeroImg = dis.Add(Cv.CreateImage(src.Size, src.Depth, 1));
				zeroImg.Zero();
				var srcR = dis.Add(Cv.CreateImage(src.Size, src.Depth, 1));
				var srcG = dis.Add(Cv.CreateImage(src.Size, src.Depth, 1));
				var srcB = dis.Add(Cv.CreateImage(src.Size, src.Depth, 1));

				// The source must have three channels. The planes come out in OpenCV's stored
				// order B, G, R, so kr is applied to the third plane. For example, a pixel with
				// B=200, G=100, R=80 and kr=0.5 keeps B and G and gets R=40.
				Cv.Split(src, srcB, srcG, srcR, null);

				// The planes keep the source depth, so on 8-bit images the results saturate. For
				// example, 200 × 1.5 = 300 is stored as 255.
				srcR.MulAddS(new CvScalar(kr), zeroImg, srcR);
				srcG.MulAddS(new CvScalar(kg), zeroImg, srcG);
				srcB.MulAddS(new CvScalar(kb), zeroImg, srcB);

				// The result is created outside the manager so it outlives the block, and the
				// planes are merged back in B, G, R order.
				var dstImg = Cv.CreateImage(src.Size, src.Depth, src.ElemChannels);
				dstImg.Merge(srcB, srcG, srcR, null);

				taskResult.Images.Add("", dstImg);
			});
		}
	}
}
