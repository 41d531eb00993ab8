/*
 * Maps a row of the WelderFuncJobCodeSpan table, which holds a job code with begin and end stored
 * as millisecond offsets. ToStringSpan turns the row into a StringSpan dated from a given cut
 * start. An unset code is empty, both in code and by the column default.
 */
using System;
using System.Data.Linq.Mapping;
using GalleVio;
using Ralvero.Common;
using Ralvero.VALVARIO.KMLib.Mc;

namespace Ralvero.VALVARIO.KMLib.Work
{
	[Table(Name = "WelderFuncJobCodeSpan")]
	internal class WelderFuncJobCodeSpanDb
	{
		[Column(IsPrimaryKey = true)]
		public long No
		{
			get;
			set;
		}
		[Column(Name = nameof(BeginMsec),CanBeNull = false)]
		public long BeginMsec
		{
			get;
			set;
		}
		[Column(Name = nameof(EndMsec), CanBeNull = false)]
		public long EndMsec
		{
			get;
			set;
		}
		[Column(Name = nameof(WelderFuncJobCode), DbType = "TEXT DEFAULT ''")]
		public string WelderFuncJobCode
		{
			get;
			set;
		} = "";
		public StringSpan ToStringSpan(DateTime cutBeginDate)
		{
			var ret = new StringSpan();
			ret.Value = WelderFuncJobCode;
			// With a cut start of 09:00:00 and BeginMsec 2500, BeginDate becomes 09:00:02.5.
			ret.BeginDate = cutBeginDate.AddMilliseconds(BeginMsec);
			ret.EndDate = cutBeginDate.AddMilliseconds(EndMsec);
			return ret;
		}
	}
}
