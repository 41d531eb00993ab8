/*
 * Keeps the separate AliveMonitor.exe process running beside the app. Init kills any running
 * instance and starts a TimerWork that, every 5 minutes, launches the exe when it exists and no
 * process named AliveMonitor is found. The launch passes the LoggerManager flag and the logger
 * numbers as arguments. Term stops the timer and, when asked to, kills the process. These settings
 * are static, so they are shared by every instance.
 */
using Ralvero.VALVARIO.KMLib;
using Ralvero.Common;
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Ralvero.VALVARIO.MideRa.AliveMonitors
{
	/// <summary>
	/// アライブ死んでたらアプリ起動させるクラスです。
	/// ！！スレッドセーフではありません！！
	/// </summary>
	public class AliveMonitor
	{
		/// <summary>
		/// タイマースレッド
		/// </summary>
		private TimerWork Work { get; set; }

		//生存監視プロセスが
		//LoggerManagerアライブを死ぬほど厳密には見てないんですけどないよりマシ
		private static bool UseLoggerManager { get; set; }
		/// <summary>
		/// Being static, the last Init call sets the launch arguments for all instances.
		/// </summary>
		private static List<int> LoggerNos { get; set; } = new List<int>();

		/// <summary>
		/// スタートします。
		/// </summary>
		public void Init(bool useLoggerManager, List<int> loggerNos)
		{
			App.AddLog(this.Method("Init"));

			UseLoggerManager = useLoggerManager;
			LoggerNos = loggerNos;

			// The old timer is stopped before it is replaced, so two timers never launch the
			// process at once.
			Work?.CancelAndWait(3.Sec());

			{
				// Killing a running instance lets the next launch use the new arguments.
				var p = GetAppProcess();
				if (p != null)
				{
					App.AddLog(this.Method("Init"), "Kill Process");
					p.Kill();

					//旧プロセスが落ちるのを待つ
					1.Sec().Sleep();
				}
			}

			//起動時は必ず動かす
			Work = new TimerWork(
				5.Minute(),
				true,
				DoWork
				);
		}

		//PCシャットダウン時が無いと残るけど、
		//アプリモニターが落ちると他アプリも落ちてきてわちゃわちゃするので
		//落として無くて良いです。
		/// <summary>
		/// ストップします。
		/// </summary>
		public void Term(bool canKillAliveMonitor)
		{
			App.AddLog(this.Method("Term"), new { canKillAliveMonitor });
			Work?.CancelAndWait(3.Sec());
			if(canKillAliveMonitor)
			{
				App.AddLog(this.Method("Term"), "Kill Process");
				GetAppProcess()?.Kill();
			}
		}

		/// <summary>
		/// 生存監視プロセス起動処理です。
		/// </summary>
		private void DoWork()
		{
			if(AppFile.Exists.Not())
			{
				return;
			}

			if(GetAppProcess() != null)
			{
				return;
			}

			var si = new ProcessStartInfo();
			si.FileName = AppFile.FullName;
			// For example, LoggerNos [1,2] gives "/LoggerNos=1,2", with the flag written by To01.
			si.Arguments = $"/UseLoggerManager={UseLoggerManager.To01()} /LoggerNos={LoggerNos.JoinStr(",")}";
			App.AddLog(this.Method("DoWork"), $"App Start [{si.FileName}]");
			Process.Start(si);
		}

		/// <summary>
		/// 生存監視プロセスを返します。
		/// </summary>
		private Process GetAppProcess()
		{
			// Processes are matched by name only, so any process called AliveMonitor counts,
			// whatever its path.
			return Process.GetProcesses().FirstOrDefault(x => x.ProcessName == "AliveMonitor");
		}

		/// <summary>
		/// 生存監視プロセスのファイルを返します。
		/// </summary>
		public System.IO.FileInfo AppFile
		{
			get
			{
				return App.ExePath.ToDir().GetFile("AliveMonitor.exe");
			}
		}
	}
}
