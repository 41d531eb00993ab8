/*
 * Describes one row of the cycle-time analysis grid as a class whose properties carry GridDisplay
 * attributes, and answers which of those columns are select or historical ones. GetInfos reads
 * those attributes through GridDisplayInfo.GetDisplayColumns to build the column list, and the
 * GetInfosWithout variants filter that list. IsHistoricalDataClm decides from substrings of a
 * property name whether a column holds historical data, and IsProcessHistClm and
 * IsCycleTimeHistClm narrow that test by data type. GridDisplayAttribute at the end supplies the
 * resource table that the base attribute resolves against.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ralvero.Common.Data;

using Ralvero.VALVARIO.KMV.DataSources;

namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis
{
	public class CycleTimeAnalysisColumns : ColumnsBase
	{
		/// <summary>
		/// Returns null for every graphItemInfo, so this row type supplies no value before a graph
		/// value is fetched.
		/// </summary>
		public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo)
		{
			return null;
		}

		#region list column

		#region 1 select
		/// <summary>
		/// 印刷一覧チェックボックス
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 28, ColumnOrder = 1, IsDisplay = true, IsSortEnable = false)]
		public bool IsSelected { get; set; }
		#endregion

		#region Id
		/// <summary>
		/// No
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 1, ColumnOrder = 1, IsDisplay = false, IsSortEnable = true)]
		public string Id { get; set; }
		#endregion

		#region Country
		/// <summary>
		/// 国
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 4, ColumnOrder = 2, IsDisplay = true, IsSortEnable = true)]
		public string Country { get; set; }
		#endregion

		#region Company
		/// <summary>
		/// 会社名
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 5, ColumnOrder = 3, IsDisplay = true, IsSortEnable = true)]
		public string Company { get; set; }
		#endregion

		#region FactoryName
		/// <summary>
		/// 工場名
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 6, ColumnOrder = 4, IsDisplay = true, IsSortEnable = true)]
		public string Factory { get; set; }
		#endregion

		#region Building
		/// <summary>
		/// 建屋
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 7, ColumnOrder = 5, IsDisplay = true, IsSortEnable = true)]
		public string Building { get; set; }
		#endregion

		#region LineName
		/// <summary>
		/// ライン名
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 8, ColumnOrder = 6, IsDisplay = true, IsSortEnable = true)]
		public string LineName { get; set; }
		#endregion

		#region MachineryName
		/// <summary>
		/// 機械名
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 9, ColumnOrder = 7, IsDisplay = true, IsSortEnable = true)]
		public string MachineryName { get; set; }
		#endregion

		#region PathNo
		/// <summary>
		/// 系統No
		/// </summary>
		[GridDisplay(IsDetail = true, Resource = 3, ColumnOrder = 8, IsDisplay = true, IsSortEnable = true)]
		public int PathNo { get; set; }
		#endregion

		#region MainPrgName
		/// <summary>
		/// 主制御プログラム名
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 10, ColumnOrder = 9, IsDisplay = true, IsSortEnable = true)]
		public string MainPrgName { get; set; }
		#endregion

		#region PartsNum
		/// <summary>
		/// 部品図番
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 11, ColumnOrder = 10, IsDisplay = true, IsSortEnable = true)]
		public string PartsNum { get; set; }
		#endregion

		#region PartsName
		/// <summary>
		/// 部品名
		/// </summary>
		[GridDisplay(IsDetail = true, Resource = 12, ColumnOrder = 11, IsDisplay = true, IsSortEnable = true)]
		public string PartsName { get; set; }
		#endregion

		#region ProcessName
		/// <summary>
		/// 加工方法
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 13, ColumnOrder = 12, IsDisplay = true, IsSortEnable = true)]
		public string ProcessName { get; set; }
		#endregion

		#region WorkMaterial
		/// <summary>
		/// ワーク材質
		/// </summary>
		[GridDisplay(IsDetail = true, Resource = 14, ColumnOrder = 13, IsDisplay = true, IsSortEnable = true)]
		public string WorkMaterial { get; set; }
		#endregion

		#region ProcessTimeMid
		/// <summary>
		/// 加工時間（中央値）
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 15, ColumnOrder = 14, IsDisplay = true, IsSortEnable = true, Format = "0.0")]
		public double ProcessTimeMid { get; set; }

		/// <summary>
		/// The process-time columns for one month, six months and one year later, and their ratios,
		/// share ColumnOrder 14 with ProcessTimeMid. They are nullable so a row can have no
		/// historical value, and they cannot be sorted.
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 22, ColumnOrder = 14, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? ProcessTimeOneMonthLater { get; set; }

		[GridDisplay(IsDetail = false, Resource = 24, ColumnOrder = 14, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? ProcessTimeSixMonthLater { get; set; }

		[GridDisplay(IsDetail = false, Resource = 26, ColumnOrder = 14, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? ProcessTimeOneYearLater { get; set; }

		[GridDisplay(IsDetail = false, Resource = 23, ColumnOrder = 14, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? ProcessTimeOneMonthLaterRatio { get; set; }

		[GridDisplay(IsDetail = false, Resource = 25, ColumnOrder = 14, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? ProcessTimeSixMonthLaterRatio { get; set; }

		[GridDisplay(IsDetail = false, Resource = 27, ColumnOrder = 14, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? ProcessTimeOneYearLaterRatio { get; set; }
		#endregion

		#region FastFeedTimeMid
		/// <summary>
		/// 早送り時間（中央値）
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 16, ColumnOrder = 15, IsDisplay = true, IsSortEnable = true, Format = "0.0")]
		public double FastFeedTimeMid { get; set; }
		#endregion

		#region AtcApcTimeMid
		/// <summary>
		/// ATC/APC時間（中央値）
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 17, ColumnOrder = 16, IsDisplay = true, IsSortEnable = true, Format = "0.0")]
		public double AtcApcTimeMid { get; set; }
		#endregion

		#region PauseTimeAve
		/// <summary>
		/// ﾎﾟｰｽﾞ時間(平均値)
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 18, ColumnOrder = 17, IsDisplay = true, IsSortEnable = true, Format = "0.0")]
		public double PauseTimeAve { get; set; }
		#endregion

		#region AutomaticTimeScaleFactor
		/// <summary>
		/// 度数(混合率)
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 19, ColumnOrder = 18, IsDisplay = true, IsSortEnable = true, Format = "0.00000")]
		public double AutomaticTimeScaleFactor { get; set; }
		#endregion

		#region CycleTime
		/// <summary>
		/// サイクルタイム
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 21, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0.0")]
		public double CycleTime
		{
			// Read-only and computed on each read, so it always matches its four parts. For
			// example, 60.0 + 5.0 + 3.5 + 1.5 gives 70.0.
			get
			{
				return ProcessTimeMid + FastFeedTimeMid + AtcApcTimeMid + PauseTimeAve;
			}
		}

		/// <summary>
		/// The historical cycle-time columns share ColumnOrder 19 with CycleTime. Unlike CycleTime
		/// they are stored values, not recomputed from the historical process-time values.
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 39, ColumnOrder = 19, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? CycleTimeOneMonthLater { get; set; }

		[GridDisplay(IsDetail = false, Resource = 40, ColumnOrder = 19, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? CycleTimeSixMonthLater { get; set; }

		[GridDisplay(IsDetail = false, Resource = 41, ColumnOrder = 19, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? CycleTimeOneYearLater { get; set; }

		[GridDisplay(IsDetail = false, Resource = 42, ColumnOrder = 19, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? CycleTimeOneMonthLaterRatio { get; set; }

		[GridDisplay(IsDetail = false, Resource = 43, ColumnOrder = 19, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? CycleTimeSixMonthLaterRatio { get; set; }

		[GridDisplay(IsDetail = false, Resource = 44, ColumnOrder = 19, IsDisplay = true, IsSortEnable = false, Format = "0.0")]
		public double? CycleTimeOneYearLaterRatio { get; set; }
		#endregion

		#region PotentialPositionerParallelSum
		/// <summary>
		/// The potential columns below also use ColumnOrder 19 but, unlike the historical ones, can
		/// be sorted.
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 29, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0.0")]
		public double PotentialPositionerParallelSum { get; set; }
		#endregion

		#region PotentialPositionerParallelMid
		[GridDisplay(IsDetail = false, Resource = 30, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0.0")]
		public double PotentialPositionerParallelMid { get; set; }
		#endregion

		#region PotentialSearch40Sum
		[GridDisplay(IsDetail = false, Resource = 31, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0.0")]
		public double PotentialSearch40Sum { get; set; }
		#endregion

		#region PotentialSearch40Mid
		[GridDisplay(IsDetail = false, Resource = 32, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0.0")]
		public double PotentialSearch40Mid { get; set; }
		#endregion

		#region プログラム評価点数
		/// <summary>
		/// Format "0; " has a positive/zero section and a negative section, so 0 shows as "0", 12
		/// as "12" and -3 as a single space.
		/// </summary>
		[GridDisplay(IsDetail = true, Resource = 33, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0; ")]
		public int ProgramEvaluatioOfTotal { get; set; }

		[GridDisplay(IsDetail = true, Resource = 34, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0; ")]
		public int ProgramEvaluatioOfCycleTime { get; set; }

		[GridDisplay(IsDetail = true, Resource = 35, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0; ")]
		public int ProgramEvaluatioOfPrg { get; set; }

		[GridDisplay(IsDetail = true, Resource = 36, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0; ")]
		public int ProgramEvaluatioOfFeature { get; set; }

		[GridDisplay(IsDetail = true, Resource = 37, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "0; ")]
		public int ProgramEvaluatioOfComment { get; set; }
		#endregion

		#region Featureファイル更新日
		/// <summary>
		/// The "/" in this format is the .NET date-separator placeholder, so the shown separator
		/// follows the current culture. The value is a DateTimeOffset, while UpdateDate below is a
		/// DateTime.
		/// </summary>
		[GridDisplay(IsDetail = true, Resource = 38, ColumnOrder = 19, IsDisplay = true, IsSortEnable = true, Format = "yy/MM/dd HH:mm:ss")]
		public DateTimeOffset FeatureEditedDate { get; set; }
		#endregion

		#region UpdateDate
		/// <summary>
		/// サイクルタイム更新日
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 20, ColumnOrder = 20, IsDisplay = true, IsSortEnable = true, Format = "yy/MM/dd HH:mm:ss")]
		public DateTime UpdateDate { get; set; }
		#endregion

		#region McId
		/// <summary>
		/// 管理No
		/// </summary>
		[GridDisplay(IsDetail = false, Resource = 2, ColumnOrder = 21, IsDisplay = true, IsSortEnable = true)]
		public string McId { get; set; }
		#endregion
		#endregion

		#region 一覧メソッド

		/// <summary>
		/// Every other list method builds on this one. AccountLengthUnit is passed through as null
		/// when App.Service is null.
		/// </summary>
		public static List<GridDisplayInfo> GetInfos()
		{
			return GridDisplayInfo.GetDisplayColumns(typeof(CycleTimeAnalysisColumns), App.Service?.AccountLengthUnit);
		}

		/// <summary>
		/// Drops the IsSelected checkbox column by comparing DisplayProperty with the property
		/// name.
		/// </summary>
		public static List<GridDisplayInfo> GetInfosWithoutSelect()
		{
			return GetInfos()
				.Where(x => !x.DisplayProperty.Equals(nameof(IsSelected)))
				.ToList();
		}

		/// <summary>
		/// Drops the checkbox column and every column for which IsHistoricalDataClm is true.
		/// </summary>
		public static List<GridDisplayInfo> GetInfosWithoutSelectAndHistorical()
		{
			return GetInfos()
				.Where(x => !(x.DisplayProperty.Equals(nameof(IsSelected)) || IsHistoricalDataClm(x.DisplayProperty)))
				.ToList();
		}

		/// <summary>
		/// Returns true only when propertyName contains the key of at least one
		/// HistoricalDataTypeMixIn entry and also contains at least one HistoryDataClmStrings
		/// entry. propertyName must not be null, because Contains is called on it.
		/// </summary>
		public static bool IsHistoricalDataClm(string propertyName)
		{
			if (HistoricalDataTypeMixIn.GetAll().All(x => !propertyName.Contains(x.GetKey())))
			{
				return false;
			}

			if (!HistoryDataClmStrings.Any(propertyName.Contains))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds a new list on each access, so callers cannot change the entries seen by later
		/// calls.
		/// </summary>
		static List<string> HistoryDataClmStrings
		{
			get
			{
				return new List<string>()
				{
					"Month,",
					"Later",
				};
			}
		}

		/// <summary>
		/// Requires both the general historical test and the ProcessTime key of HistoricalDataType
		/// in the name.
		/// </summary>
		public static bool IsProcessHistClm(string propertyName)
		{
			if (!IsHistoricalDataClm(propertyName)) return false;

			if (!propertyName.Contains(HistoricalDataType.ProcessTime.GetKey()))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Same test as IsProcessHistClm, but with the CycleTime key of HistoricalDataType.
		/// </summary>
		public static bool IsCycleTimeHistClm(string propertyName)
		{
			if (!IsHistoricalDataClm(propertyName)) return false;

			if (!propertyName.Contains(HistoricalDataType.CycleTime.GetKey()))
			{
				return false;
			}

			return true;
		}
		#endregion
	}

	/// <summary>
	/// Gives the base attribute App.ResStr as its resource table. Since this attribute is declared
	/// in this namespace, the GridDisplay usages above resolve to it.
	/// </summary>
	public sealed class GridDisplayAttribute : GridDisplayAttributeBase
	{
		protected override Ralvero.Common.ResString ResString => App.ResStr;
	}
}
