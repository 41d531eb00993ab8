/*
 * Plain data holders for OCR: per-run zoom and unsharp settings (defaults 1, 0, 0), one regex
 * match with its text span and rectangle, and one voted text with its vote count and rectangle.
 */
namespace Ralvero.Common.IA
{
	internal class IAOcrRunConfig
	{
		public double Zoom { get; set; } = 1;
        public int UnsharpSize { get; set; } = 0;
        public double UnsharpK { get; set; } = 0;
    }

	internal class IAOcrMatchResult
	{
		public string Text { get; set; } = "";
		public int Index { get; set; }
		public int Length { get; set; }
		public System.Drawing.Rectangle Rect { get; set; }
	}

	internal class IAOcrVoteResult
	{
		public string Text { get; set; } = "";
		public int Votes { get; set; }
		public System.Drawing.Rectangle Rect { get; set; }
	}
}
