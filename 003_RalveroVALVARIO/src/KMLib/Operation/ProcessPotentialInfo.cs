/*
 * Holds the results for one inspection period: the share of time judged improvable for each cause,
 * plus the source and update time of the standard conditions. It only carries data and has no
 * behavior.
 */
namespace Ralvero.VALVARIO.KMLib.Operation
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using Ralvero.Common;
	using GalleVio;

	public class ProcessPotentialInfo
	{
		/// <summary>検査期間開始日代表値</summary>
		public DateTime BeginDate { get; set; }
		/// <summary>〜検査期間終了日</summary>
		public DateTime EndDate { get; set; }
		/// <summary> 潜在的に改善可能な切削時間の割合</summary>
		public float ImpPotential { get; set; }
		/// <summary> カット終了型の加工がされたか</summary>
		public bool IsCutEndType { get; set; }

		/// <summary> 水槽清掃のための液量減少 潜在的に改善可能な時間の割合</summary>
		public float EqualizePotential { get; set; }
		/// <summary> 早戻し割合が大きい 潜在的に改善可能な時間の割合</summary>
		public float TapFastRewindPotential { get; set; }
		/// <summary> 分割加工の割合が大きい  潜在的に改善可能な時間の割合</summary>
		public float AirCutPotential { get; set; }

		public string StandardCondCreateCompany { get; set; } = "";
		public DateTimeOffset StandardCondUpdateDate { get; set; } = PipeApp.DbDefaultDateTimeOffset;
		/// <summary>
		/// Starts at -1 rather than 0 when unset, unlike the other potential values, which start at
		/// the float default of 0.
		/// </summary>
		public float ChatterVibrationPotential { get; set; } = -1F;
	}
}
