/*
 * Decides at startup whether the program keeps running where it is or moves to a fixed folder on
 * the system drive, and performs that move. Exec picks the target and returns true when normal
 * startup can go on. Otherwise it starts another process and returns false: the copy already in
 * the target, the same exe relaunched as administrator or, once elevated, Migration. Migration
 * clears the target, runs the Logger admin tool, copies the ProgramData data and the exe folder,
 * then starts the target exe. Every path helper reads DestDir and DestDirEqCurrent, which Exec
 * sets, so Exec must run first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using Ralvero.Common.Data;
using static System.Environment;

namespace Ralvero.VALVARIO.KMLib {

	public static class ExecutionFolderMigration {

		#region private

		private static string SoftName { get; set; } = "";

		private static DirectoryInfo DestDir { get; set; } = null!; // Exec()で必ずセットする
		private static bool DestDirEqCurrent { get; set; }						// 現在のフォルダが移行先フォルダ

		private static DirectoryInfo DestAppDataDir { get {
			return DestDir.GetDirectory("Data");
		}}
		private static DirectoryInfo DestManagerAppDataDir { get {
			return DestDir.GetDirectory("ManagerData");
		}}
		private static DriveInfo DestDrive { get {
			// The drive comes from the System special folder, so a Windows install on another
			// drive puts the target on that drive.
			return SpecialFolderMixIn.Dir(SpecialFolder.System).Drive();     // WindowsのＣドライブ
		}}
		private static FileInfo DestFolderExeFile { get {
			return DestDir.GetFile( Application.ExecutablePath.ToFile().Name );
		}}
		private static bool ExeIsProgramFilesFolder { get {
			var ProgFiles0 = SpecialFolderMixIn.Path(SpecialFolder.ProgramFiles);      // C:\Program Files or D:\Program Files ---C:は環境により変化する？
			var ProgFiles1 = SpecialFolderMixIn.Path(SpecialFolder.ProgramFilesX86);   // ?:\Program Files (x86)
			var ProgFiles2 = @":\Program Files";
			// Besides the two Program Files paths the system reports, any path containing
			// ':\Program Files' matches, and that text also covers the '(x86)' folder on any
			// drive.
			return Application.ExecutablePath.ContainsIgnoreCase(ProgFiles0) || Application.ExecutablePath.ContainsIgnoreCase(ProgFiles1) || Application.ExecutablePath.ContainsIgnoreCase(ProgFiles2);
		}}
		private static bool IsAdministrator { get {
			return WindowsIdentity.GetCurrent().IsAdministrator();
		}}
		private static bool SoftIsLogger { get {
			return Application.ProductName.Equals("KOM-MICS Logger");
		}}
		private static bool SoftIsLoggerManager { get {
			return Application.ProductName.Equals("KOM-MICS LoggerManager");
		}}
		private static DirectoryInfo SrcAppDataDir { get {
			var r1 = SpecialFolderMixIn.Dir(SpecialFolder.CommonApplicationData);           // C:\ProgramData
			// The source is ProgramData plus the product name, so each product reads its own data
			// folder.
			var r2 = r1.GetDirectory(Application.ProductName);
			return r2;
		}}
		private static DirectoryInfo SrcLoggerDataDir { get {								//SrcAppDataDirがViewerを指す場合に使用
			var r1 = SpecialFolderMixIn.Dir(SpecialFolder.CommonApplicationData);           // C:\ProgramData
			var r2 = r1.GetDirectory("KOM-MICS Logger");
			return r2;
		}}
		// ↓Loggerの管理者専用機能アプリ
		private static string AdminFuncExe = @"AdminFuncs\LoggerAdminFuncs.exe";


		/// <summary>
		/// Starts the admin tool from the exe's folder with the auto-login and password-change
		/// switches and blocks until it exits. Any failure is passed to App.SetErr, and migration
		/// goes on.
		/// </summary>
		private static void LoggerAdminFunc() {
			try {
				var x = Application.ExecutablePath.ToFile().Directory;
				var y = $@"{x}\{AdminFuncExe}";

				var proc = new Process { StartInfo = { 
					FileName		= y, 
					Arguments		= @"/AutoLogin /PasswordChange"
				} };
				proc.Start();

				proc.WaitForExit();
			}catch( Exception ex ) {
				App.SetErr(ex);
			}
		}

		// 移行処理 -----------------------------------------------------
		private static void Migration() {
			Skin.Progress(ResStr(1), () => {
				// Skipped for an in-place move, where the target is the running folder and
				// deleting it would remove the running program's own files.
				if( DestDir.Exists && DestDirEqCurrent.Not() )  DestDir.Delete(true);			// 移行先フォルダの全削除　--- マイドキュメントの読み込み属性解除にも使用

				// Logger向けのみ
				if(SoftIsLogger || SoftIsLoggerManager)  LoggerAdminFunc();

				// LoggerManager copies its own data into ManagerData and the Logger data into
				// Data. Every other product copies its own data into Data.
				if( SoftIsLoggerManager.Not() ) {
					// 移行元データフォルダを移行先データフォルダへコピー
					SrcAppDataDir.CopyTo(DestAppDataDir, recursive: true, jpExclude: SoftIsLogger);		// Logger時のみ試験結果JPは除く
				}else {
					// Loggerアプリ削除時はManagerのデータをViewerへ
					SrcAppDataDir.CopyTo(DestManagerAppDataDir, recursive: true, jpExclude: true);			// 巡回確認画面以外は転送しない
					SrcLoggerDataDir.CopyTo(DestAppDataDir, recursive: true, jpExclude: true);					// DBのみ
				}

				// 移行元EXEフォルダを移行先EXEフォルダへコピー
				if(DestDirEqCurrent.Not()) {
					// Only a move to another folder copies the exe folder, since in place it is
					// already the target.
					Application.ExecutablePath.ToFile().Directory.CopyTo(DestDir, recursive: true, jpExclude: true);
				}

				// 移行先EXE起動
				StartSoft(isSrc:false, isAdmin:false);
			});
		}

		private static string ResStr(int no) {
			return App.ResStr.Get("ExecutionFolderMigration", no);
		}

		private static void StartSoft(bool isSrc, bool isAdmin) {
			App.AddTraceLog();
			// isSrc relaunches the running exe, which is used for elevation. Otherwise the exe of
			// the same name in the target folder is started. The arguments after the program path
			// are quoted again and passed on.
			var psi = new ProcessStartInfo(isSrc? Application.ExecutablePath: DestFolderExeFile.FullName) {
				Arguments = Environment.GetCommandLineArgs().Skip(1).Select(x => x.AddWQuote()).JoinStr(" ")
			};
			psi.SetAdministrator(isAdmin);
			Process.Start(psi);
		}

		#endregion


		#region Public

		// 事前処理、移行先フォルダの決定とマイグレーション実施の判断
		// 　true:通常の起動処理継続、false:起動処理中断(再起動)
		public static bool Exec() {
			// Loggerの場合はProduct名をLogger
			// それ以外はViewer
			SoftName = SoftIsLogger || SoftIsLoggerManager ? "Logger" : "Viewer";
			// Default target: with the system on C this gives C:\KOM-MICS\Logger for Logger or
			// LoggerManager, and C:\KOM-MICS\Viewer for anything else.
			DestDir = DestDrive.GetDirectory($@"KOM-MICS\{SoftName}");


			App.AddTraceLog();

			if( ExeIsProgramFilesFolder.Not() ) {
				// Outside Program Files the current exe folder itself becomes the target, and the
				// checks below decide whether any data still needs migrating.
				DestDir = Application.ExecutablePath.ToFile().Directory;

				// データフォルダがあれば読み込み(前回マイグレーション済み)
				if( SoftIsLoggerManager.Not() && DestAppDataDir.Exists ) {
					return true;
				}else if( SoftIsLoggerManager && DestManagerAppDataDir.Exists ) {
					return true;
				}

				// データフォルダはない(初回起動、マイグレーション無し)
				if( SrcAppDataDir.Exists.Not() ) {
					return true;
				}

				// Getting here means ProgramData holds data but the local folder has none, so the
				// data is migrated in place: no delete and no copy of the exe folder.
				DestDirEqCurrent = true;
			}


			// This hand-over applies only when moving to another folder, because in the in-place
			// case the target exe is the running one.
			if( DestFolderExeFile.Exists && DestDirEqCurrent.Not() ) {
				// 移行先にEXEファイルは存在する
				// 移行先EXEで起動して終了
				StartSoft(isSrc: false, isAdmin: false);
			}else if( IsAdministrator.Not() ) {
				// 管理者ではないので管理者として再起動
				StartSoft(isSrc: true, isAdmin: true);
			}else {
				// 管理者なのでマイグレーション実行
				Migration();
			}
			// Each branch above has launched another process, so false tells the caller to stop
			// this instance's startup.
			return false;
		}

		#endregion

	}

}
