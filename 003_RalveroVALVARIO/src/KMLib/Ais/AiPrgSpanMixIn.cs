/*
 * Extension helpers that compare program spans and turn PrgSpan values into AiPrgSpan objects.
 * MatchPrgSpans looks for a span with the same program name, the same log number when the machine
 * type supports it, and a block number in range. The RefreshBlockNo methods build an AiPrgSpan
 * from the old code, let it recompute the block for the new code, and take the result back.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio;
using GalleVio.Ai;

namespace Ralvero.VALVARIO.KMLib.Ais {
	public static class AiPrgSpanMixIn {
		/// <summary>
		/// 指定のプログラムスパンと同様のプログラムスパンがあるか確認する
		/// </summary>
		public static bool MatchPrgSpans(
			this IEnumerable<IPrgSpanCommon> prgSpans, IPrgSpanCommon prgSpan, MachineMajorType majorType
		) {
			// A missing or empty list counts as a match, so nothing is filtered out; a null span
			// against a non-empty list never matches.
			IList<IPrgSpanCommon>? prgSpanList = prgSpans!=null ? prgSpans.CastOrToIList() : null;
			if (prgSpanList.IsNullOrEmpty())
				return true;
			if (prgSpan==null)
				return false;
			return prgSpanList.Indexes().Any(i => MatchPrgSpan(prgSpanList, prgSpan, majorType, i));
		}


		static bool MatchPrgSpan(
			this IList<IPrgSpanCommon> prgSpans, IPrgSpanCommon prgSpan, MachineMajorType majorType, int index
		) {
			IPrgSpanCommon? span = prgSpans.ValueOrDefault(index);
			if (span==null)
				return false;
			if (prgSpan.PrgName!=span.PrgName)
				return false;
			if (majorType.LogNoSupport() && prgSpan.LogNo!=span.LogNo)
				return false;

			// Example: if the previous span ends where this one begins, runs the same program and
			// has block 10 while this one has 15, the range runs from 10 to 15 instead of 15
			// alone.
			Range<int> blockRange = Range.New(span.BlockNo, span.BlockNo);
			IPrgSpanCommon? prevSpan = prgSpans.ValueOrDefault(index - 1);
			// The null-forgiving access below is reached only when LinkedToPrev has confirmed
			// prevSpan is not null.
			if (span.LinkedToPrev(prevSpan)) {
				blockRange = Range.New(prevSpan!.BlockNo, span.BlockNo);
			}
			if (blockRange.Contains(prgSpan.BlockNo).Not())
				return false;

			return true;
		}


		/// <summary>
		/// 前のスパンに連結しているかどうか
		/// </summary>
		public static bool LinkedToPrev(this IPrgSpanCommon span, IPrgSpanCommon? prev) {
			return prev!=null
				&& prev.EndDate==span.BeginDate
				&& prev.PrgName==span.PrgName
				&& prev.BlockNo<span.BlockNo;
		}


		/// <summary>
		/// AiPrgSpan へ変換
		/// </summary>
		public static AiPrgSpan ToAiPrgSpan(this PrgSpan prgSpan, ICutResult result, PathResult? path = null) {
			if (path==null)
				path = result.TargetPathResult;
			PathPrgCodes pathCodes = result.PrgCodes[result.TargetPathNo];
			return prgSpan.ToAiPrgSpan(pathCodes[prgSpan.PrgName], path);
		}


		/// <summary>
		/// AiPrgSpan へ変換
		/// </summary>
		public static AiPrgSpan ToAiPrgSpan(
			this PrgSpan prgSpan, IList<string> prgCode, PathResult? path = null
		) {
			AiPrgSpan sut = new AiPrgSpan() {
				BeginDate = prgSpan.BeginDate,
				BlockNo = prgSpan.BlockNo,
				EndDate = prgSpan.EndDate,
				LogNo = prgSpan.LogNo,
				PrgName = prgSpan.PrgName,
				ToolNo = path?.ToolSpans?.FindByCutSpan(prgSpan)?.ToolNo ?? Tool.InvalidNo,
			};
			sut.CodeRows = sut.GetCodeRows(prgCode);
			return sut;
		}


		/// <summary>
		/// ブロック番号を更新
		/// </summary>
		/// <param name="prgSpan"></param>
		/// <param name="oldCode"></param>
		/// <param name="newCode"></param>
		public static void RefreshBlockNo(
			this PrgSpan prgSpan, IList<string>? oldCode, IList<string>? newCode
		) {
			// Conversion uses the old code and no path, so the tool number stays invalid; only the
			// recomputed block number is copied back onto the span.
			AiPrgSpan aiSpan = prgSpan.ToAiPrgSpan(oldCode, null);
			aiSpan.RefreshBlockNo(newCode);
			prgSpan.BlockNo = aiSpan.BlockNo;
		}


		/// <summary>
		/// ブロック番号を更新
		/// </summary>
		public static int RefreshBlockNo(
			int befoBlock, string prgName, IList<string>? oldCode
			, IList<string>? newCode
		) {

			AiPrgSpan CreateAiSpan() {
				AiPrgSpan aiSpan = new AiPrgSpan() {
					BlockNo = befoBlock,
					PrgName = prgName,
				};
				aiSpan.CodeRows = aiSpan.GetCodeRows(oldCode);
				return aiSpan;
			}

			AiPrgSpan aiSpan = CreateAiSpan();
			aiSpan.RefreshBlockNo(newCode);
			return aiSpan.BlockNo;
		}
	}
}
