using System;

namespace Ralvero.VALVARIO.KMLib
{
	/// <summary> Server-side file paths (see RemoteFolders for the folders). </summary>
	public static class RemoteFiles
	{
		/// <summary> Zip of a folder's .bin files, unpacked into that folder by the file cache. </summary>
		public const string BinZip = "Bin.zip";

		public static string Operation() => "Operation.db";

		/// <summary> One operation file a day. </summary>
		public static string Operation(string mcId, DateTime date) => $@"{RemoteFolders.McDay(mcId, date)}\{Operation()}";

		/// <summary> One file a day; without a McId only the file name. </summary>
		public static string ObjectDetection(string mcId, DateTime date)
		{
			var name = $"ObjectDetection_{date:yyyyMMdd}.db";
			return mcId == null ? name : $@"{RemoteFolders.McDay(mcId, date)}\{name}";
		}

		public static string McProcess(string mcId, DateTime beginDate, string fileName, string ext)
			=> $@"{RemoteFolders.McProcess(mcId, beginDate)}\{fileName}.{ext}";

		public static string McProcess(string mcId, DateTime beginDate, int pathNo, string fileName, string ext)
			=> $@"{RemoteFolders.McProcess(mcId, beginDate, pathNo)}\{fileName}.{ext}";

		public static string McProcessGeneralDb(string mcId, DateTime beginDate) => McProcess(mcId, beginDate, "General", "db");

		public static string McProcessDataDb(string mcId, DateTime beginDate) => McProcess(mcId, beginDate, "Data", "db");

		public static string HighSamplingTrendFileName(int index) => $"Trend{index}.bin";

		public static string HighSamplingJudgeFileName(int index) => $"Judge{index}.bin";

		public static string HighSamplingTrendFileNameForNoiseFilter(int index) => $"TrendNoiseFilter{index}.bin";
	}
}
