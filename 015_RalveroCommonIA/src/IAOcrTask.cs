/*
 * Runs OCR through Windows.Media.Ocr on one source image, once for each combination of zoom rate,
 * unsharp size and unsharp strength, and flattens every run into string-keyed entries of
 * taskResult.Objects. ActionInner builds the run list, runs it (in parallel when there is more
 * than one), records the runs, then matches each configured pattern against every run's lines and
 * votes over the matches. Each run zooms and sharpens its own working image and converts it
 * through a BMP stream to a SoftwareBitmap. It recognizes that bitmap with a pooled engine and
 * scales word rectangles back to source-image coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using OpenCvSharp;
using Interpolation = OpenCvSharp.Interpolation;
using Ralvero.Common.Data;
using System.Runtime.CompilerServices;
using System.IO;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Ralvero.Common.IA
{
	public class IAOcrTask : IATaskBase
	{
		/// <summary>
		/// Assigned at the start of ActionInner and read by the per-run Action overload, which can
		/// run on several threads at once, so it must be set before any run starts.
		/// </summary>
		private IAOcrTaskConfig Config { get; set; }
		private IATaskResult TaskResult { get; set; }

		protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
		{
			this.TaskResult = taskResult;
			// A configBase that is null or not an IAOcrTaskConfig falls back to a default
			// configuration instead of failing.
			Config = configBase as IAOcrTaskConfig ?? new IAOcrTaskConfig();

			var srcImg = GetImage(Config.SrcImgKey);

			var runConfigs = CreateRunConfigs();
			var results = Action(srcImg, runConfigs);

			// Run 0 is also written without a prefix ("Text", "Word0.Text", ...), so the
			// unprefixed keys always describe the first combination, and at least one run config
			// must exist.
			AddResult(taskResult, "", results[0]);

			taskResult.Objects.Add("RunCount", runConfigs.Count);
			// Every run, including run 0 again, is written under "Run{n}." together with the
			// parameters it used.
			foreach (var (result, index) in results.AndIndex())
			{
				var prefix = $"Run{index}.";
				taskResult.Objects.Add($"{prefix}Zoom", result.RunConfig.Zoom);
				taskResult.Objects.Add($"{prefix}UnsharpSize", result.RunConfig.UnsharpSize);
				taskResult.Objects.Add($"{prefix}UnsharpK", result.RunConfig.UnsharpK);
				AddResult(taskResult, prefix, result);
			}

			if (Config.Zoom.Use)
			{
				taskResult.Objects.Add("ZoomRateString", Config.Zoom.GetRates(IAResult).JoinStr(","));
			}
			if (Config.Unsharp.Use)
			{
				taskResult.Objects.Add("UnsharpSizeString", Config.Unsharp.GetSizes(IAResult).JoinStr(","));
				taskResult.Objects.Add("UnsharpKString", Config.Unsharp.GetKs(IAResult).JoinStr(","));
			}

			// 検索パターンを適用
			var digitLikeAsDigit = GetObject(Config.DigitLikeAsDigit);
			var voteResults = new List<BarcodeResult>();
			// Pattern entries with an empty value are skipped, and the votes from all remaining
			// patterns are appended to one VoteResult list in pattern order.
			foreach (var pattern in GetObjects(Config.Pattern))
			{
				if (pattern.Value.IsNullOrEmpty()) continue;
				var result = AddMatchResult(taskResult, results, pattern.Value, digitLikeAsDigit, $"Pattern{pattern.Key}.");
				voteResults.AddRange(result.Select(x => new BarcodeResult(x.Text, x.Rect)));
			}
			taskResult.Objects.Add($"VoteResult", voteResults);
		}

		/// <summary>
		/// 検索パターンに一致した結果を追加。
		/// </summary>
		private List<IAOcrVoteResult> AddMatchResult(IATaskResult taskResult, List<IAOcrResult> results, string pattern, bool digitLikeAsDigit, string prefix)
		{
			// The Match counter runs across all runs and lines. For example, two matches in run 0
			// and one in run 1 give Match0 and Match1 with RunIndex 0 and Match2 with RunIndex 1.
			var matcher = new IAOcrPatternMatcher(pattern, digitLikeAsDigit);
			var matchs = new List<IAOcrMatchResult>();
			var count = 0;
			foreach (var (result, matchRunIndex) in results.AndIndex())
			{
				foreach (var (line, matchLineIndex) in result.Lines.AndIndex())
				{
					// Matching uses the line text with spaces removed, so the Index and Length of
					// each match are positions in TextNoSpace, and GetRect is given those
					// positions.
					var matchResults = matcher.MatchResults(line.TextNoSpace);
					foreach (var matchResult in matchResults)
					{
						// 入力値の位置を入れる。
						matchResult.Rect = line.GetRect(matchResult.Index, matchResult.Length);

						matchs.Add(matchResult);
						taskResult.Objects.Add($"{prefix}Match{count}.Text", matchResult.Text);
						taskResult.Objects.Add($"{prefix}Match{count}.LineIndex", matchLineIndex);
						taskResult.Objects.Add($"{prefix}Match{count}.RunIndex", matchRunIndex);
						taskResult.Objects.Add($"{prefix}Match{count}.X", matchResult.Rect.X);
						taskResult.Objects.Add($"{prefix}Match{count}.Y", matchResult.Rect.Y);
						taskResult.Objects.Add($"{prefix}Match{count}.Width", matchResult.Rect.Width);
						taskResult.Objects.Add($"{prefix}Match{count}.Height", matchResult.Rect.Height);
						count++;
					}

				}
			}
			taskResult.Objects.Add($"{prefix}MatchCount", count);

			// 投票する。
			var voteResults = IAOcrPatternMatcher.Vote(matchs);
			foreach (var (item, voteIndex) in voteResults.AndIndex())
			{
				taskResult.Objects.Add($"{prefix}Vote{voteIndex}.Text", item.Text);
				taskResult.Objects.Add($"{prefix}Vote{voteIndex}.Votes", item.Votes);
				taskResult.Objects.Add($"{prefix}Vote{voteIndex}.X", item.Rect.X);
				taskResult.Objects.Add($"{prefix}Vote{voteIndex}.Y", item.Rect.Y);
				taskResult.Objects.Add($"{prefix}Vote{voteIndex}.Width", item.Rect.Width);
				taskResult.Objects.Add($"{prefix}Vote{voteIndex}.Height", item.Rect.Height);
			}
			taskResult.Objects.Add($"{prefix}VoteCount", voteResults.Count);

			return voteResults;
		}

		private static void AddResult(IATaskResult taskResult, string prefix, IAOcrResult result)
		{
			taskResult.Objects.Add($"{prefix}Text", result.Text);

			var wordIndex = 0;
			foreach (var (line, lineIndex) in result.Lines.AndIndex())
			{
				foreach (var word in line.Words)
				{
					taskResult.Objects.Add($"{prefix}Word{wordIndex}.Text", word.Text);
					taskResult.Objects.Add($"{prefix}Word{wordIndex}.LineIndex", lineIndex);
					taskResult.Objects.Add($"{prefix}Word{wordIndex}.X", word.Rect.X);
					taskResult.Objects.Add($"{prefix}Word{wordIndex}.Y", word.Rect.Y);
					taskResult.Objects.Add($"{prefix}Word{wordIndex}.Width", word.Rect.Width);
					taskResult.Objects.Add($"{prefix}Word{wordIndex}.Height", word.Rect.Height);
					wordIndex++;
				}
			}
			taskResult.Objects.Add($"{prefix}LineCount", result.Lines.Count);

			foreach (var (line, index) in result.Lines.AndIndex())
			{
				var rect = line.Rect;
				taskResult.Objects.Add($"{prefix}Line{index}.Text", line.Text);
				taskResult.Objects.Add($"{prefix}Line{index}.TextNoSpace", line.TextNoSpace);
				taskResult.Objects.Add($"{prefix}Line{index}.X", rect.X);
				taskResult.Objects.Add($"{prefix}Line{index}.Y", rect.Y);
				taskResult.Objects.Add($"{prefix}Line{index}.Width", rect.Width);
				taskResult.Objects.Add($"{prefix}Line{index}.Height", rect.Height);
			}
		}

		/// <summary>
		/// Builds the Cartesian product in rate, size, K order. Rates {1, 2}, sizes {3, 5} and K
		/// {0.5} give (1,3,0.5), (1,5,0.5), (2,3,0.5), (2,5,0.5). When unsharp is off, the single
		/// size 0 and K 0 make the list one entry per rate, and size 0 later means no sharpening.
		/// </summary>
		private List<IAOcrRunConfig> CreateRunConfigs()
		{
			var rates = Config.Zoom.GetRates(IAResult);
			var unsharpSizes = Config.Unsharp.Use ? Config.Unsharp.GetSizes(IAResult) : new List<int> { 0 };
			var unsharpKs = Config.Unsharp.Use ? Config.Unsharp.GetKs(IAResult) : new List<double> { 0 };

			var results = new List<IAOcrRunConfig>();
			foreach (var rate in rates)
			{
				foreach (var unsharpSize in unsharpSizes)
				{
					foreach (var unsharpK in unsharpKs)
					{
						results.Add(new IAOcrRunConfig { Zoom = rate, UnsharpSize = unsharpSize, UnsharpK = unsharpK });
					}
				}
			}
			return results;
		}

		private List<IAOcrResult> Action(IplImage srcImg, List<IAOcrRunConfig> runConfigs)
		{
			// A single configuration runs directly on the calling thread without PLINQ.
			if (runConfigs.Count == 1) return new List<IAOcrResult>(1) { Action(srcImg, runConfigs[0]) };

			var parallelCount = Config.Unsharp.ParallelCount.ToOver(1);
			// AsOrdered keeps results[n] aligned with runConfigs[n], which ActionInner relies on
			// for results[0] and the Run{n} prefixes, and srcImg is shared by all runs and only
			// read.
			var results = runConfigs.AsParallel().AsOrdered().WithDegreeOfParallelism(parallelCount)
				.Select(runConfig => Action(srcImg, runConfig)).ToList();
			return results;
		}

		private IAOcrResult Action(IplImage srcImg, IAOcrRunConfig runConfig)
		{
			// A rate close to 1 skips resizing, and zoomImg is then null, which the using
			// statement accepts.
			var useZoom = !runConfig.Zoom.NearlyEquals(1);
			using (var zoomImg = useZoom ? IAZoomTask.Action(srcImg, (srcImg.Width * runConfig.Zoom).ToInt(), (srcImg.Height * runConfig.Zoom).ToInt(), Interpolation.Cubic) : null)
			{
				var workImg = zoomImg ?? srcImg;
				// An UnsharpSize of 0 skips sharpening, and the size is passed as both kernel
				// dimensions.
				using (var image = runConfig.UnsharpSize > 0 ? IAUnsharpTask.Action(workImg, runConfig.UnsharpSize, runConfig.UnsharpSize, runConfig.UnsharpK) : null)
				{
					workImg = image ?? workImg;
					if (Config.CanCreateDebugImg)
					{
						// Parallel runs write to the same Images dictionary, so writes are
						// serialized on TaskResult, and the image is cloned because workImg is
						// disposed when these using blocks end.
						lock (TaskResult)
						{
							TaskResult.Images[$"Zoom_{runConfig.Zoom}_Unsharp_{runConfig.UnsharpSize}_{runConfig.UnsharpK}"] = workImg.Clone();
						}
					}

					var result = Action(workImg, Config.JapaneseSupport);
					result.RunConfig = runConfig;

					// 拡大した時の位置情報を補正する
					if (useZoom)
					{
						// OCR ran on the zoomed image, so each word rectangle is divided by the
						// rate. At zoom 2, a word at (100, 40, 60, 20) becomes (50, 20, 30, 10).
						foreach (var word in result.Lines.SelectMany(x => x.Words))
						{
							var rect = word.Rect;
							word.Rect = new Rectangle((rect.X / runConfig.Zoom).ToInt(), (rect.Y / runConfig.Zoom).ToInt(), (rect.Width / runConfig.Zoom).ToInt(), (rect.Height / runConfig.Zoom).ToInt());
						}
					}
					return result;
				}
			}
		}

		/// <summary>
		/// 画像内の文字列を認識する。
		/// </summary>
		/// <param name="japaneseSupport">日本語の認識も行う場合はtrue。</param>
		public static IAOcrResult Action(IplImage srcImg, bool japaneseSupport)
		{
			// The SoftwareBitmap is disposed only after Detect returns, because recognition is
			// waited on synchronously inside it.
			using (var bmp = ToSoftwareBitmap(srcImg))
			{
				return Detect(bmp, japaneseSupport);
			}
		}

		/// <summary>
		/// Windows.Media.Ocr要の言語コードを取得
		/// </summary>
		/// <param name="japaneseSupport">日本語に対応したコードを取得</param>
		/// <remarks>新規に言語を追加するには。IAOcrTask.DependList.txtへ追記し、コントロールパネルから対応言語をインストールしてください。
		/// https://msdn.microsoft.com/ja-jp/library/windows/apps/dn927224.aspx</remarks>
		public static string GetLanguageTag(bool japaneseSupport)
		{
			// Only true selects Japanese, and false selects US English.
			if (!japaneseSupport) return "en-US";
			return "ja";
		}

		/// <summary>
		/// 指定言語に対応するかどうか
		/// </summary>
		/// <param name="japaneseSupport">日本語に対応したコードを取得</param>
		/// <remarks>新規に言語を追加するには。IAOcrTask.DependList.txtへ2つの項目を追記し、コントロールパネルから対応言語をインストールしてください。
		/// https://msdn.microsoft.com/ja-jp/library/windows/apps/dn927224.aspx</remarks>
		public static bool IsLanguageAvailable(bool japaneseSupport)
		{
			return Windows.Media.Ocr.OcrEngine.IsLanguageSupported(new Windows.Globalization.Language(GetLanguageTag(japaneseSupport)));
		}

		/// <summary>
		/// 対応する言語を取得
		/// </summary>
		public static List<string> GetAvailableLanguages()
		{
			return Windows.Media.Ocr.OcrEngine.AvailableRecognizerLanguages.Select(x => x.LanguageTag).ToList();
		}

		/// <summary>
		/// One pool per language, each building engines with CreateEngine, so an uninstalled
		/// language shows up as the exception from CreateEngine when the pool creates an engine.
		/// </summary>
		private static ObjectPool<Windows.Media.Ocr.OcrEngine> JapaneseEnginePool { get; } = new ObjectPool<Windows.Media.Ocr.OcrEngine>(() => CreateEngine(true));
		private static ObjectPool<Windows.Media.Ocr.OcrEngine> EnglishEnginePool { get; } = new ObjectPool<Windows.Media.Ocr.OcrEngine>(() => CreateEngine(false));

		private static SoftwareBitmap ToSoftwareBitmap(IplImage img)
		{
			// The image goes to a System.Drawing Bitmap, then BMP bytes in memory, then a WinRT
			// random-access stream, then a decoded SoftwareBitmap, and the three intermediates are
			// disposed once decoding is done.
			using (var bmp = img.ToBitmap())
			using (var stream = ToMemoryStream(bmp))
			using (var ras = ToRandomAccessStream(stream))
			{
				return ToSoftwareBitmap(ras);
			}
		}

		private static SoftwareBitmap ToSoftwareBitmap(IRandomAccessStream stream)
		{
			// Decoding is async WinRT code, so both Result levels are read to block until the
			// bitmap, requested as premultiplied BGRA8, is ready.
			return Skin.Async(async () =>
			{
				var decoder = await BitmapDecoder.CreateAsync(stream);
				return await decoder.GetSoftwareBitmapAsync(
					BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);
			}).Result.Result;
		}

		private static MemoryStream ToMemoryStream(Bitmap bmp)
		{
			var result = new MemoryStream();
			bmp.Save(result, ImageFormat.Bmp);
			// Rewinds so a reader of the returned stream starts at the first byte.
			result.Seek(0, SeekOrigin.Begin);
			return result;
		}

		private static IRandomAccessStream ToRandomAccessStream(MemoryStream memoryStream)
		{
			return Skin.Async(async () =>
			{
				var result = new InMemoryRandomAccessStream();
				try
				{
					using (var output = result.GetOutputStreamAt(0))
					using (var writer = new DataWriter(output))
					{
						writer.WriteBytes(memoryStream.ToArray());

						await writer.StoreAsync();
						await output.FlushAsync();
						// Detaching keeps the writer's disposal from closing the output stream.
						writer.DetachStream();
					}
					return result;
				}
				catch
				{
					// On failure the partly written stream is disposed before the exception is
					// rethrown, so nothing is returned or left open.
					result.Dispose();
					throw;
				}
			}).Result.Result;
		}

		private static Windows.Media.Ocr.OcrEngine CreateEngine(bool japaneseSupport)
		{
			var language = GetLanguageTag(japaneseSupport);
			var result = Windows.Media.Ocr.OcrEngine.TryCreateFromLanguage(new Windows.Globalization.Language(language));
			// A missing language is reported with the list of installed recognizer languages to
			// show what can be used instead.
			if (result == null) throw new Exception($"OCR language is not installed. Language={language}, Available={GetAvailableLanguages().JoinStr(",")}");
			return result;
		}

		private static IAOcrResult Detect(SoftwareBitmap bmp, bool japaneseSupport)
		{
			// An engine for the requested language is obtained through the pool's Use for the
			// length of one recognition.
			return (japaneseSupport ? JapaneseEnginePool : EnglishEnginePool).Use(ocrEngine => Detect(bmp, ocrEngine));
		}

		private static IAOcrResult Detect(SoftwareBitmap bmp, Windows.Media.Ocr.OcrEngine ocrEngine)
		{
			return Skin.Async(async () =>
			{
				var ocrResult = await ocrEngine.RecognizeAsync(bmp);
				var result = new IAOcrResult();
				result.Text = ocrResult.Text;
				foreach (var ocrLine in ocrResult.Lines)
				{
					var resultLine = new IAOcrLineResult();
					result.Lines.Add(resultLine);
					resultLine.Text = ocrLine.Text;
					foreach (var ocrWord in ocrLine.Words)
					{
						var resultWord = new IAOcrWordResult();
						resultLine.Words.Add(resultWord);
						resultWord.Text = ocrWord.Text;
						// BoundingRect is in the pixels of the bitmap that was recognized, so for
						// zoomed runs these values are still scaled, and the caller corrects them.
						resultWord.Rect = new Rectangle(ocrWord.BoundingRect.X.ToInt(),
							ocrWord.BoundingRect.Y.ToInt(),
							ocrWord.BoundingRect.Width.ToInt(),
							ocrWord.BoundingRect.Height.ToInt());
					}
				}
				return result;
			}).Result.Result;
		}
	}
}
