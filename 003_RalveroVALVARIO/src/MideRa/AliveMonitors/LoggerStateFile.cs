/*
 * Keeps the Logger's health state in LoggerAliveState.ini in Dir. The file has separate sections
 * for the UI thread (time, free worker threads, process ID and machine ID), timestamps for the
 * logging thread and the NcLib thread, and a flag for a running version-up. The writer does
 * nothing until SetEnabled is called, and SetDisabled turns it off and deletes the file. Writes
 * and deletes are retried through 5.Retry. The reader loads each section the same way and falls
 * back to defaults for missing keys, so it can be polled from another process.
 */
using Ralvero.Common.Data;
using System;
using System.Runtime.CompilerServices;

namespace Ralvero.VALVARIO.MideRa.AliveMonitors
{
	/// <summary>
	/// Loggerの状態ファイルの基底クラスです。
	/// </summary>
	public abstract class LoggerStateFile
	{
		/// <summary>
		/// ディレクトリを取得・設定します。
		/// </summary>
		public System.IO.DirectoryInfo Dir { get; set; }

		/// <summary>
		/// 状態ファイルを返します。
		/// </summary>
		public System.IO.FileInfo File
		{
			// The file name differs from the LoggerManager state file, so both can live in one
			// directory.
			get { return Dir.GetFile("LoggerAliveState.ini"); }
		}

		/// <summary>
		/// Iniを作成して返します。
		/// </summary>
		protected Ini CreateIni()
		{
			// A new Ini is made per call and disposed by the using blocks below.
			return new Ini(File.FullName);
		}
	}

	/// <summary>
	/// Loggerの状態ファイル書き込みクラスです。
	/// </summary>
	public class LoggerStateFileWriter : LoggerStateFile
	{
		/// <summary>
		/// 活性状態ならtrueを返します。
		/// </summary>
		private bool Enabled { get; set; } = false;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void SetEnabled()
		{
			Enabled = true;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void SetDisabled()
		{
			// Clearing Enabled first, under the instance lock, stops a later write from creating
			// the deleted file again.
			Enabled = false;
			Delete();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		private void Delete()
		{
			5.Retry(() => File.Delete());
		}

		/// <summary>
		/// UiThreadの日付を更新します。
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void WriteForUiThread(string mcId)
		{
			//ご安全に

			if(Enabled.Not())
			{
				return;
			}

			5.Retry(() =>
			{
				// Only the worker-thread count is kept.
				System.Threading.ThreadPool.GetAvailableThreads(out var workerThreads, out var completionPortThreads);

				using(var ini = CreateIni())
				{
					ini.Section = "UiThread";
					ini.SetValue("UpdateDate", DateTime.Now);
					ini.SetValue("AvaliableThreadCount", workerThreads);
					ini.SetValue("ProcessId", Current.Process.Id);
					// The machine ID tells a reader which machine this Logger serves.
					ini.SetValue("McId", mcId);
				}
			});
		}

		/// <summary>
		/// LoggingThreadの日付を更新します。
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void WriteForLoggingThread()
		{
			if(Enabled.Not())
			{
				return;
			}

			5.Retry(() =>
			{
				using(var ini = CreateIni())
				{
					ini.Section = "LoggingThread";
					// The logging thread stamps the current time when it writes.
					ini.SetValue("UpdateDate", DateTime.Now);
				}
			});
		}

		/// <summary>
		/// VersionUp情報を書き込みます。
		/// </summary>
		public void WriteForVersionUp(bool running)
		{
			if(Enabled.Not())
			{
				return;
			}

			5.Retry(() =>
			{
				using(var ini = CreateIni())
				{
					ini.Section = "VersionUp";
					// Only the running flag is written, and it is skipped like the other writes
					// while the writer is disabled.
					ini.SetValue("Running", running);
				}
			});
		}

		/// <summary>
		/// NcLibThreadの日付を更新します。
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void WriteForNcLibThread(DateTime date)
		{
			if(Enabled.Not())
			{
				return;
			}

			5.Retry(() =>
			{
				using(var ini = CreateIni())
				{
					ini.Section = "NcLibThread";
					// The caller supplies the time, so the stored value is the caller's date
					// rather than the time of the write.
					ini.SetValue("UpdateDate", date);
				}
			});
		}
	}

	/// <summary>
	/// Loggerの状態ファイル読み込みクラスです。
	/// </summary>
	public class LoggerStateFileReader : LoggerStateFile
	{
		/// <summary>
		/// UiThreadの情報を読み込みます。
		/// </summary>
		public (DateTime date, int avaliableThreadCount, int processId, string mcId) ReadForUiThread()
		{
			return 5.Retry(() =>
			{
				using(var ini = CreateIni())
				{
					ini.Section = "UiThread";
					// Missing keys give default(DateTime), 0, 0 and an empty machine ID.
					var date = ini.GetValue("UpdateDate", new DateTime());
					var avaliableThreadCount = ini.GetValue("AvaliableThreadCount", 0);
					var processId = ini.GetValue("ProcessId", 0);
					var mcId = ini.GetValue("McId", "");
					return (date, avaliableThreadCount, processId, mcId);
				}
			});
		}

		/// <summary>
		/// LoggingThreadの情報を読み込みます。
		/// </summary>
		public DateTime ReadForLoggingThread()
		{
			//言っても一瞬書き込んでるだけなので、まあダイジョブ
			//ダイジョブじゃないです。安全にするようにということです。

			return 5.Retry(() =>
			{
				using(var ini = CreateIni())
				{
					ini.Section = "LoggingThread";
					// A missing timestamp reads as default(DateTime), which is DateTime.MinValue,
					// so it looks as old as possible.
					return ini.GetValue("UpdateDate", new DateTime());
				}
			});
		}

		/// <summary>
		/// NcLibThreadの情報を読み込みます。
		/// </summary>
		public DateTime ReadForNcLibThread()
		{
			//言っても一瞬書き込んでるだけなので、まあダイジョブ
			//ダイジョブじゃないです。安全にするようにということです。

			return 5.Retry(() =>
			{
				using(var ini = CreateIni())
				{
					ini.Section = "NcLibThread";
					// Like the logging thread, a missing NcLib timestamp reads as
					// DateTime.MinValue.
					return ini.GetValue("UpdateDate", new DateTime());
				}
			});
		}

		/// <summary>
		/// VersionUp情報を読み込みます。
		/// </summary>
		public bool ReadForVersionUp()
		{
			return 5.Retry(() =>
			{
				using(var ini = CreateIni())
				{
					ini.Section = "VersionUp";
					// When the key is missing, no version-up is reported as running.
					return ini.GetValue("Running", false);
				}
			});
		}
	}
}
