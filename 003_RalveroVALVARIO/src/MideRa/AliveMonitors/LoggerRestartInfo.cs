/*
 * Records why and when a Logger or LoggerManager was restarted, and stores it in
 * LoggerRestartInfo.ini through ConfigBase, reading and writing through an IniFlow that maps each
 * property to an INI value.
 */
using Ralvero.Common.Data;
using GalleVio.ServiceArgses;
using Newtonsoft.Json;
using System;
using System.Linq.Expressions;

namespace Ralvero.VALVARIO.MideRa.AliveMonitors
{
	/// <summary>
	/// LoggerまたはLoggerManagerのリスタートに関する情報です。
	/// </summary>
	public class LoggerRestartInfo : ConfigBase
	{
		public AppRestartReason Reason { get; set; }
		public string McId { get; set; } = "";
		public bool IsLoggerManager { get; set; }
		public DateTimeOffset Date { get; set; }
		public string AppVersion { get; set; } = "";

		private IniFlow<LoggerRestartInfo> Flow
		{
			get
			{
				// The flow is rebuilt on each access and bound to this instance, and the second
				// argument of each Add is that property's default.
				var flow = new IniFlow<LoggerRestartInfo>(this);

				flow.Add(x => x.Reason, AppRestartReason.None);
				flow.Add(x => x.McId, "");
				flow.Add(x => x.IsLoggerManager, false);
				flow.Add(x => x.Date, new DateTimeOffset());
				flow.Add(x => x.AppVersion, "");

				return flow;
			}
		}

		protected override bool ReadInner(IniBase ini)
		{
			return Flow.Read(ini);
		}

		protected override bool WriteInner(IniBase ini, bool all)
		{
			return Flow.Write(ini, all);
		}

		/// <summary>
		/// The file is found with GetFile, so writer and reader use the same path for a given
		/// directory.
		/// </summary>
		public bool Write(System.IO.DirectoryInfo dir)
		{
			return Write(GetFile(dir));
		}

		public string AppName => IsLoggerManager ? "LoggerManager" : "Logger";

		/// <summary>
		/// This is static, so a reader can find the file without an instance.
		/// </summary>
		public static System.IO.FileInfo GetFile(System.IO.DirectoryInfo dir)
		{
			return dir.GetFile("LoggerRestartInfo.ini");
		}
	}
}
