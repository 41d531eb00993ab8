/*
 * Maps a row of the ToolSpan table: one tool's usage span as millisecond offsets from the cut
 * start, plus a count, a maximum and a sum for each of four measured quantities. Counts are
 * integer columns, and maxima and sums are text columns that ToToolSpan parses to doubles. Column
 * names that contain a dot are bracketed so that SQL reads each one as a single identifier.
 */
using System;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.Common;
using System.Data.Linq.Mapping;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Work
{
	/// <summary>
	///     工具の使用区間
	///     DB管理用クラス
	/// </summary>
	[Table(Name = nameof(ToolSpan))]
	internal class ToolSpanDb
	{
		[Column(Name = nameof(No), IsPrimaryKey = true)]
		public long No
		{
			get;
			set;
		}
		[Column(CanBeNull = false)]
		public long ToolNo
		{
			get;
			set;
		}
		[Column(CanBeNull = false)]
		public long BeginMsec
		{
			get;
			set;
		}
		[Column(CanBeNull = false)]
		public long EndMsec
		{
			get;
			set;
		}
		/// <summary>
		/// The Load properties map to the CutForce columns, and in ToToolSpan they fill the Load
		/// statistics.
		/// </summary>
		[Column(Name = "[CutForce.Count]", CanBeNull = false)]
		public long LoadCount
		{
			get;
			set;
		}
		[Column(Name = "[CutRate.Count]", CanBeNull = false)]
		public long CutRateCount
		{
			get;
			set;
		}
		[Column(Name = "[FeedRate.Count]", CanBeNull = false)]
		public long FeedRateCount
		{
			get;
			set;
		}
		[Column(Name = "[RawCutForce.Count]", CanBeNull = false)]
		public long RawCutForceCount
		{
			get;
			set;
		}

		[Column(Name = "[CutForce.Max]", CanBeNull = false)]
		public string LoadMax
		{
			get;
			set;
		} = "";
		[Column(Name = "[CutForce.Sum]", CanBeNull = false)]
		public string LoadSum
		{
			get;
			set;
		} = "";
		[Column(Name = "[CutRate.Max]", CanBeNull = false)]
		public string CutRateMax
		{
			get;
			set;
		} = "";
		[Column(Name = "[CutRate.Sum]", CanBeNull = false)]
		public string CutRateSum
		{
			get;
			set;
		} = "";
		[Column(Name = "[FeedRate.Max]", CanBeNull = false)]
		public string FeedRateMax
		{
			get;
			set;
		} = "";
		[Column(Name = "[FeedRate.Sum]", CanBeNull = false)]
		public string FeedRateSum
		{
			get;
			set;
		} = "";
		[Column(Name = "[RawCutForce.Max]", CanBeNull = false)]
		public string RawCutForceMax
		{
			get;
			set;
		} = "";
		[Column(Name = "[RawCutForce.Sum]", CanBeNull = false)]
		public string RawCutForceSum
		{
			get;
			set;
		} = "";
		/// <summary>
		/// Nullable so that a row holding NULL can still be read. The column defaults to 0 in the
		/// table and the property defaults to 0 in code.
		/// </summary>
		[Column(Name = nameof(ToolIsH), DbType = "INT DEFAULT 0")]
		public int? ToolIsH
		{
			get;
			set;
		} = 0;
		public ToolSpan ToToolSpan(DateTime cutBeginDate)
		{
			// Counts are narrowed from long to int. ToolIsH is true only when the column holds 1,
			// so 0, NULL or 2 all give false.
			return new ToolSpan
			{
				ToolNo = ToolNo.ToInt(),
				BeginDate = cutBeginDate.AddMilliseconds(BeginMsec),
				EndDate = cutBeginDate.AddMilliseconds(EndMsec),
				Load = { Sum = StringMixIn.ToDbl(LoadSum), Count = (int)LoadCount, Max = StringMixIn.ToDbl(LoadMax) },
				CutRate = { Sum = StringMixIn.ToDbl(CutRateSum), Count = (int)CutRateCount, Max = StringMixIn.ToDbl(CutRateMax) },
				FeedRate = { Sum = StringMixIn.ToDbl(FeedRateSum), Count = (int)FeedRateCount, Max = StringMixIn.ToDbl(FeedRateMax) },
				RawCutForce = { Sum = StringMixIn.ToDbl(RawCutForceSum), Count = (int)RawCutForceCount, Max = StringMixIn.ToDbl(RawCutForceMax) },
				ToolIsH = ToolIsH == 1,
			};
		}
	}
}
