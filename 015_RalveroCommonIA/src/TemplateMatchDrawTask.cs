/*
 * Draws template-match results onto an image. The config names the stored match result, a color
 * tag and a line width, all persisted through one IniFlow. The task fetches those results,
 * outlines each matched rectangle on a copy of the input image, and adds the copy to the task
 * result under an empty key.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using OpenCvSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Ralvero.Common.IA {
	/// <summary>
	/// テンプレートマッチ結果描画Task設定
	/// </summary>
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class IATemplateMatchDrawTaskConfig : IADrawTaskConfigBase {
		/// <summary>
		/// 使用するテンプレートマッチのResult
		/// </summary>
		public string MatchResultKey { get; set; }
		/// <summary>
		/// 描画色
		/// </summary>
		public IAColorTag Color { get; set; }
		/// <summary>
		/// 描画線の太さ(-1で面一杯）
		/// </summary>
		public int LineWidth { get; set; }

		/// <summary>
		/// One flow lists each property with its default (empty key, white, -1), so Read and Write
		/// always use the same keys and defaults.
		/// </summary>
		private IniFlow<IATemplateMatchDrawTaskConfig> CreateFlow() {
			var ret = new IniFlow<IATemplateMatchDrawTaskConfig>(this);
			ret.Add(x => x.MatchResultKey, "");
			ret.Add(x => x.Color, new IAColorTag(System.Drawing.Color.White));
			ret.Add(x => x.LineWidth, -1);
			return ret;
		}
		protected override bool ReadInner(IniBase ini) {
			if(!base.ReadInner(ini)) {
				return false;
			}
			return CreateFlow().Read(ini);
		}
		protected override bool WriteInner(IniBase ini, bool all) {
			if(!base.WriteInner(ini, all)) {
				return false;
			}
			return CreateFlow().Write(ini, all);
		}
		public override void Validate() { }

		public override IATaskBase CreateTask() {
			return new IATemplateMatchDrawTask();
		}
		public override List<string> UsedTaskKeys {
			get {
				List<string> ret = base.UsedTaskKeys;
				ret.AddRange(UsedImageTaskKeys);
				ret.AddRange(IAResult.KeyToTaskKeys(MatchResultKey));
				// The color's task keys count as a dependency only when its Key string is
				// non-empty; a tag with an empty Key adds nothing.
				if(Color.Key.Any()) {
					ret.AddRange(Color.TaskKeys);
				}
				return ret;
			}
		}
		[Browsable(false)]
		public override string Name {
			get { return @"テンプレートマッチ結果描画"; }
		}
		public override IATaskCategory Category => IATaskCategory.ImageDraw;
	}

	public class IATemplateMatchDrawTask : IADrawTaskBase {
		protected override void ActionInner(IADrawTaskConfigBase configBase, IATaskResult taskResult, IplImage srcImg) {
			var config = configBase as IATemplateMatchDrawTaskConfig;

			IList<TemplateMatchResult> results = GetObjects<TemplateMatchResult>(config.MatchResultKey).Values;
			var color = GetObject<Color>(config.Color);
			// The match results and color are looked up before this check, so the lookups run even
			// when there is no input image, and then nothing is added to the result.
			if (srcImg == null) { return; }

			var retImage = Action(srcImg, results, color, config.LineWidth);
			taskResult.Images.Add(@"", retImage);
		}

		/// <summary>
		/// テンプレートマッチ結果を描画
		/// </summary>
		/// <param name="srcImg"></param>
		/// <param name="results"></param>
		/// <param name="color"></param>
		/// <param name="lineWidth"></param>
		/// <returns></returns>
		public static IplImage Action(IplImage srcImg, IList<TemplateMatchResult> results, Color color, int lineWidth) {
			// Drawing happens on a clone, so srcImg is left as it was. Each result's Corners list
			// becomes one closed polygon; for example, two matches give two four-point outlines. A
			// lineWidth of -1 fills them, as the LineWidth setting describes.
			var srcImgCloned = srcImg.Clone();
			var corners = results.ToArray(x=>x.Corners.ToArray());

			srcImgCloned.DrawOrFillPolyLine(corners, true, color.ToCvColor(), lineWidth);
			return srcImgCloned;
		}
	}
}
