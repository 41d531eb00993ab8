/*
 * Maps one row of the CutSpan table and turns it into a CutSpan dated from a given cut start. The
 * stored tool span index is handed back through an out parameter.
 */
using System;
using Ralvero.VALVARIO.KMLib.Work;
using System.Data.Linq.Mapping;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Work
{
	/// <summary>
	/// 本当の加工区間情報
	/// DB管理用クラス
	/// </summary>
	[Table(Name = nameof(CutSpan))]
	internal class CutSpanDb
	{
		[Column(IsPrimaryKey = true)]
		public long No
		{
			get;
			set;
		}

		[Column(CanBeNull = false)]
		public long ToolSpanIndex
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

		public CutSpan ToCutSpan(DateTime cutBeginDate,out int index)
		{
			var ret = new CutSpan();
			index = (int)ToolSpanIndex;
			// Stored times are offsets from the cut start: with a start of 10:00:00 and BeginMsec
			// 1500, BeginDate becomes 10:00:01.5.
			ret.BeginDate = cutBeginDate.AddMilliseconds(BeginMsec);
			ret.EndDate = cutBeginDate.AddMilliseconds(EndMsec);
			return ret;
		}
	}
}
