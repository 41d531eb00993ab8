/*
 * Holds the settings for a thinning image-processing step: the key of the binary source image it
 * works on. The key is read from and written to the ini section after the base settings. It is
 * also reported as an image dependency, so the pipeline can see which earlier tasks feed this one.
 * CreateTask builds the matching IAThinningTask.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using OpenCvSharp;
using IReadOnlyDictionary = System.Collections.Generic.IReadOnlyDictionary<string, object>;
using IDictionary = System.Collections.Generic.IDictionary<string, object>;
using Dictionary = System.Collections.Generic.Dictionary<string, object>;

namespace Ralvero.Common.IA {
	/// <summary>
	/// 細線化Task設定
	/// </summary>
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class IAThinningTaskConfig : IATaskConfigBase {
		/// <summary>
		/// 対象の入力画像
		/// </summary>
		/// <remarks>
		/// 入力画像は二値化された画像である必要がある。
		/// また、0か255で二値化されていることが望ましい。
		/// </remarks>
		public string SrcImgKey { get; set; }

		protected override bool ReadInner(IniBase ini) {
			// Base settings are read first; if they fail, SrcImgKey is left as it was and the
			// failure is passed up.
			if (!base.ReadInner(ini)) {
				return false;
			}

			SrcImgKey = ini.GetValue(@"SrcImgKey", "");

			return true;
		}
		protected override bool WriteInner(IniBase ini, bool all) {
			if (!base.WriteInner(ini, all)) {
				return false;
			}

			ini.SetValue(@"SrcImgKey", SrcImgKey);

			return true;
		}
		public override void Validate() { }

		public override IATaskBase CreateTask() {
			return new IAThinningTask();
		}
		public override List<string> UsedTaskKeys {
			get {
				List<string> ret = base.UsedTaskKeys;
				ret.AddRange(UsedImageTaskKeys);
				return ret;
			}
		}
		/// <summary>
		/// IAResult.KeyToTaskKeys turns the source key into task keys, which are appended to what
		/// the base already lists; UsedTaskKeys then folds these in.
		/// </summary>
		public override List<string> UsedImageTaskKeys {
			get {
				List<string> ret = base.UsedImageTaskKeys;
				ret.AddRange(IAResult.KeyToTaskKeys(SrcImgKey));
				return ret;
			}
		}
		[Browsable(false)]
		public override string Name { get { return ResStr(1); } }
		private static string ResStr(int no) { return Program.ResStr.Get(@"IAThinningTask", no); }
		public override IATaskCategory Category => IATaskCategory.ImageProcess;
	}
}
