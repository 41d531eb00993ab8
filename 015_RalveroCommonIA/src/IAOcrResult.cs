/*
 * Holds OCR output as text, lines and words with rectangles, plus the run settings. A line can map
 * a range of its whitespace-free text back to the rectangles of the words that cover it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using System.Runtime.CompilerServices;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
	/// <summary>
	/// OCR結果格納クラス
	/// </summary>
	public class IAOcrResult
	{
		/// <summary>
		/// 認識結果テキスト
		/// </summary>
		public string Text { get; set; } = "";

		/// <summary>
		/// 行情報
		/// </summary>
		public List<IAOcrLineResult> Lines { get; } = new();

		internal IAOcrRunConfig RunConfig { get; set; } = new();
	}

	/// <summary>
	/// OCR結果の行単位の情報
	/// </summary>
	public class IAOcrLineResult
	{
		/// <summary>
		/// 行の全文
		/// </summary>
		public string Text { get; set; } = "";
		/// <summary>
		/// OCR処理の文字配置などを解決して導いた文字単位の情報
		/// </summary>
		public List<IAOcrWordResult> Words { get; } = new();
		/// <summary>
		/// 空白を除いた行の全文
		/// </summary>
		internal string TextNoSpace => ToNoSpace(Text);
		/// <summary>
		/// 行の全文の領域
		/// </summary>
		internal Rectangle Rect => Words.Count > 0 ? Words.Select(x => x.Rect).Aggregate(Rectangle.Union) : Rectangle.Empty;

		/// <summary>
		/// index and length count characters of TextNoSpace. Each word covers [offset, offset+len).
		/// With words "AB" and "CD", index 1 and length 2 select both words. If the word lengths do
		/// not add up to TextNoSpace, or no word is hit, the whole-line Rect is returned.
		/// </summary>
		internal Rectangle GetRect(int index, int length)
		{
			var subTargetList = new List<Rectangle>();
			var offset = 0;
			foreach (var word in Words)
			{
				var len = ToNoSpace(word.Text).Length;

				if (offset < index + length && index < offset + len)
				{
					subTargetList.Add(word.Rect);
				}

				offset += len;
			}

			if (offset == TextNoSpace.Length && subTargetList.Count > 0)
			{
				return subTargetList.Aggregate(Rectangle.Union);
			}
			else
			{
				return Rect;
            }
        }

		/// <summary>
		/// NFKC folds compatibility characters such as full-width letters before whitespace is
		/// removed. Because the length can change, indexes count normalized characters.
		/// </summary>
		private static string ToNoSpace(string text) => new string(text.Normalize(NormalizationForm.FormKC).Where(x => BoolMixIn.Not(Char.IsWhiteSpace(x))).ToArray());


	}

	/// <summary>
	/// OCR処理の文字配置などを解決して導いた文字単位の情報
	/// </summary>
	public class IAOcrWordResult
	{
		/// <summary>
		/// 文字情報
		/// </summary>
		public string Text { get; set; } = "";
		/// <summary>
		/// 表示領域
		/// </summary>
		public Rectangle Rect { get; set; }
	}
}
