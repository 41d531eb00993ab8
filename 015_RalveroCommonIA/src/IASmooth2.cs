/*
 * Defines a task that smooths one image with OpenCV's cvSmooth. The config reads and writes the
 * source image key, the X and Y counts (default 3) and the smoothing type (default Gaussian)
 * through the ini. UsedTaskKeys reports the source image's tasks plus the tasks bound to the count
 * tags, so the scheduler waits for them. At run time only Blur and Gaussian are accepted, and the
 * smoothed image is stored under the empty key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralvero.Common.Data;
using IA = Ralvero.Common.IA;
using OpenCvSharp;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
#region Config
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class IASmooth2TaskConfig : IATaskConfigBase
	{
		public string SrcImgKey { get; set; }
		public IAIntTag XCount { get; set; }
		public IAIntTag YCount { get; set; }
		public SmoothType Type { get; set; }
		
		protected override bool ReadInner(IniBase ini)
		{
			if(base.ReadInner(ini).Not())
				return false;
			
			SrcImgKey = ini.GetValue("SrcImgKey", "");
			XCount = ini.GetValue("XCount", new IAIntTag(3));
			YCount = ini.GetValue("YCount", new IAIntTag(3));
			Type = ini.GetValue("Type", SmoothType.Gaussian);
			return true;
		}
		protected override bool WriteInner(IniBase ini, bool all)
		{
			if(base.WriteInner(ini, all).Not())
				return false;
			
			ini.SetValue("SrcImgKey", SrcImgKey);
			ini.SetValue("XCount", XCount);
			ini.SetValue("YCount", YCount);
			ini.SetValue("Type", Type);
			return true;
		}
		
		public override void Validate()
		{}
		
		public override IATaskBase CreateTask()
		{
			return new IASmooth2Task();
		}
		
		public override List<string> UsedTaskKeys
		{
			get
			{
				List<string> ts = base.UsedTaskKeys;
				ts.AddRange(UsedImageTaskKeys);
				
				// A count tag adds dependencies only when it is bound to a key; a plain number
				// adds none.
				if(XCount.Key.Any())
					ts.AddRange(XCount.TaskKeys);
				if(YCount.Key.Any())
					ts.AddRange(YCount.TaskKeys);
				
				return ts;
			}
		}
		
		public override List<string> UsedImageTaskKeys
		{
			get
			{
				List<string> ts = base.UsedImageTaskKeys;
				ts.AddRange(IAResult.KeyToTaskKeys(SrcImgKey));
				return ts;
			}
		}
		
		[Browsable(false)]
		public override string Name { get { return ResStr(1); } }
		private static string ResStr(int no)  { return Program.ResStr.Get("IASmooth2Task", no); }
		
		public override IATaskCategory Category { get { return IATaskCategory.ImageProcess; } }
	}
#endregion Config
	
#region Task
	public class IASmooth2Task : IATaskBase
	{
		protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
		{
			IASmooth2TaskConfig config = configBase as IASmooth2TaskConfig;
			int xCount = GetObject(config.XCount);
			int yCount = GetObject(config.YCount);	                            
			
			if(config.Type.EqualsAny(SmoothType.Blur, SmoothType.Gaussian).Not())
				throw Exceptions.Calc("Type not support");
			
			IplImage img2 = GetImage(config.SrcImgKey);
			taskResult.Images.Add("", Action(img2, xCount, yCount, config.Type));
		}
		
		/// <summary>
		/// The output is a new image with the same size, depth and channels as the source. xCount
		/// and yCount are passed as the first two smoothing parameters, so Gaussian with 3 and 3
		/// uses a 3x3 aperture. The caller takes ownership of the returned image.
		/// </summary>
		public static IplImage Action(IplImage srcImg, int xCount, int yCount, SmoothType type)
		{
			IplImage dstImg = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
			Cv.Smooth(srcImg, dstImg, type, xCount, yCount);
			return dstImg;
		}
	}
#endregion Task
}
