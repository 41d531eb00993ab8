namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.AutoForecast
{
	/// <summary>
	/// Span and unknown-machine values of the auto-forecast graph. The plan span includes this
	/// month (this month and 5 more, as the load distribution's default span).
	/// </summary>
	internal static class AppValue
	{
		public const int PastMonthsSize = 6;

		public const int PlanMonthsSize = 6;

		/// <summary>Machine id, country and company of rows booked against no known machine.</summary>
		public const string UnknownStr = "*Unknown*";

		public static string UnknownDisplayStr => ViewerPlugin.ResStr.Get(nameof(AppValue), 1);

		public static string UnknownDisplayStrForXLabel => ViewerPlugin.ResStr.Get(nameof(AppValue), 2);
	}
}
