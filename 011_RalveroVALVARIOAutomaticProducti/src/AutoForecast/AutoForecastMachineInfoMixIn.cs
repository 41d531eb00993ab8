using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.AutoForecast
{
	internal static class AutoForecastMachineInfoMixIn
	{
		/// <summary>Every location key set in the state must equal the machine's; empty keys match all.</summary>
		public static bool IsMatch(this MachineInfo mcInfo, AutoForecastGraphState state)
		{
			return IsMatch(state.Country, mcInfo.Country)
				&& IsMatch(state.Company, mcInfo.Company)
				&& IsMatch(state.Factory, mcInfo.Factory)
				&& IsMatch(state.Building, mcInfo.Building)
				&& IsMatch(state.LineName, mcInfo.LineName)
				&& IsMatch(state.Mc, mcInfo.Name);
		}

		/// <summary>The catch-all machine for rows of unknown machine ids.</summary>
		public static bool IsUnknown(this MachineInfo mcInfo)
		{
			return mcInfo.McId == AppValue.UnknownStr;
		}

		static bool IsMatch(string key, string value)
		{
			return string.IsNullOrEmpty(key) || key == value;
		}
	}
}
