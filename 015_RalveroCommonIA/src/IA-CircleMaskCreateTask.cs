/*
 * Builds a single-channel 8-bit disc or ring mask by putting together a small nested task sequence
 * at run time. The steps are a blank filled image, an optional white filled outer circle, an
 * optional black filled inner circle, and an optional inversion. The config only stores and
 * persists the tag values and lists their task keys. The task resolves the values, connects each
 * step's output key to the next step's input, checks and runs the sequence, copies out the last
 * image and passes on the keys of any steps that failed. The nested results are disposed whether
 * or not an exception occurs.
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
	/// 円マスク作成タスククラスの設定
	/// </summary>
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class IACircleMaskCreateTaskConfig : IATaskConfigBase
	{
		/// <summary>画像幅[pixel]</summary>
		public IAIntTag Width { get; set; }
		/// <summary>画像高さ[pixel]</summary>
		public IAIntTag Height { get; set; }
		/// <summary>中心X[pixel]</summary>
		public IAIntTag X { get; set; }
		/// <summary>中心Y[pixel]</summary>
		public IAIntTag Y { get; set; }
		/// <summary>内半径[pixel]</summary>
		public IAIntTag InnerRadius { get; set; }
		/// <summary>外半径[pixel]</summary>
		public IAIntTag OuterRadius { get; set; }
		/// <summary>反転</summary>
		public bool Invert { get; set; }

		protected override bool ReadInner(IniBase ini)
		{
			if (base.ReadInner(ini).Not())
			{
				return false;
			}

			Width = ini.GetValue<IAIntTag>("Width", new IAIntTag(640));
			Height = ini.GetValue<IAIntTag>("Height", new IAIntTag(480));
			X = ini.GetValue<IAIntTag>("X", new IAIntTag(0));
			Y = ini.GetValue<IAIntTag>("Y", new IAIntTag(0));
			// A radius of -1 means no circle. With both radii at -1 the whole mask is white, and
			// it is black if Invert is set.
			InnerRadius = ini.GetValue<IAIntTag>("InnerRadius", new IAIntTag(-1));
			OuterRadius = ini.GetValue<IAIntTag>("OuterRadius", new IAIntTag(-1));
			Invert = ini.GetValue<bool>("Invert", false);

			return true;
		}

		protected override bool WriteInner(IniBase ini, bool all)
		{
			if (base.WriteInner(ini, all).Not())
			{
				return false;
			}

			ini.SetValue<IAIntTag>("Width", Width);
			ini.SetValue<IAIntTag>("Height", Height);
			ini.SetValue<IAIntTag>("X", X);
			ini.SetValue<IAIntTag>("Y", Y);
			ini.SetValue<IAIntTag>("InnerRadius", InnerRadius);
			ini.SetValue<IAIntTag>("OuterRadius", OuterRadius);
			ini.SetValue<bool>("Invert", Invert);

			return true;
		}

		public override void Validate()
		{
		}

		public override IATaskBase CreateTask()
		{
			return new IACircleMaskCreateTask();
		}

		public override List<string> UsedTaskKeys
		{
			get
			{
				var list = base.UsedTaskKeys;
				if (Width.Key.Any()) { list.AddRange(Width.TaskKeys); }
				if (Height.Key.Any()) { list.AddRange(Height.TaskKeys); }
				if (X.Key.Any()) { list.AddRange(X.TaskKeys); }
				if (Y.Key.Any()) { list.AddRange(Y.TaskKeys); }
				if (InnerRadius.Key.Any()) { list.AddRange(InnerRadius.TaskKeys); }
				if (OuterRadius.Key.Any()) { list.AddRange(OuterRadius.TaskKeys); }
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
			return Program.ResStr.Get(typeof(IACircleMaskCreateTask).Name, no);
		}

		public override IATaskCategory Category
		{
			get { return IATaskCategory.ImageCreate; }
		}

	}



	/// <summary>
	/// 円マスクを作成する
	/// </summary>
	public class IACircleMaskCreateTask : IATaskBase
	{
		protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
		{
			IACircleMaskCreateTaskConfig cfg = configBase as IACircleMaskCreateTaskConfig;
			var seq = new IASeq();
			try
			{
				var width = GetObject(cfg.Width);
				var height = GetObject(cfg.Height);

				var cntX = GetObject(cfg.X);
				var cntY = GetObject(cfg.Y);
				var iRad = GetObject(cfg.InnerRadius);
				var oRad = GetObject(cfg.OuterRadius);

				//纏め画像
				IACreateTaskConfig srcMaskCfg = new IACreateTaskConfig();
				srcMaskCfg.Key = "Create";
				srcMaskCfg.Width = width;
				srcMaskCfg.Height = height;
				srcMaskCfg.Depth = BitDepth.U8;
				srcMaskCfg.ChCount = 1;
				// The background is black only when the outer radius is 0 or more. Radius 0
				// therefore gives an all-black mask, because no circle is drawn below 1. A
				// negative outer radius with an inner radius gives a white image with a black
				// hole.
				srcMaskCfg.Color = (oRad >= 0) ? System.Drawing.Color.Black : System.Drawing.Color.White;

				seq.Config.Tasks.Add(srcMaskCfg);

				// srcImgKey always names the newest step, so each optional step reads the previous
				// output, and the final key names the image to return.
				var srcImgKey = srcMaskCfg.Key;
				if (oRad >= 1)
				{
					var outerCircleCfg = new IACircleDrawTaskConfig();
					outerCircleCfg.Key = "OuterCircle";
					outerCircleCfg.SrcImgKey = srcImgKey;
					outerCircleCfg.X = cntX;
					outerCircleCfg.Y = cntY;
					outerCircleCfg.Radius = oRad;
					outerCircleCfg.Color = System.Drawing.Color.White;
					// A negative width fills the circle, so the whole disc turns white rather than
					// only its outline.
					outerCircleCfg.LineWidth = -1;

					seq.Config.Tasks.Add(outerCircleCfg);

					srcImgKey = outerCircleCfg.Key;
				}

				// The inner disc is painted black over the outer one. With outer radius 100 and
				// inner radius 40 at the same centre, only pixels about 40 to 100 from the centre
				// stay white.
				if (iRad >= 1)
				{
					var innerCircleCfg = new IACircleDrawTaskConfig();
					innerCircleCfg.Key = "InnerCircle";
					innerCircleCfg.SrcImgKey = srcImgKey;
					innerCircleCfg.X = cntX;
					innerCircleCfg.Y = cntY;
					innerCircleCfg.Radius = iRad;
					innerCircleCfg.Color = System.Drawing.Color.Black;
					innerCircleCfg.LineWidth = -1;
					seq.Config.Tasks.Add(innerCircleCfg);

					srcImgKey = innerCircleCfg.Key;
				}

				if (cfg.Invert)
				{
					var notCfg = new IANotTaskConfig();
					notCfg.Key = "Not";
					notCfg.SrcImgKey = srcImgKey;

					seq.Config.Tasks.Add(notCfg);

					srcImgKey = notCfg.Key;
				}

				string msg;
				// The sequence is checked before it runs, and its message becomes the exception
				// text.
				if (seq.Config.Check(out msg, seq.Result).Not())
				{
					throw new Exception(msg);
				}

				seq.Action();

				// The image is cloned because seq.Result is disposed in the finally block below.
				taskResult.Images.Add("", seq.Result.GetImage(srcImgKey).Clone());

				// Keys of failed nested steps are passed on so the failures show outside this
				// task.
				IAResult.FailedKeys.AddRange(seq.Result.FailedKeys);

			}
			finally
			{
				// Runs even when the check or the run throws, so the nested images are always
				// released.
				seq.Result.Dispose();
			}
		}


	}
}
