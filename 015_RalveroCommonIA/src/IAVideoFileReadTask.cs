/*
 * Grabs one frame from a video file at a given time offset. The config stores FilePath and Msec in
 * INI through IniFlow, after the base class has read or written its own entries. The task resolves
 * a relative path against IAConfig.Folder, reads the frame, and stores it under the key ""
 * together with its image info.
 */
using OpenCvSharp;
using OpenCvSharp.CPlusPlus;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Ralvero.Common.IA
{
	/// <summary>
	/// 動画ファイルから画像を読み込む
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
	public class IAVideoFileReadTaskConfig : IATaskConfigBase
	{
		[System.ComponentModel.Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string FilePath { get; set; }
		public IAIntTag Msec { get; set; } = 0;

		/// <summary>
		/// Defaults: empty path and 0 ms.
		/// </summary>
		Ralvero.Common.Data.IniFlow<IAVideoFileReadTaskConfig> CreateFlow()
		{
			var flow = new Ralvero.Common.Data.IniFlow<IAVideoFileReadTaskConfig>(this);
			flow.Add(x => x.FilePath, "");
			flow.Add(x => x.Msec, new IAIntTag(0));
			return flow;
		}

		protected override bool ReadInner(Ralvero.Common.Data.IniBase ini)
		{
			if (Ralvero.Common.Data.BoolMixIn.Not(base.ReadInner(ini)))
			{
				return false;
			}

			return CreateFlow().Read(ini);
		}

		protected override bool WriteInner(Ralvero.Common.Data.IniBase ini, bool all)
		{
			if (Ralvero.Common.Data.BoolMixIn.Not(base.WriteInner(ini, all)))
			{
				return false;
			}

			return CreateFlow().Write(ini, all);
		}

		public override void Validate()
		{
		}

		public override IATaskBase CreateTask() => new IAVideoFileReadTask();

        [System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get
			{
				return "動画ファイル読み込み";
			}
		}

		public override IATaskCategory Category => IATaskCategory.File;

		/// <summary>
		/// When Msec takes its value from another task's key, those task keys are added so that the
		/// dependency is reported.
		/// </summary>
		public override List<string> UsedTaskKeys
		{
			get
			{
				var keys = base.UsedTaskKeys;
				if (Msec.Key.Any())
				{
					keys.AddRange(Msec.TaskKeys);
				}
				return keys;
			}
		}
	}

	/// <summary>
	/// 動画ファイルから画像を読み込む
	/// </summary>
	public class IAVideoFileReadTask : IATaskBase
	{
		protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
		{
			var config = configBase as IAVideoFileReadTaskConfig;

			var msec = GetObject(config.Msec);
			var path = config.FilePath;
			if (Ralvero.Common.Data.BoolMixIn.Not(Path.IsPathRooted(path)))
			{
				path = Path.Combine(IAConfig.Folder, path);
			}

			var img = Action(Ralvero.Common.Data.StringMixIn.ToFile(path), msec);

			taskResult.Images.Add("", img);
			taskResult.Objects.AddImageInfo(img);
		}
		/// <summary>
		/// 動画ファイルから画像を読み込んで返す
		/// </summary>
		public static IplImage Action(FileInfo file, int msec)
		{
			// The capture is disposed right after the frame is read.
			using (VideoCapture cap = new VideoCapture(file.FullName))
			{
				return Action(cap, msec);
			}
		}
        /// <summary>
        /// 動画ファイルから画像を読み込んで返す
        /// </summary>
        public static IplImage Action(VideoCapture cap, int msec)
        {
			using (Mat mat = new Mat())
			{
				// Seeks to msec before reading a single frame.
				cap.PosMsec = msec;
				cap.Read(mat);

				var src = mat.ToIplImage(true);

				return src;
			}
		}
	}
}
