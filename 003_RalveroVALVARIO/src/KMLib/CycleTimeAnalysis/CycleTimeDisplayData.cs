/*
 * One row of the cycle-time analysis: an analysis record plus a selection flag and, for each
 * historical data type, figures over 24 past months. The constructor builds one
 * CycleTimeHistoricalData per type from the target month list. CalcData then feeds each one the
 * matching history together with this record's process and cycle times. Flat properties expose the
 * process-time and cycle-time entries for grid binding. The ratio helpers hold thresholds and
 * colours shared with the Excel export.
 */
using Ralvero.Common.Data;
using GalleVio.AutomaticProductionLoads;
using GalleVio.AzureDb;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis
{
	public class CycleTimeDisplayData : CycleTimeAnalysisInfo
	{
		public bool IsSelected { get; set; }
		/// <summary>
		/// These properties index HistoricalData directly and rely on the constructor creating an
		/// entry for each type.
		/// </summary>
		public double? ProcessTimeOneMonthLater => HistoricalData[HistoricalDataType.ProcessTime].OneMonthLater;
		public double? ProcessTimeSixMonthLater => HistoricalData[HistoricalDataType.ProcessTime].SixMonthLater;
		public double? ProcessTimeOneYearLater => HistoricalData[HistoricalDataType.ProcessTime].OneYearLater;
		public double? ProcessTimeOneMonthLaterRatio => HistoricalData[HistoricalDataType.ProcessTime].OneMonthLaterRatio;
		public double? ProcessTimeSixMonthLaterRatio => HistoricalData[HistoricalDataType.ProcessTime].SixMonthLaterRatio;
		public double? ProcessTimeOneYearLaterRatio => HistoricalData[HistoricalDataType.ProcessTime].OneYearLaterRatio;
		public double? CycleTimeOneMonthLater => HistoricalData[HistoricalDataType.CycleTime].OneMonthLater;
		public double? CycleTimeSixMonthLater => HistoricalData[HistoricalDataType.CycleTime].SixMonthLater;
		public double? CycleTimeOneYearLater => HistoricalData[HistoricalDataType.CycleTime].OneYearLater;
		public double? CycleTimeOneMonthLaterRatio => HistoricalData[HistoricalDataType.CycleTime].OneMonthLaterRatio;
		public double? CycleTimeSixMonthLaterRatio => HistoricalData[HistoricalDataType.CycleTime].SixMonthLaterRatio;
		public double? CycleTimeOneYearLaterRatio => HistoricalData[HistoricalDataType.CycleTime].OneYearLaterRatio;
		public Dictionary<HistoricalDataType, CycleTimeHistoricalData> HistoricalData { get; }
		public CycleTimeDisplayData()
		{
			var monthList = GetTargetMonthList();
			HistoricalData = new();
			HistoricalData.Initialize(
				HistoricalDataTypeMixIn.GetAll(),
				x => new CycleTimeHistoricalData(monthList, x));
		}
		public void CalcData(List<CycleTimeAnalysisHistoryData> histList)
		{
			// Keeps only history for the same machine that EqualsInfo also matches to this record.
			var targetHistList =
				histList
				.Where(x => x.McId == this.McId && x.EqualsInfo(this))
				.ToList();
			// Every type computes from the same filtered list, ProcessTimeMid and CycleTime.
			foreach (var (type, data) in HistoricalData)
			{
				data.CalcData(targetHistList, ProcessTimeMid, CycleTime);
			}
		}
		public static List<DateTime> GetTargetMonthList()
		{
			// Computed from the UTC clock on each call: first day of the month two years back
			// through first day of last month, inclusive, giving 24 months.
			var start = DateTime.UtcNow.AddYears(-2).ToFirstDayOfMonth();
			var end = DateTime.UtcNow.AddMonths(-1).ToFirstDayOfMonth();
			var ret = new List<DateTime>();
			for (var i = start; i <= end; i = i.AddMonths(1))
			{
				ret.Add(i);
			}
			// Newest first, which sets the month column order in the grid.
			ret.Sort((x, y) => y.CompareTo(x));
			return ret;
		}
		/// <summary>
		/// Suffixes matched with Contains against column property names to choose the colour-scaled
		/// columns.
		/// </summary>
		public static List<string> RatioPropertyNames => List.New("OneMonthLaterRatio", "SixMonthLaterRatio", "OneYearLaterRatio");
		public static List<(double min, Color color)> GetRatioColorRange()
		{
			return new List<(double min, Color color)>
			{
				(98, Color.ForestGreen),
				(102, Color.Yellow),
				(106, Color.OrangeRed),
			};
		}
		/// <summary>
		/// Values up to 98 give ForestGreen and values above 106 give OrangeRed. Values in between
		/// blend the two neighbouring colours by position.
		/// </summary>
		public static Color GetRatioColor(double value)
		{
			var range = GetRatioColorRange();
			var ret = range.First().color;
			foreach (var i in range.Indexes())
			{
				if (value <= range[i].min)
				{
					if (i == 0)
					{
						break;
					}
					// Example: 100 lies between 98 and 102, so ForestGreen is blended toward
					// Yellow with weight (100 - 98) / (102 - 98) = 0.5.
					ret = 
						range[i - 1].color
						.Blend(range[i].color, (value - range[i - 1].min)/ (range[i].min - range[i - 1].min));
					break;
				}
				// Passing a threshold takes its colour, so a value beyond the last threshold ends
				// as OrangeRed.
				ret = range[i].color;
			}
			return ret;
		}
	}
}
