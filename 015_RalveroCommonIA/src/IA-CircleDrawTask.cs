/*
 * Draws one or more circles onto a copy of a source image. The config reads and writes centre,
 * radius, colour and line width through an ini file, lists the task keys its tag values depend on,
 * and creates the task. The task resolves each tag to a keyed set of values, draws one circle per
 * key, and adds the copy as its result image. The source image itself is not changed.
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
	/// 円描画タスククラスの設定
	/// </summary>
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class IACircleDrawTaskConfig : IADrawTaskConfigBase
	{
		/// <summary>中心点X</summary>
		public IAIntTag X { get; set; }
		/// <summary>中心点Y</summary>
		public IAIntTag Y { get; set; }
		/// <summary>半径</summary>
		public IAIntTag Radius { get; set; }
		/// <summary>描画色</summary>
		public IAColorTag Color { get; set; }
		/// <summary>線の幅[pixel]</summary>
		public int LineWidth { get; set; }

		protected override bool ReadInner(IniBase ini)
		{
			if (base.ReadInner(ini).Not())
			{
				return false;
			}

			X = ini.GetValue<IAIntTag>("X", new IAIntTag(100));
			Y = ini.GetValue<IAIntTag>("Y", new IAIntTag(100));
			Radius = ini.GetValue<IAIntTag>("Radius", new IAIntTag(50));
			Color = ini.GetValue<IAColorTag>("Color", new IAColorTag(IAColorEnum.Black));
			// The default of -1 is a negative thickness, which OpenCV treats as a filled circle;
			// the mask task depends on this.
			LineWidth = ini.GetValue<int>("LineWidth", -1);

			return true;
		}

		protected override bool WriteInner(IniBase ini, bool all)
		{
			if (base.WriteInner(ini, all).Not())
			{
				return false;
			}

			ini.SetValue<IAIntTag>("X", X);
			ini.SetValue<IAIntTag>("Y", Y);
			ini.SetValue<IAIntTag>("Radius", Radius);
			ini.SetValue<IAColorTag>("Color", Color);
			ini.SetValue<int>("LineWidth", LineWidth);

			return true;
		}

		public override void Validate()
		{
		}

		public override IATaskBase CreateTask()
		{
			return new IACircleDrawTask();
		}

		public override List<string> UsedTaskKeys
		{
			get
			{
				// A tag adds its task keys only when it refers to a key; a literal value adds
				// none.
				var list = base.UsedTaskKeys;
				list.AddRange(UsedImageTaskKeys);
				if (X.Key.Any()) { list.AddRange(X.TaskKeys); }
				if (Y.Key.Any()) { list.AddRange(Y.TaskKeys); }
				if (Radius.Key.Any()) { list.AddRange(Radius.TaskKeys); }
				if (Color.Key.Any()) { list.AddRange(Color.TaskKeys); }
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
			return Program.ResStr.Get(typeof(IACircleDrawTask).Name, no);
		}

		public override IATaskCategory Category
		{
			get { return IATaskCategory.ImageDraw; }
		}
	}

	/// <summary>
	/// 円を画像上に描画します
	/// </summary>
	public class IACircleDrawTask : IADrawTaskBase
	{
		protected override void ActionInner(IADrawTaskConfigBase configBase, IATaskResult taskResult, IplImage srcImg)
		{
			var cfg = configBase as IACircleDrawTaskConfig;

			var xs = GetObjects(cfg.X);
			var ys = GetObjects(cfg.Y);
			var rs = GetObjects(cfg.Radius);
			var col = GetObject(cfg.Color).ToCvColor();

			#region 検査

			// These checks run before the null-image return, so mismatched tags fail even when
			// there is no image.
			if (xs.Count != ys.Count) { throw new Exception("Y Count error"); }
			if (xs.Count != rs.Count) { throw new Exception("Radius Count error"); }

			#endregion

			if (srcImg == null) { return; }

			//編集用画像
			var dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
			// Drawing on a copy leaves the source image, which other tasks may read, untouched.
			srcImg.Copy(dstImg);

			// The keys of X drive the loop, and Y and Radius must hold the same keys. For example,
			// X with keys {0,1} and Y with keys {0,2} pass the count check, but key 1 then throws
			// "Y index error".
			foreach (var i in xs.Keys)
			{

				#region 検査

				if (xs.ContainsKey(i).Not()) { throw new Exception("X index error"); }
				if (ys.ContainsKey(i).Not()) { throw new Exception("Y index error"); }
				if (rs.ContainsKey(i).Not()) { throw new Exception("Radius index error"); }

				#endregion

				var ct = new CvPoint(xs[i], ys[i]);

				dstImg.DrawCircle(ct, rs[i], col, cfg.LineWidth);
			}

			// The drawn copy is added as this task's image result.
			taskResult.Images.Add("", dstImg);
		}


	}

}
