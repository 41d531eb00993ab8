/*
 * Collects quantity and process-time totals per machine and month, then turns them into chart
 * series for a given drill-down state. Add accumulates values into DataItem entries keyed by
 * machine object and month. CreateSeries first builds one tag per bar: a state for each month of
 * the span on the Monthly graph, or otherwise one per machine group. It then sums the matching
 * items for each tag into process time, quantity, capacity and an overload flag.
 * CreateNextMcStates returns the same group states without computing any values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using JetBrains.Annotations;
using static Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.ViewerPlugin;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.AutoForecast
{
	class AutoForecastGraphSource
	{
		private readonly List<MachineInfo> _MachineInfos;
		private readonly YearMonth _SpanStart;
		private readonly YearMonth _ThisMonth;

		private readonly List<DataItem> _DataItems = new List<DataItem>();

		/// <summary>
		/// Monthly capacity of a machine is ProcessCapacity times this value; for example, a
		/// capacity of 8 gives 160.
		/// </summary>
		private readonly int _OperatingDaysPerMonth = 20;
		/// <summary>
		/// Number of months on the Monthly graph, counted from _SpanStart.
		/// </summary>
		private readonly int _YearMonthSize = AppValue.PastMonthsSize + AppValue.PlanMonthsSize;

		public AutoForecastGraphSeries Series { get; private set; } = new AutoForecastGraphSeries();

		public AutoForecastGraphSource(YearMonth thisMonth, IList<MachineInfo> machineInfos = null)
		{
			_ThisMonth = thisMonth;
			// The span starts PastMonthsSize months before thisMonth; with PastMonthsSize 3 and
			// month m, the span starts at m-3.
			_SpanStart = thisMonth.AddMonths(-1 * AppValue.PastMonthsSize);
			_MachineInfos = new List<MachineInfo>(machineInfos ?? Enumerable.Empty<MachineInfo>());
			// An extra entry is appended last, so Add also accepts AppValue.UnknownStr as an id; a
			// real machine with the same McId would still be found first.
			_MachineInfos.Add(new MachineInfo() { McId = AppValue.UnknownStr, Country = AppValue.UnknownStr, Company = AppValue.UnknownStr });
		}

		/// <summary>
		/// Calls to Add are serialized on the instance lock, so the lookup and insert of one call
		/// do not interleave with another.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Add(string mcId, YearMonth yearMonth, double quantity, double processTime)
		{
			// Ids that match no known machine are dropped without error.
			var mcInfo = _MachineInfos.FirstOrDefault(x => x.McId == mcId);
			if (mcInfo is null)
			{
				return;
			}

			// Items are matched by machine object identity, which stays consistent because the
			// lookup above always returns the first entry for an id.
			var target = _DataItems.FirstOrDefault(x => ReferenceEquals(x.MachineInfo, mcInfo) && x.YearMonth == yearMonth);
			if (target is null)
			{
				_DataItems.Add(new DataItem(mcInfo, yearMonth, new GraphValue(quantity, processTime)));
				return;
			}

			// Repeated adds for the same machine and month are summed in place.
			target.GraphValue.Add(quantity, processTime);
		}

		public List<AutoForecastGraphState> CreateNextMcStates(AutoForecastGraphState state)
		{
			var curMcs = _MachineInfos.Where(x => x.IsMatch(state)).ToList();
			var (nextStates, _) = CreateMcFilterTags(state, curMcs);
			return nextStates;
		}

		public void CreateSeries(AutoForecastGraphState state)
		{
			var series = new AutoForecastGraphSeries();
			var curMcs = _MachineInfos.Where(x => x.IsMatch(state)).ToList();

			// On the Monthly graph each tag is a SingleMonth state for one month of the span;
			// otherwise each tag is a machine group one level below the current filter.
			if (state.GraphType.Equals(AutoForecastGraphType.Monthly))
			{

				for (var i = 0; i < _YearMonthSize; i++)
				{
					var curYm = _SpanStart.AddMonths(i);

                    series.Tags.Add(state.CreateNextState(curYm));
					series.XLabels.Add(curYm.ToStringInTwoLines());

				}


			}
			else
			{
				var (nextStates, xLabels) = CreateMcFilterTags(state, curMcs);
				series.Tags.AddRange(nextStates);
				series.XLabels.AddRange(xLabels);
			}

			foreach (var nextState in series.Tags)
			{
				// A tag whose YearMonth is default matches items of every month.
				var dataItems = _DataItems.Where(x => x.IsMatch(nextState)).ToList();
				series.ProcessTimeSeries.Add(dataItems.Select(x => x.GraphValue).Sum(x => x.ProcessTime));
				series.QuantitySeries.Add(dataItems.Select(x => x.GraphValue).Sum(x => x.Quantity));
				// Each distinct machine with any nonzero value adds its monthly capacity once,
				// even when items from several months match. For example, active machines with
				// capacities 8 and 5 give (8+5)*20 = 260.
				var capaSum = dataItems.Where(x => x.GraphValue.ProcessTime > 0.0 || x.GraphValue.Quantity > 0.0)
					.Select(x => x.MachineInfo.McId).Distinct()
					.Select(x => (_MachineInfos.FirstOrDefault(y => y.McId.Equals(x))?.ProcessCapacity ?? 0.0) * _OperatingDaysPerMonth)
					.Sum();
				series.CapacitySeries.Add(capaSum);
				// Overload is true if any item from the current month onward has process time
				// above its machine's monthly capacity, for example 170 > 160. Past months and
				// machines with zero or negative capacity never count.
				series.OverloadSeries.Add(dataItems.Any(x =>
				{
					if (x.YearMonth < _ThisMonth)
					{
						return false;
					}

					if (x.MachineInfo.ProcessCapacity <= 0.0)
					{
						return false;
					}

					return x.GraphValue.ProcessTime > (x.MachineInfo.ProcessCapacity * _OperatingDaysPerMonth);
				}));
			}


			// Series is replaced in one assignment after all of its lists are filled.
			Series = series;
		}

		/// <summary>
		/// Returns states and labels in matching order. Apart from None, the next level's value is
		/// both the state key and the label, with groups in order of first appearance.
		/// </summary>
		private static (List<AutoForecastGraphState> nextStates, List<string> xLabels) CreateMcFilterTags(AutoForecastGraphState state, List<MachineInfo> targetMcs)
		{
			if (state.FilterType.Equals(ForecastGraphFilterType.None))
			{
				return CreateNoneTags(state, targetMcs);
			}

			var xLabels = new List<string>();
			var nextStates = new List<AutoForecastGraphState>();
			foreach (var (key, _) in targetMcs.GroupBy(x => state.FilterType switch
			{
				ForecastGraphFilterType.Factory => x.Building,
				ForecastGraphFilterType.Building => x.LineName,
				ForecastGraphFilterType.LineName => x.Name,
				_ => "this is error"
			}))
			{
				nextStates.Add(state.CreateNextState(key));
				xLabels.Add(key);
			}

			return (nextStates, xLabels);
		}


		/// <summary>
		/// Builds three groups in a fixed order: own-company machines by country, company and
		/// factory, then other companies by country and company, then unknown machines under a
		/// shared label.
		/// </summary>
		private static (List<AutoForecastGraphState> nextStates, List<string> xLabels) CreateNoneTags(AutoForecastGraphState state, List<MachineInfo> targetMcs)
		{

            var groupByFactoryAtMyCompany = targetMcs.Where(x => x.IsMyCompany).GroupBy(mc => new { mc.Country, mc.Company, mc.Factory });
            var groupByCompanyAtOtherCompanies = targetMcs.Where(x => x.IsMyCompany.Not() && x.IsUnknown().Not()).GroupBy(mc => new { mc.Country, mc.Company });
            var groupByFactoryAtUnknown = targetMcs.Where(x => x.IsUnknown()).GroupBy(mc => new { mc.Country, mc.Company, mc.Factory });


            var xLabels = new List<string>();
            var nextStates = new List<AutoForecastGraphState>();

            xLabels = new List<string>();
            foreach (var factory in groupByFactoryAtMyCompany)
            {
                nextStates.Add(state.CreateNextState(factory.Key.Country, factory.Key.Company, factory.Key.Factory));
                xLabels.Add($"{factory.Key.Country}\n{factory.Key.Company}\n{factory.Key.Factory}");
            }

            foreach (var company in groupByCompanyAtOtherCompanies)
            {
                // Other companies are not split by factory, so the factory key is empty.
                nextStates.Add(state.CreateNextState(company.Key.Country, company.Key.Company, ""));
                xLabels.Add($"{company.Key.Country}\n{company.Key.Company}");
            }

            foreach (var factory in groupByFactoryAtUnknown)
            {
                nextStates.Add(state.CreateNextState(factory.Key.Country, factory.Key.Company, factory.Key.Factory));
                xLabels.Add(AppValue.UnknownDisplayStrForXLabel);
            }

            return (nextStates, xLabels);
		}


		private class DataItem
		{
			public DataItem(MachineInfo machineInfo, YearMonth yearMonth, GraphValue graphValue)
			{
				MachineInfo = machineInfo;
				YearMonth = yearMonth;
				GraphValue = graphValue;
			}

			public MachineInfo MachineInfo { get; }
			public YearMonth YearMonth { get; }
			public GraphValue GraphValue { get; }

			/// <summary>
			/// Combines the machine test with a month test.
			/// </summary>
			public bool IsMatch(AutoForecastGraphState state)
			{
				if (MachineInfo.IsMatch(state).Not())
				{
					return false;
				}

				// A default month on the state means the month is not constrained.
				if (state.YearMonth == default(YearMonth))
				{
					return true;
				}
				return YearMonth == state.YearMonth;
			}
		}

		/// <summary>
		/// Mutable accumulator shared by all Add calls for one machine and month.
		/// </summary>
		private class GraphValue
		{
			public GraphValue(double quantity, double processTime)
			{
				Quantity = quantity;
				ProcessTime = processTime;
			}

			public double Quantity { get; private set; }
			public double ProcessTime { get; private set; }

			public void Add(double quantity, double processTime)
			{
				Quantity += quantity;
				ProcessTime += processTime;
			}
		}
	}
}
