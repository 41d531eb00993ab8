/*
 * Draws text onto an image, once for each indexed entry. The config holds tag-valued position,
 * text, colors and size, plus plain offset, thickness, alignment and renderer choice, persisted to
 * ini after the base settings. The task resolves each tag into an index-to-value list, fills gaps
 * so every index has a full set, then renders with either OpenCV's Hershey font or System.Drawing.
 * The single-color overloads expand one color into a per-text list and hand off to the list
 * versions; the Bitmap overloads do the actual .NET drawing.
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
	/// 文字列描画Task設定
	/// </summary>
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class IATextDrawTaskConfig : IADrawTaskConfigBase {
		/// <summary>
		/// 文字列描画座標X
		/// </summary>
		public IAIntTag X { get; set; }
		/// <summary>
		/// 文字列描画座標Y
		/// </summary>
		public IAIntTag Y { get; set; }
		/// <summary>
		/// 座標オフセット-X（描画時の詳細調整、状況に応じて値を変更してください）
		/// </summary>
		public int OffsetX { get; set; }
		/// <summary>
		/// 座標オフセット-Y（描画時の詳細調整、状況に応じて値を変更してください）
		/// </summary>
		public int OffsetY { get; set; }
		/// <summary>
		/// 描画テキスト
		/// </summary>
		public IAStringTag Text { get; set; }
		/// <summary>
		/// 文字色
		/// </summary>
		public IAColorTag Color { get; set; }
		/// <summary>
		/// 描画の太さ
		/// </summary>
		public int Thickness { get; set; }
		/// <summary>
		/// 文字の大きさ
		/// </summary>
		public IADoubleTag Size { get; set; }
		/// <summary>
		/// .Netレンダリングで描画するかどうか
		/// </summary>
		public bool IsDotNetRendering { get; set; }
		/// <summary>
		/// 背景の文字色
		/// </summary>
		public IAColorTag BackColor { get; set; }
		/// <summary>
		/// 水平の配置方法
		/// </summary>
		public StringAlignment Alignment { get; set; }
		/// <summary>
		/// 垂直の配置方法
		/// </summary>
		public StringAlignment LineAlignment { get; set; }

		protected override bool ReadInner(IniBase ini) {
			if(!base.ReadInner(ini)) {
				return false;
			}
			// Defaults place text at (100,100) with size 1.0, thickness 1, no offset and Near/Far
			// alignment. Near/Far is the only alignment the OpenCV path accepts, so a config with
			// default alignments works with either renderer.
			X = ini.GetValue(@"X", new IAIntTag(100));
			Y = ini.GetValue(@"Y", new IAIntTag(100));
			OffsetX = ini.GetValue(@"OffsetX", 0);
			OffsetY = ini.GetValue(@"OffsetY", 0);
			Text = ini.GetValue(@"Text", new IAStringTag(""));
			Color = ini.GetValue(@"Color", new IAColorTag(0));
			Thickness = ini.GetValue(@"Thickness", 1);
			Size = ini.GetValue(@"Size", new IADoubleTag(1.0));
			IsDotNetRendering = ini.GetValue(@"IsDotNetRendering", false);
			// default(Color) is the value the .NET path treats as no background, so by default
			// text is drawn without a fill behind it.
			BackColor = ini.GetValue(@"BackColor", new IAColorTag(default(System.Drawing.Color)));
			Alignment = ini.GetValue(@"Alignment", StringAlignment.Near);
			LineAlignment = ini.GetValue(@"LineAlignment", StringAlignment.Far);
			return true;
		}
		protected override bool WriteInner(IniBase ini, bool all) {
			if(!base.WriteInner(ini, all)) {
				return false;
			}
			ini.SetValue(@"X", X);
			ini.SetValue(@"Y", Y);
			ini.SetValue(@"OffsetX", OffsetX);
			ini.SetValue(@"OffsetY", OffsetY);
			ini.SetValue(@"Text", Text);
			ini.SetValue(@"Color", Color);
			ini.SetValue(@"Thickness", Thickness);
			ini.SetValue(@"Size", Size);
			ini.SetValue(@"IsDotNetRendering", IsDotNetRendering);
			ini.SetValue(@"BackColor", BackColor);
			ini.SetValue(@"Alignment", Alignment);
			ini.SetValue(@"LineAlignment", LineAlignment);
			return true;
		}
		public override void Validate() { }

		public override IATaskBase CreateTask() {
			return new IATextDrawTask();
		}
		/// <summary>
		/// Each tag adds its task keys only when its Key string is non-empty; OffsetX, OffsetY,
		/// Thickness and the alignments are plain values and add no dependencies.
		/// </summary>
		public override List<string> UsedTaskKeys {
			get {
				List<string> ret = base.UsedTaskKeys;
				ret.AddRange(UsedImageTaskKeys);
				if(X.Key.Any()) {
					ret.AddRange(X.TaskKeys);
				}
				if(Y.Key.Any()) {
					ret.AddRange(Y.TaskKeys);
				}
				if(Text.Key.Any()) {
					ret.AddRange(Text.TaskKeys);
				}
				if(Color.Key.Any()) {
					ret.AddRange(Color.TaskKeys);
				}
				if(Size.Key.Any()) {
					ret.AddRange(Size.TaskKeys);
				}
				if(BackColor.Key.Any()) {
					ret.AddRange(BackColor.TaskKeys);
				}
				return ret;
			}
		}
		[Browsable(false)]
		public override string Name {
			get { return ResStr(1); }
		}
		
		private static string ResStr(int no) { return Program.ResStr.Get(@"IATextDrawTask", no); }
		public override IATaskCategory Category => IATaskCategory.ImageDraw;
	}

	public class IATextDrawTask : IADrawTaskBase {
		protected override void ActionInner(IADrawTaskConfigBase configBase, IATaskResult taskResult, IplImage srcImg) {
			var config = configBase as IATextDrawTaskConfig;
			
			using(var managed = new DisposableManager()) {
				// Each tag resolves to a SortedList from index to value, except Size, which
				// resolves to one value shared by every entry.
				SortedList<int, int> xs = GetObjects(config.X);
				SortedList<int, int> ys = GetObjects(config.Y);
				SortedList<int, string> texts = GetObjects(config.Text);
				SortedList<int, Color> colors = GetObjects(config.Color);
				double size = GetObject(config.Size);
				SortedList<int, Color> backColors = GetObjects(config.BackColor);

				// The keys of all five lists are merged and passed through RemoveOverlap; the
				// result decides which entries are drawn and in what order.
				List<int> indexes = xs.Keys.ToList();
				indexes.AddRange(ys.Keys);
				indexes.AddRange(texts.Keys);
				indexes.AddRange(colors.Keys);
				indexes.AddRange(backColors.Keys);
				indexes = indexes.RemoveOverlap();

				// A missing entry is filled from its list's lowest key. For example, with xs =
				// {0:10} and texts = {0:"A", 1:"B", 2:"C"}, indexes 1 and 2 get x = 10.
				// SortedList.First is the lowest key, and a filled-in lower index copies that same
				// value, so every gap gets the value of the original lowest key.
				foreach(int index in indexes) {
					if(!xs.ContainsKey(index)) {
						xs.Add(index, xs.First().Value);
					}
					if(!ys.ContainsKey(index)) {
						ys.Add(index, ys.First().Value);
					}
					if(!texts.ContainsKey(index)) {
						texts.Add(index, texts.First().Value);
					}
					if(!colors.ContainsKey(index)) {
						colors.Add(index, colors.First().Value);
					}
					if(!backColors.ContainsKey(index)) {
						backColors.Add(index, backColors.First().Value);
					}
				}

				// After the fill every index is present in every list, so each lookup finds a
				// value and the four lists stay aligned by position.
				var textList = new List<string>();
				var pointList = new List<Point>();
				var colorList = new List<Color>();
				var backColorList = new List<Color>();
				foreach(int index in indexes) {
					textList.Add(texts[index]);
					pointList.Add(new Point(xs[index], ys[index]));
					colorList.Add(colors[index]);
					backColorList.Add(backColors[index]);
				}
				// All tag values are resolved before this check, so the lookups still run when
				// there is no input image, and then nothing is added to the result.
				if (srcImg == null) { return; }
				var offset = new Point(config.OffsetX, config.OffsetY);
				IplImage retImage;
				// Thickness maps to bold on the .NET path: 2 or more gives bold, 1 or less gives
				// regular. The two alignments are passed in through a StringFormat.
				if (config.IsDotNetRendering)/*.NetLibraryのレンダリングを使用する場合*/ {
					var dotNetStringFormat = new StringFormat { Alignment = config.Alignment, LineAlignment = config.LineAlignment };
					retImage = ActionForDotNetRendering(srcImg, textList, pointList, colorList, size,
						(config.Thickness >= 2), offset, backColorList, dotNetStringFormat);
				}
				else/*OpenCVのレンダリングを使用する場合*/ {
					//OpenCVのTextDraw関数はAlignmentとLineAlignmentが効かないので、指定されていた場合は例外にする。
					if (config.Alignment != StringAlignment.Near) { throw new Exception(@"config.Alignment != StringAlignment.Near"); }
					if (config.LineAlignment != StringAlignment.Far) { throw new Exception(@"config.LineAlignment != StringAlignment.Far"); }
					// Per-entry background colors are not passed to the OpenCV path, so BackColor
					// has no effect here.
					retImage = Action(srcImg, textList, pointList, colorList, size, config.Thickness, offset);
				}
				taskResult.Images.Add(@"", retImage);
			}
		}

		/// <summary>
		/// OpenCVのレンダリングで文字列描画
		/// </summary>
		/// <param name="srcImg"></param>
		/// <param name="texts"></param>
		/// <param name="points"></param>
		/// <param name="color"></param>
		/// <param name="size">0.5や1.5などの倍率で指定する。推奨は1.0。</param>
		/// <param name="thickness"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public static IplImage Action(IplImage srcImg, IList<string> texts, IList<Point> points,
			Color color, double size, int thickness, Point offset) {
			// Repeats the one color once per text, so 3 texts give [c, c, c], then hands off to
			// the list overload.
			var colors = IntMixIn.Times(texts.Count, _ => color).ToList();
			return Action(srcImg, texts, points, colors, size, thickness, offset);
		}
		/// <summary>
		/// OpenCVのレンダリングで文字列描画
		/// </summary>
		/// <param name="srcImg"></param>
		/// <param name="texts"></param>
		/// <param name="points"></param>
		/// <param name="colors"></param>
		/// <param name="size">0.5や1.5などの倍率で指定する。推奨は1.0。</param>
		/// <param name="thickness"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public static IplImage Action(IplImage srcImg, IList<string> texts, IList<Point> points,
			IList<Color> colors, double size, int thickness, Point offset) {
			// Allocates a new image with the same size, depth and channel count and copies srcImg
			// into it, so the input is not drawn on.
			var retImage = Cv.CreateImage(srcImg.Size, srcImg.Depth, srcImg.ElemChannels);
			srcImg.Copy(retImage);
			// HersheyPlain is scaled by size both horizontally and vertically, with no shear and
			// the given thickness; the font is disposed once drawing ends.
			using(var font = new CvFont(FontFace.HersheyPlain, size, size, 0, thickness)) {
				foreach(var tuple in texts.Zip(points, colors)) {
					string text = tuple.Item1;
					Point point = tuple.Item2;
					Color color = tuple.Item3;
					// OpenCV places the text's bottom-left corner at the given point, which
					// matches the Near/Far alignment required upstream. The offset is added to
					// each point, so (100,100) with offset (5,-3) draws at (105,97).
					retImage.PutText(text, new CvPoint(point.X + offset.X, point.Y + offset.Y), font, color.ToCvColor());
				}
				return retImage;
			}
		}
		/// <summary>
		/// .Netのレンダリングで文字列描画の同一色、同一背景色版
		/// </summary>
		/// <param name="srcImg"></param>
		/// <param name="texts"></param>
		/// <param name="points"></param>
		/// <param name="foreColor"></param>
		/// <param name="backColor"></param>
		/// <param name="size">0.5や1.5などの倍率で指定する。推奨は1.0。</param>
		/// <param name="bold"></param>
		/// <param name="stringFormat"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public static IplImage ActionForDotNetRendering(IplImage srcImg, IList<string> texts, IList<Point> points,
			Color foreColor, double size = 1.0, bool bold = false, Point offset = default(Point), Color backColor = default(Color), StringFormat stringFormat = null) {
			// Builds equal-length fore and back color lists from the single colors. backColor
			// defaults to default(Color), which the drawing step treats as no background.
			var foreColors = IntMixIn.Times(texts.Count, _ => foreColor).ToList();
			var backColors = IntMixIn.Times(texts.Count, _ => backColor).ToList();
			return ActionForDotNetRendering(srcImg, texts, points, foreColors, size, bold, offset, backColors, stringFormat);
		}
		/// <summary>
		/// .Netのレンダリングで文字列描画の色指定可能版
		/// </summary>
		/// <param name="srcImg"></param>
		/// <param name="texts"></param>
		/// <param name="points"></param>
		/// <param name="foreColors"></param>
		/// <param name="size">0.5や1.5などの倍率で指定する。推奨は1.0。</param>
		/// <param name="bold"></param>
		/// <param name="offset"></param>
		/// <param name="backColors"></param>
		/// <param name="stringFormat"></param>
		/// <returns></returns>
		public static IplImage ActionForDotNetRendering(IplImage srcImg, IList<string> texts, IList<Point> points,
			IList<Color> foreColors, double size = 1.0, bool bold = false, Point offset = default(Point), IList<Color> backColors = null, StringFormat stringFormat = null) {
			// The image is converted to a Bitmap, drawn on in place by the Bitmap overload, and
			// converted back into a new IplImage; the Bitmap is disposed when the using block
			// ends.
			using(var bmp = srcImg.ToBitmap()) {
				ActionForDotNetRendering(bmp, texts, points, foreColors, size, bold, offset, backColors, stringFormat);
				
				var retImage = bmp.ToIplImage();
				return retImage;
			}
		}

		/// <summary>
		/// .Netのレンダリングで文字列描画の同一色、同一背景色版
		/// </summary>
		/// <param name="bmp"></param>
		/// <param name="texts"></param>
		/// <param name="points"></param>
		/// <param name="foreColor"></param>
		/// <param name="backColor"></param>
		/// <param name="size">0.5や1.5などの倍率で指定する。推奨は1.0。</param>
		/// <param name="bold"></param>
		/// <param name="stringFormat"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		internal static void ActionForDotNetRendering(Bitmap bmp, IList<string> texts, IList<Point> points,
			Color foreColor, double size = 1.0, bool bold = false, Point offset = default(Point), Color backColor = default(Color), StringFormat stringFormat = null) {
			// Does the same expansion as the IplImage single-color overload, but draws straight
			// onto the caller's Bitmap and returns nothing.
			var foreColors = IntMixIn.Times(texts.Count, _ => foreColor).ToList();
			var backColors = IntMixIn.Times(texts.Count, _ => backColor).ToList();
			ActionForDotNetRendering(bmp, texts, points, foreColors, size, bold, offset, backColors, stringFormat);
		}
		/// <summary>
		/// .Netのレンダリングで文字列描画の色指定可能版
		/// </summary>
		/// <param name="bmp"></param>
		/// <param name="texts"></param>
		/// <param name="points"></param>
		/// <param name="foreColors"></param>
		/// <param name="size">0.5や1.5などの倍率で指定する。推奨は1.0。</param>
		/// <param name="bold"></param>
		/// <param name="offset"></param>
		/// <param name="backColors"></param>
		/// <param name="stringFormat"></param>
		/// <returns></returns>
		internal static void ActionForDotNetRendering(Bitmap bmp, IList<string> texts, IList<Point> points,
			IList<Color> foreColors, double size = 1.0, bool bold = false, Point offset = default(Point), IList<Color> backColors = null, StringFormat stringFormat = null) {
			using(var graphics = Graphics.FromImage(bmp)) {
				// Font size is size times 25 in the Font's default unit, points, so size 1.0 gives
				// 25 and 1.5 gives 37.5.
				using(var font = new Font(ResString.FixFontName, ((float)size)*25f, bold ? FontStyle.Bold : FontStyle.Regular)) {
					// With no StringFormat, text is anchored Near horizontally and Far vertically,
					// the same placement as the config defaults and the OpenCV path.
					if(stringFormat == null) {
						stringFormat = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Far };
					}
					// With no background list, every entry gets default(Color), so every text
					// takes the DrawString branch below.
					if(backColors == null) {
						backColors = IntMixIn.Times(texts.Count, _ => default(Color)).ToList();
					}
					foreach(var tuple in texts.Zip(points, foreColors, backColors)) {
						string text = tuple.Item1;
						PointF point = tuple.Item2.GetOffset(offset).ToPointF();
						Color color = tuple.Item3;
						Color backColor = tuple.Item4;
						using(var brush = new System.Drawing.SolidBrush(color)) {
							using(var backBrush = new System.Drawing.SolidBrush(backColor)) {
								// default(Color) means no background, so the string is drawn
								// alone. Any other color value goes through FillString with both
								// the background brush and the text brush.
								if(backColor == default(Color)) {
									graphics.DrawString(text, font, brush, point, stringFormat);
								}
								else {
									graphics.FillString(text, font, backBrush, brush, point, stringFormat);
								}
							}
						}
					}
				}
			}
		}
	}
}
