using System;
using System.Globalization;

namespace Ralvero.VALVARIO.KMLib
{
	/// <summary>
	/// Server-side folders, relative to the file root, laid out like the local cutting data:
	/// McId\yyyyMMdd\Cut_yyyyMMdd_HHmmss\[PathN\].
	/// </summary>
	public static class RemoteFolders
	{
		/// <summary> Prefix of the folder of path N (path 0 uses the cut folder itself). </summary>
		public const string McPath = "Path";

		public static string McDay(string mcId, DateTime date) => $@"{mcId}\{date:yyyyMMdd}";

		public static string McProcess(string mcId, DateTime beginDate) => $@"{McDay(mcId, beginDate)}\Cut_{beginDate:yyyyMMdd_HHmmss}";

		public static string McProcess(string mcId, DateTime beginDate, int pathNo)
			=> pathNo == 0 ? McProcess(mcId, beginDate) : $@"{McProcess(mcId, beginDate)}\{McPath}{pathNo}";

		public static string HighSamplingDataFolder(string mcId, DateTime beginDate, DateTime measStartDate)
			=> $@"{McProcess(mcId, beginDate)}\HighSampling_{measStartDate:yyyyMMdd_HHmmssfff}";

		/// <summary> Whether the path lies in a day folder (McId\yyyyMMdd\...), and that day as data and update date. </summary>
		public static (bool isDay, DateTime dataDate, DateTime updateTime) IsMcDay(string path)
		{
			var parts = (path ?? "").Split('\\', '/');
			if (parts.Length > 2 && DateTime.TryParseExact(parts[1], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day))
				return (true, day, day);
			return (false, default, default);
		}
	}
}
