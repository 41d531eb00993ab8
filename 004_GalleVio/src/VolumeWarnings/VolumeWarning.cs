/*
 * Holds one machine's process record for volume warnings and compares records by process fields,
 * machine id and cut start time. CalcWarning sets IsValid from whether a process time lies in a
 * given range.
 */
using System;
using System.Collections.Generic;

using Ralvero.Common;
using Ralvero.Common.Data;
using ShareLib;

namespace GalleVio.VolumeWarnings
{
	public class VolumeWarning : IProcessInfo
	{

		public DateTime CutBeginDate { get; set; }
		public String MainPrgName { get; set; }
		public String Material { get; set; }
		public String PartsCode { get; set; }
		public String PartsName { get; set; }
		public String ProcessName { get; set; }
		public String McId { get; set; }
		public bool IsValid { get; set; }
		/// <summary>
		/// 傾向▲未算出等のために
		/// </summary>
		public bool ExistData { get; set; }

		public String ComparisonStr()
		{
			// The key joins the IProcessInfo comparison string, McId and the cut start date
			// formatted by ToYYYYMMDD_HHMMSS, separated by commas.
			var items = new List<String>(){
				this.GetIProcessComparisonStr(),
				McId,
				CutBeginDate.ToYYYYMMDD_HHMMSS()
			};
			return items.JoinStr(",");
		}
		public static bool EqualsInfo(VolumeWarning v1, VolumeWarning v2)
		{
			return v1.ComparisonStr() == v2.ComparisonStr();
		}
		public static bool EqualsProcessAndId(VolumeWarning v1, VolumeWarning v2, bool beginDateCompa = true)
		{
			// Unlike ComparisonStr, this ignores the main program name, and the date check can be
			// turned off or compares dates through EqualsWithoutMsec.
			if (v1.GetIProcessComparisonStrIgnoreMainPrg() != v2.GetIProcessComparisonStrIgnoreMainPrg()) return false;
			if (v1.McId != v2.McId) return false;
			if (beginDateCompa)
			{
				if (!v1.CutBeginDate.EqualsWithoutMsec(v2.CutBeginDate)) return false;
			}
			return true;
		}
		public bool EqualsProcessAndId(VolumeWarning v2) { return EqualsProcessAndId(this, v2); }
		public bool EqualsProcessAndIdWithoutCutDate(VolumeWarning v2) { return EqualsProcessAndId(this, v2, false); }

		public void CalcWarning(double processTime, double rangeMinValue, double rangeMaxValue)
		{
			// Overwrites IsValid on every call, with the bounds handling left to IsBetween;
			// ExistData is not touched.
			IsValid = processTime.IsBetween(rangeMinValue, rangeMaxValue);
		}

	}
}
