namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.AutoForecast
{
	/// <summary>Drill-down level of the auto-forecast graph: the location key chosen last.</summary>
	internal enum ForecastGraphFilterType
	{
		None,
		Factory,
		Building,
		LineName,
	}
}
