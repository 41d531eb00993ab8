/*
 * Holds the position of the forecast chart: a month, the graph type, the filter level and the path
 * Country, Company, Factory, Building, LineName, Mc. The CreateNextState overloads never change
 * the state they are called on. Each one clones it, sets the chosen path fields or month, and for
 * path drills moves FilterType one level down through GetDownType. ToDrillUpState moves one level
 * up and then calls Validate, which clears the fields below the new level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using JetBrains.Annotations;
using static Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.ViewerPlugin;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.AutoForecast
{
	class AutoForecastGraphState
	{
		/// <summary>
		/// Starts as the current month, not default(YearMonth), so a new state is tied to one
		/// month.
		/// </summary>
		public YearMonth YearMonth { get; set; } = new YearMonth(DateTime.Today);

		public AutoForecastGraphType GraphType { get; set; }

		public ForecastGraphFilterType FilterType { get; set; }

		public string Country { get; set; } = "";

		public string Company { get; set; } = "";

		public string Factory { get; set; } = "";

		public string Building { get; set; } = "";

		public string LineName { get; set; } = "";

		public string Mc { get; set; } = "";

		public string DisplayStr
		{
			get
			{
				// Checked before the filter type, so a state with the unknown country shows the
				// unknown text at every level.
				if (IsUnknown)
				{
					return AppValue.UnknownDisplayStr;
				}

				if (FilterType.Equals(ForecastGraphFilterType.None))
				{
					return ResStr(1);
				}

				// Joins the non-blank path parts; with Country "X", Company "Y" and the rest
				// empty, the result is "X > Y".
				return new List<string>() { Country, Company, Factory, Building, LineName, Mc }.Where(x => x.IsNullOrWhiteSpace().Not()).JoinStr(" > ");
			}
		}


		public bool IsCompleted
		{
			get
			{
				// Complete only when the month is set and all six path fields are non-blank.
				if (YearMonth == default(YearMonth)) return false;

				if (Country.IsNullOrWhiteSpace()) return false;
				if (Company.IsNullOrWhiteSpace()) return false;
				if (Factory.IsNullOrWhiteSpace()) return false;
				if (Building.IsNullOrWhiteSpace()) return false;
				if (LineName.IsNullOrWhiteSpace()) return false;
				if (Mc.IsNullOrWhiteSpace()) return false;

				return true;
			}
		}

		/// <summary>
		/// Decided from Country alone.
		/// </summary>
		public bool IsUnknown
		{
			get
			{
				return Country == AppValue.UnknownStr;
			}
		}


		[NotNull]
		public AutoForecastGraphState Clone()
		{
			return new AutoForecastGraphState()
			{
				YearMonth = YearMonth,
				Country = Country,
				Company = Company,
				Factory = Factory,
				Building = Building,
				LineName = LineName,
				Mc = Mc,
				GraphType = GraphType,
				FilterType = FilterType,
			};
		}


		[NotNull]
		public AutoForecastGraphState CreateNextState(string countryKey, string companyKey, string factoryKey)
		{
			var next = Clone();
			next.Country = countryKey;
			next.Company = companyKey;
			next.Factory = factoryKey;
			// Sets three path levels at once, but FilterType moves down only one level.
			next.FilterType = FilterType.GetDownType();
			return next;
		}


		[NotNull]
		public AutoForecastGraphState CreateNextState(YearMonth nextYM)
		{
			var next = Clone();
			next.YearMonth = nextYM;
			// A month drill keeps the filter and path and switches to SingleMonth.
			next.GraphType = AutoForecastGraphType.SingleMonth;
			return next;
		}


		[NotNull]
		public AutoForecastGraphState CreateNextState(string nextKey)
		{
			var next = Clone();

			next.FilterType = FilterType.GetDownType();
			// The switch uses the current, pre-drill FilterType to choose which field gets the
			// key; None fills Factory. Any other value throws.
			switch (FilterType)
			{
				case ForecastGraphFilterType.None:
					next.Factory = nextKey;
					break;
				case ForecastGraphFilterType.Factory:
					next.Building = nextKey;
					break;
				case ForecastGraphFilterType.Building:
					next.LineName = nextKey;
					break;
				case ForecastGraphFilterType.LineName:
					next.Mc = nextKey;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			return next;
		}


		[NotNull]
		public AutoForecastGraphState ToDrillUpState()
		{
			var up = Clone();


			up.FilterType = FilterType.GetUpType();
			// Clears the path fields below the level that GetUpType returned.
			up.Validate();


			return up;
		}


		/// <summary>
		/// Compares the month, the path from Country to LineName, the graph type and the filter
		/// type.
		/// </summary>
		public bool IsEqual(AutoForecastGraphState other)
		{
			if (other is null)
			{
				return false;
			}

			if (YearMonth != other.YearMonth)
			{
				return false;
			}

			if (Country != other.Country)
			{
				return false;
			}

			if (Company != other.Company)
			{
				return false;
			}

			if (Factory != other.Factory)
			{
				return false;
			}

			if (Building != other.Building)
			{
				return false;
			}

			if (LineName != other.LineName)
			{
				return false;
			}

			if (GraphType != other.GraphType)
			{
				return false;
			}

			if (FilterType != other.FilterType)
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// Clears fields below FilterType. With Building, for example, LineName and Mc become empty
		/// and Building stays; with None, every path field is cleared.
		/// </summary>
		public void Validate()
		{
			Mc = "";
			if (FilterType.Equals(ForecastGraphFilterType.LineName))
			{
				return;
			}

			LineName = "";
			if (FilterType.Equals(ForecastGraphFilterType.Building))
			{
				return;
			}

			Building = "";
			if (FilterType.Equals(ForecastGraphFilterType.Factory))
			{
				return;
			}

			Factory = "";
			Company = "";
			Country = "";
		}


		/// <summary>
		/// Looks up numbered text in the resources under the key "AutoForecastGraphState".
		/// </summary>
		private static string ResStr(int no)
		{
			return ViewerPlugin.ResStr.Get("AutoForecastGraphState", no);
		}
	}
}
