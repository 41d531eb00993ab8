using OpenCvSharp;
using System.Collections.Generic;

namespace Ralvero.Common.IA {
	/// <summary>
	/// テンプレートマッチング結果
	/// </summary>
	public class TemplateMatchResult {
		/// <summary>
		/// 検出したパターンの中心点
		/// </summary>
		public CvPoint Center { get; }
		/// <summary>
		/// 検出したパターンの回転角度（度、-180～180）
		/// </summary>
		public double Angle { get; }
		/// <summary>
		/// 検出したパターンの拡大縮小率（-1.0～1.0）
		/// </summary>
		public double Zoom { get; set; }
		/// <summary>
		/// マッチした場所の類似率
		/// </summary>
		public double MatchRate { get; }
		/// <summary>
		/// 検出したパターンの矩形の座標左上、右上、右下、左下の４つ
		/// </summary>
		public List<CvPoint> Corners { get; }
		/// <summary>
		/// 検出した場所の光量分散値。
		/// </summary>
		public double Variance { get; }
		/// <summary>
		/// 検出したパターンのNo
		/// </summary>
		public int PatternNo { get; }
		/// <summary>
		/// 検出したパターンのサイズ。
		/// </summary>
		public CvSize Size { get; }

		/// <summary>
		/// Corner offsets are relative to the center, and the stored corners are absolute. For
		/// example, center (100,50) with offset (-10,-5) gives a corner at (90,45).
		/// </summary>
		public TemplateMatchResult(CvPoint center, double angle, double zoom, double matchRate, IEnumerable<CvPoint> cornerOffsets, double variance, int ptnNo, CvSize size) {
			Center = center;
			Angle = angle;
			Zoom = zoom;
			MatchRate = matchRate;
			// The offsets are read once. Corners keeps their order, so the count comes from the
			// caller, and an empty sequence leaves Corners empty.
			Corners = new List<CvPoint>();
			foreach (CvPoint cornerOffset in cornerOffsets) {
				Corners.Add(center + cornerOffset);
			}
			Variance = variance;
			PatternNo = ptnNo;
			Size = size;
		}
	}

	internal class TemplateMatchResultList : List<TemplateMatchResult> {
		public double MaxMatchRate { get; set; }
	}
}
