/*
 * Distinguishes the month-by-month chart from the chart for a single month, with extension methods
 * that test which mode a value holds.
 */
namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.AutoForecast
{
	internal enum AutoForecastGraphType
	{
		Monthly,
		SingleMonth,
	}


	internal static class AutoForecastGraphTypeMixin
	{
		public static bool IsMonthly(this AutoForecastGraphType type)
		{
			return type.Equals(AutoForecastGraphType.Monthly);
		}


		public static bool IsSingleMonth(this AutoForecastGraphType type)
		{
			return type.Equals(AutoForecastGraphType.SingleMonth);
		}
	}
}
