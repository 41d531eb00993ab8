/*
 * Shares the file LoggerManagerAliveState.ini in Dir between a writer that records the UI thread's
 * heartbeat and a reader that loads it. The writer ignores writes until SetEnabled is called, and
 * SetDisabled turns it off and deletes the file. The writer's methods are Synchronized, so on one
 * instance enabling, disabling and writing never interleave. File access in both classes is
 * wrapped in 5.Retry.
 */
using Ralvero.Common.Data;
using System;
using System.Runtime.CompilerServices;

namespace Ralvero.VALVARIO.MideRa.AliveMonitors
{
	/// <summary>
	/// LoggerManagerの状態ファイルの基底クラスです。
	/// </summary>
	public abstract class LoggerManagerStateFile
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
			// Dir must be set before File or CreateIni is used.
			get { return Dir.GetFile("LoggerManagerAliveState.ini"); }
		}

		/// <summary>
		/// Iniを作成して返します。
		/// </summary>
		protected Ini CreateIni()
		{
			// A new Ini is made on every call, and callers dispose it with using.
			return new Ini(File.FullName);
		}
	}

	/// <summary>
	/// LoggerManagerの状態ファイル書き込みクラスです。
	/// </summary>
	public class LoggerManagerStateFileWriter : LoggerManagerStateFile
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
			Enabled = false;
			// Enabled is cleared under the same lock before deleting, so a later write cannot
			// create the file again unless it is re-enabled.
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
		public void WriteForUiThread()
		{
			//ご安全に

			if(Enabled.Not())
			{
				return;
			}

			5.Retry(() =>
			{
				// Only the count of free worker threads is stored, and the completion-port count
				// is dropped.
				System.Threading.ThreadPool.GetAvailableThreads(out var workerThreads, out var completionPortThreads);

				using(var ini = CreateIni())
				{
					ini.Section = "UiThread";
					ini.SetValue("UpdateDate", DateTime.Now);
					ini.SetValue("AvaliableThreadCount", workerThreads);
					// The process ID lets a reader tie the heartbeat to the process that wrote it.
					ini.SetValue("ProcessId", Current.Process.Id);
				}
			});
		}
	}

	/// <summary>
	/// LoggerManagerの状態ファイル読み込みクラスです。
	/// </summary>
	public class LoggerManagerStateFileReader : LoggerManagerStateFile
	{
		/// <summary>
		/// UiThreadの情報を読み込みます。
		/// </summary>
		public (DateTime date, int avaliableThreadCount, int processId) ReadForUiThread()
		{
			//言っても一瞬書き込んでるだけなので、まあダイジョブ

			return 5.Retry(() =>
			{
				using(var ini = CreateIni())
				{
					ini.Section = "UiThread";
					// Missing keys give default(DateTime), 0 and 0.
					var date = ini.GetValue("UpdateDate", new DateTime());
					var avaliableThreadCount = ini.GetValue("AvaliableThreadCount", 0);
					var processId = ini.GetValue("ProcessId", 0);
					return (date, avaliableThreadCount, processId);
				}
			});
		}
	}

}
