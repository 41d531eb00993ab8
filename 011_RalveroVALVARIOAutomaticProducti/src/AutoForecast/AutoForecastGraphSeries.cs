/*
 * Parallel lists for the graph's bars: entry i of every list belongs to the same bar. Callers must
 * add to all six lists together so their counts stay equal.
 */
using System.Collections.Generic;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.AutoForecast
{
	/// <summary>One bar per entry: its drill-down state, label and values.</summary>
	class AutoForecastGraphSeries
	{
		public List<AutoForecastGraphState> Tags { get; } = new List<AutoForecastGraphState>();

		public List<string> XLabels { get; } = new List<string>();

		public List<double> ProcessTimeSeries { get; } = new List<double>();

		public List<double> QuantitySeries { get; } = new List<double>();

		public List<double> CapacitySeries { get; } = new List<double>();

		public List<bool> OverloadSeries { get; } = new List<bool>();
	}
}
