/*
 * Moves the drill-down level one step down or up along None, Factory, Building, LineName. Both
 * ends saturate: going down from LineName stays at LineName, and going up from None stays at None.
 */
namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.AutoForecast
{
	internal static class ForecastGraphFilterTypeMixIn
	{
		/// <summary>One level down; LineName is the lowest (its bars are machines).</summary>
		public static ForecastGraphFilterType GetDownType(this ForecastGraphFilterType type)
		{
			return type switch
			{
				ForecastGraphFilterType.None => ForecastGraphFilterType.Factory,
				ForecastGraphFilterType.Factory => ForecastGraphFilterType.Building,
				_ => ForecastGraphFilterType.LineName,
			};
		}

		/// <summary>
		/// Reverses GetDownType, except at the two ends.
		/// </summary>
		public static ForecastGraphFilterType GetUpType(this ForecastGraphFilterType type)
		{
			return type switch
			{
				ForecastGraphFilterType.LineName => ForecastGraphFilterType.Building,
				ForecastGraphFilterType.Building => ForecastGraphFilterType.Factory,
				_ => ForecastGraphFilterType.None,
			};
		}
	}
}
