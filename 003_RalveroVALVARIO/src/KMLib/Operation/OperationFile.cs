/*
 * Keeps one SQLite database per calendar day and uses it to store and read back machine operation
 * records, process results, condition evaluation values, worker-link history and timings,
 * user-operation spans, and high-sampling measurement entries. Each Write method opens the file
 * for the day of its record. The Read methods open the file the caller names, in read-only mode.
 * OpenDb reuses the current connection only when both the path and the read-only mode match;
 * otherwise it closes the connection, which commits first. Writable connections always hold an
 * open transaction, which Commit and Close end. Most times are stored as millisecond offsets from
 * the open day's midnight (Date). Write blanks repeated name and crypto strings, and
 * RecordToOperation fills those blanks back in from the previous record.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;

using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;

using System.Reflection;
using System.Data.Common;
using System.Management.Instrumentation;
using System.Collections;
using Ralvero.VALVARIO.KMLib.FanucOpeHistoryFuncs;
using Ralvero.VALVARIO.KMLib.Welders;
using GalleVio;
using Ralvero.Common;
using Ralvero.Common.Data;
using System.Globalization;

using static Ralvero.Common.Data.Skin;

namespace Ralvero.VALVARIO.KMLib.Operation
{
	/// <summary>
	/// 稼働記録ファイル
	/// </summary>
	public class OperationFile : IDisposable
	{
		#region 変数
		/// <summary>
		/// The lock object is static, so it serialises opening, closing, committing and writing
		/// across every OperationFile instance in the process, not just this one. C# locks are
		/// re-entrant, so Close and Commit can safely be called from code that already holds this
		/// lock.
		/// </summary>
		public static Object LockObje = new Object();

		/// <summary>
		/// DB用フィールド一覧
		/// </summary>
		private static List<Nameable<string>> Fields { get; } = new List<Nameable<string>>()
		{
			new Nameable<string>( "No" ,"INTEGER PRIMARY KEY AUTOINCREMENT" ),
			new Nameable<string>( "Type" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "BeginMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "EndMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "CutBeginMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "MainPrgNo" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "PrgNo" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "ToolNo" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "ValueCount" ,"INTEGER NOT NULL Default 0" ),
			new Nameable<string>( "ProcessName" ,"TEXT" ),
			new Nameable<string>( "PauseComment" ,"TEXT" ),
			new Nameable<string>( "PartsName" ,"TEXT" ),
			new Nameable<string>( "PartsCode" ,"TEXT" ),
			new Nameable<string>( "Material" ,"TEXT" ),
			new Nameable<string>( "VolumeCount" ,"INTEGER NOT NULL Default 1" ),
			//一時停止要因詳細
			new Nameable<string>( "DetailsEnabled" ,"INTEGER NOT NULL Default 0" ),
			new Nameable<string>( "DetailsMcode" ,"INTEGER NOT NULL Default 0"),
			new Nameable<string>( "DetailsRunState" ,"INTEGER NOT NULL Default 0"),
			new Nameable<string>( "DetailsAutoMode" ,"INTEGER NOT NULL Default 0"),
			//一時停止詳細のPrgNo-＞Name時使用フラグ
			new Nameable<string>( "PrgNameEnabled" ,"INTEGER NOT NULL Default 0" ),
			new Nameable<string>( "MainPrgName" ,"TEXT" ),
			new Nameable<string>( "PrgName" ,"TEXT" ),
			new Nameable<string>( "WorkId" ,"TEXT" ),
			//電流
			new Nameable<string>( "SetCurrent" ,"REAL NOT NULL Default 0" ),
			//送り
			new Nameable<string>( "Speed" ,"INTEGER NOT NULL Default 0" ),
			//加工データ属性
			new Nameable<string>( "DataAttribute" ,"TEXT DEFAULT '-1'" ),
			new Nameable<string>( "PauseBlockNo" ,"INTEGER NOT NULL Default -1" ),
			//リセットボタン押下時のみ更新
			new Nameable<string>( "WelderOperatingStatus" ,"INTEGER NOT NULL Default 0" ),
			//溶接機稼働状態毎のステータスフラグ
			new Nameable<string>( "WelderStatusFlags" ,"INTEGER NOT NULL Default 0" ),
			//暗号化稼働情報
			new Nameable<string>( "CryptoInfo" ,"TEXT Default ''" ),
			//加工合計電力量
			new Nameable<string>( "TotalPower" ,"REAL NOT NULL Default 0" ),
			//加工電力量(パイプで区切られており、先頭からソケット番号順)
			new Nameable<string>( "Powers" ,"TEXT Default ''" ),
			//加工電力量測定名(パイプで区切られており、先頭からソケット番号順)
			new Nameable<string>( "WattMeterNames" ,"TEXT Default ''" ),
			//加工温度(パイプで区切られており、先頭からソケット番号順)
			new Nameable<string>( "Temperatures" ,"TEXT Default ''" ),
			//加工湿度(パイプで区切られており、先頭からソケット番号順)
			new Nameable<string>( "Humidities" ,"TEXT Default ''" ),
			//加工温度測定名(パイプで区切られており、先頭からソケット番号順)
			new Nameable<string>( "ThermometerNames" ,"TEXT Default ''" ),
			//加工工程名
			new Nameable<string>( "SubProcessName" ,"TEXT Default ''" ),
			//加工抵抗(パイプで区切られており、先頭からソケット番号順)
			new Nameable<string>( "Resistances" ,"TEXT Default ''" ),
			//加工抵抗測定名(パイプで区切られており、先頭からソケット番号順)
			new Nameable<string>( "ResistanceNames" ,"TEXT Default ''" ),
			//加工中ツールが人か
			new Nameable<string>( "ToolIsH" ,"INTEGER NOT NULL DEFAULT 0" ),
			//PM1.0 加工時
			new Nameable<string>( "Pm1s" ,"TEXT Default ''" ),
			//PM1.0測定名
			new Nameable<string>( "Pm1Names" ,"TEXT Default ''" ),
			//PM2.5 加工時
			new Nameable<string>( "Pm2point5s" ,"TEXT Default ''" ),
			//PM2.5測定名
			new Nameable<string>( "Pm2point5Names" ,"TEXT Default ''" ),
			//PM4.0 加工時
			new Nameable<string>( "Pm4s" ,"TEXT Default ''" ),
			//PM4.0測定名
			new Nameable<string>( "Pm4Names" ,"TEXT Default ''" ),
			//PM10.0 加工時
			new Nameable<string>( "Pm10s" ,"TEXT Default ''" ),
			//PM10.0測定名
			new Nameable<string>( "Pm10Names" ,"TEXT Default ''" ),
			//振動センサX軸 加工時
			new Nameable<string>( "AccXs" ,"TEXT Default ''" ),
			//振動センサX軸測定名
			new Nameable<string>( "AccXNames" ,"TEXT Default ''" ),
			//振動センサY軸 加工時
			new Nameable<string>( "AccYs" ,"TEXT Default ''" ),
			//振動センサY軸測定名
			new Nameable<string>( "AccYNames" ,"TEXT Default ''" ),
			//振動センサZ軸 加工時
			new Nameable<string>( "AccZs" ,"TEXT Default ''" ),
			//振動センサZ軸測定名
			new Nameable<string>( "AccZNames" ,"TEXT Default ''" ),
			//電流 加工時
			new Nameable<string>( "CurrentConversions" ,"TEXT Default ''" ),
			//電流測定名
			new Nameable<string>( "CurrentNames" ,"TEXT Default ''" ),
			//電圧 加工時
			new Nameable<string>( "VoltConversions" ,"TEXT Default ''" ),
			//電圧測定名
			new Nameable<string>( "VoltNames" ,"TEXT Default ''" ),
			//CSVファイルの基礎データ
			new Nameable<string>( "CsvDatas" ,"TEXT Default ''" ),
			//CSVファイルの基礎データ名
			new Nameable<string>( "CsvDataNames" ,"TEXT Default ''" ),
			//稼働詳細のラベル
			new Nameable<string>( "SimpleLabel" ,"TEXT Default ''" ),
			//稼働詳細のラベル
			new Nameable<string>( "DetailLabel" ,"TEXT Default ''" ),

			new Nameable<string>( "ThermometerDeviceIds" ,"TEXT Default ''" ),
		};
		/// <summary>
		/// 条件評価値テーブル用フィールド一覧
		/// </summary>
		private static List<Nameable<string>> PotentialFields { get; } = new List<Nameable<string>>()
		{
			new Nameable<string>( "No" ,"INTEGER PRIMARY KEY AUTOINCREMENT" ),
			new Nameable<string>( "ProcessBeginDate" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "ProcessEndDate" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "ImpPotential" ,"REAL NOT NULL Default 0" ),
			new Nameable<string>( "StandardCondUpdateDate" ,"TEXT" ),
			new Nameable<string>( "StandardCondCreateCompany" ,"TEXT" ),
			new Nameable<string>( "IsCutEndType" ,"INTEGER NOT NULL DEFAULT 0" ),
			new Nameable<string>( "EqualizePotential" ,"REAL NOT NULL DEFAULT 0" ),
			new Nameable<string>( "TapFastRewindPotential" ,"REAL NOT NULL DEFAULT 0" ),
			new Nameable<string>( "AirCutPotential" ,"REAL NOT NULL DEFAULT 0" ),
			new Nameable<string>( "ChatterVibrationPotential" ,"REAL NOT NULL DEFAULT -1" ),
		};
		/// <summary>
		/// 工程情報テーブル用フィールド一覧
		/// </summary>
		private static List<Nameable<string>> ProcessesFields { get; } = new List<Nameable<string>>()
		{
			new Nameable<string>( "No" ,"INTEGER PRIMARY KEY AUTOINCREMENT" ),
			new Nameable<string>( "ONum" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "ProcessName" ,"TEXT" ),
			new Nameable<string>( "EndMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "PartsName" ,"TEXT" ),
			new Nameable<string>( "PartsCode" ,"TEXT" ),
			new Nameable<string>( "Material" ,"TEXT" ),
			new Nameable<string>( "PrgNameEnabled" ,"INTEGER NOT NULL Default 0" ),
			new Nameable<string>( "PrgName" ,"TEXT" ),
			new Nameable<string>( "ImpPotential2" ,"REAL NOT NULL Default 0" ),
			new Nameable<string>( "StandardCondUpdateDate" ,"TEXT" ),
			new Nameable<string>( "StandardCondCreateCompany" ,"TEXT" ),
			new Nameable<string>( "CryptoInfo" ,"TEXT Default ''" ),
			new Nameable<string>( "IsCutEndType" ,"INTEGER NOT NULL DEFAULT 0" ),
			new Nameable<string>( "EqualizePotential" ,"REAL NOT NULL DEFAULT 0" ),
			new Nameable<string>( "TapFastRewindPotential" ,"REAL NOT NULL DEFAULT 0" ),
			new Nameable<string>( "AirCutPotential" ,"REAL NOT NULL DEFAULT 0" ),
			new Nameable<string>( "ChatterPotential" ,"REAL NOT NULL DEFAULT -1" ),
			new Nameable<string>( "ChipFragmentPotentialTime" ,"REAL NOT NULL DEFAULT -1" ),
			new Nameable<string>( "DataGetFlagNormalCount" ,"INTEGER NOT NULL DEFAULT -1" ),
			new Nameable<string>( "DataGetFlagAllCount" ,"INTEGER NOT NULL DEFAULT -1" ),
		};
		/// <summary>
		/// WorkerData連動動作履歴テーブル用フィールド一覧
		/// </summary>
		private static List<Nameable<string>> WorkerLinkInfoFields { get; } = new List<Nameable<string>>()
		{
			new Nameable<string>( "No" ,"INTEGER PRIMARY KEY AUTOINCREMENT" ),
			new Nameable<string>( "AreaType" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "BeginMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "EndMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "StateType" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "HumanDetectMcId" ,"TEXT Default ''" ),
		};
		/// <summary>
		/// WorkerData連動構成情報テーブル用フィールド一覧
		/// </summary>
		private static List<Nameable<string>> WorkerLinkConfigFields { get; } = new List<Nameable<string>>()
		{
			new Nameable<string>( "AreaId" ,"INTEGER PRIMARY KEY" ),
			new Nameable<string>( "AreaName" ,"TEXT" ),
			new Nameable<string>( "WorkType" ,"INTEGER NOT NULL" ),
		};
		/// <summary>
		/// WorkerData連動時間テーブル用フィールド一覧
		/// </summary>
		private static List<Nameable<string>> WorkerLinkTimeFields { get; } = new List<Nameable<string>>()
		{
			new Nameable<string>( "No" ,"INTEGER PRIMARY KEY AUTOINCREMENT" ),
			new Nameable<string>( "BeginMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "EndMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "OperationTime" ,"REAL NOT NULL" ),
			new Nameable<string>( "LossTime" ,"REAL NOT NULL" ),
		};
		/// <summary>
		/// FANUC稼働操作テーブル用フィールド一覧
		/// </summary>
		private static List<Nameable<string>> FanucUserOpeInfoFields { get; } = new List<Nameable<string>>()
		{
			new Nameable<string>( "No" ,"INTEGER PRIMARY KEY AUTOINCREMENT" ),
			new Nameable<string>( "BeginMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "EndMsec" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "StateType" ,"INTEGER NOT NULL" ),
		};
		/// <summary>
		/// 高速サンプリング測定情報テーブル用フィールド一覧
		/// </summary>
		private static List<Nameable<string>> HighSamplingMeasInfoFields { get; } = new List<Nameable<string>>()
		{
			new Nameable<string>( "No" ,"INTEGER PRIMARY KEY AUTOINCREMENT" ),
			new Nameable<string>( "CutBeginDate" ,"INTEGER NOT NULL" ),
			new Nameable<string>( "CondId" ,"TEXT" ),
			new Nameable<string>( "MeasDateTime" ,"INTEGER NOT NULL Default 1" ),
		};

		/// <summary>
		/// Write keeps one PathInfo per path number to track recent writes. OpenDb clears this
		/// dictionary whenever it creates a new connection, so the duplicate-suppression state
		/// never carries over from one database file to another.
		/// </summary>
		private Dictionary<int, PathInfo> PathInfos { get; } = new Dictionary<int, PathInfo>();
		#endregion
		/// <summary>
		/// When logEnabled is false, every Log call simply runs its action without wrapping it in
		/// Skin.Log.
		/// </summary>
		public OperationFile( bool logEnabled = true )
		{
			LogEnabled = logEnabled;
		}
		#region プロパティ
		/// <summary>
		/// ファイル名
		/// </summary>
		public static String FileName
		{
			// This is evaluated on every access, so a change in what RemoteFiles.Operation returns
			// also changes the file name used by CuttingFilePath.
			get { return RemoteFiles.Operation(); }
		}
		/// <summary>
		/// 条件評価値テーブル名(通常)
		/// </summary>
		protected string PotentialTableName => "Potential";
		/// <summary>
		/// 工程情報テーブル
		/// </summary>
		protected string ProcessesTableName => "Processes";
		/// <summary>
		/// 設定情報
		/// </summary>
		protected string ConfigTableName => "Config";
		/// <summary>
		/// WorkerData連動動作履歴テーブル
		/// </summary>
		protected string WorkerLinkInfoTableName => "WorkerLink";
		/// <summary>
		/// WorkerData連動構成情報テーブル
		/// </summary>
		protected string WorkerLinkConfigTableName => "WorkerLinkConfig";
		/// <summary>
		/// WorkerData連動時間テーブル(一時停止中)
		/// </summary>
		protected string WorkerLinkPauseTimeTableName => "WorkerLinkPauseTimes";
		/// <summary>
		/// WorkerData連動時間テーブル(電源OFF)
		/// </summary>
		protected string WorkerLinkStopTimeTableName => "WorkerLinkStopTimes";
		/// <summary>
		/// FANUC稼働操作開始テーブル
		/// </summary>
		protected string FanucUserOpeInfoTableName => "FanucUserOpeInfos";
		/// <summary>
		/// 高速サンプリング測定情報テーブル
		/// </summary>
		protected string HighSamplingMeasInfoTableName => "HighSamplingMeasInfos";
		/// <summary>
		/// OpenDb sets this flag. It decides whether OpenDb creates the tables and begins a
		/// transaction, and whether Commit begins a new transaction after committing.
		/// </summary>
		private bool IsReadOnly { get; set; }
		/// <summary>
		/// 記録日
		/// </summary>
		private DateTime Date { get; set; }
		/// <summary>
		/// SQLite3へ接続するクラス
		/// </summary>
		private SimpleSQLite? SQLite { get; set; }
		/// <summary>
		/// ログ出力有無
		/// </summary>
		private bool LogEnabled { get; }
		#endregion
		#region WorkerDataLinkage
		/// <summary>
		/// The pause-time table and the stop-time table share one schema, WorkerLinkTimeFields.
		/// Like the other Create methods, this assumes SQLite is already open.
		/// </summary>
		private void CreateWorkerLinkTable()
		{
			// Each table is created in its own ExceptionResult call, so the four creations do not
			// depend on one another.
			ExceptionResult( () => SQLite!.CreateTable( this.WorkerLinkInfoTableName, WorkerLinkInfoFields ) );
			ExceptionResult( () => SQLite!.CreateTable( this.WorkerLinkConfigTableName, WorkerLinkConfigFields ) );
			ExceptionResult( () => SQLite!.CreateTable( this.WorkerLinkPauseTimeTableName, WorkerLinkTimeFields ) );
			ExceptionResult( () => SQLite!.CreateTable( this.WorkerLinkStopTimeTableName, WorkerLinkTimeFields ) );
		}
		#endregion
		#region FanucStateTables
		/// <summary>
		/// OpenDb calls this only for writable connections.
		/// </summary>
		private void CreateFanucUserOpeInfoTable()
		{
			ExceptionResult( () => SQLite!.CreateTable( this.FanucUserOpeInfoTableName, FanucUserOpeInfoFields ) );
		}
		#endregion
		#region HighSamplingMeasInfoTables
		/// <summary>
		/// OpenDb calls this only for writable connections, together with the other table creators.
		/// </summary>
		private void CreateHighSamplingMeasInfoTable()
		{
			ExceptionResult( () => SQLite!.CreateTable( this.HighSamplingMeasInfoTableName, HighSamplingMeasInfoFields ) );
		}
		#endregion
		/// <summary>
		/// 破棄
		/// </summary>
		public void Dispose()
		{
			// Dispose only closes the connection, so a using block around an OperationFile commits
			// pending writes when it ends.
			Close();
		}
		/// <summary>
		/// ファイルを閉じる
		/// </summary>
		public void Close()
		{
			lock( LockObje )
			{
				// Returning early when nothing is open lets Close and Dispose be called any number
				// of times.
				if ( null == SQLite ) { return; }
				Log( Current.Method, new
				{
					SQLite?.FilePath,
					IsReadOnly,
				}.GetDump(),
				() =>
				{
					// Commit runs first so that writes still in the open transaction are saved
					// before the connection is disposed.
					this.Commit();
					SQLite?.Dispose();
					// Clearing the reference lets the next OpenDb build a fresh connection and
					// keeps later Commit calls from doing anything.
					SQLite = null;
				} );
			}
		}
		/// <summary>
		/// コミットを行う(主には書き込みのみ)
		/// </summary>
		public void Commit()
		{
			lock( LockObje )
			{
				// Commit does nothing when no file is open.
				if ( null == SQLite ) { return; }
				Log( Current.Method, new
				{
					SQLite?.FilePath,
					IsReadOnly,
				}.GetDump(),
				() =>
				{
					// Committing ends the transaction that OpenDb or the previous Commit started.
					SQLite?.Commit();
					//トランザクションを開始
					if ( IsReadOnly.Not() )
					{
						// A new transaction begins straight away, so writes after a Commit are
						// batched again. Read-only connections never have a transaction.
						SQLite?.BeginTransaction();
					}
				} );
			}
		}
		/// <summary>
		/// テーブル生成
		/// </summary>
		private void CreatePotentialTable()
		{
			// The Potential table is created once per file; WritePotential only ever inserts into
			// it.
			ExceptionResult( () => SQLite!.CreateTable( PotentialTableName, PotentialFields ) );
		}
		/// <summary>
		/// 工程情報テーブル生成
		/// </summary>
		private void CreateProcessTable()
		{
			// The Processes table holds one row per WriteOneDayProcess call.
			ExceptionResult( () => SQLite!.CreateTable( ProcessesTableName, ProcessesFields ) );
		}
		/// <summary>
		/// テーブル生成
		/// </summary>
		private void CreateTable( int pathNo )
		{
			// Only the table for the given path number is created here. Write calls this again for
			// its own path number, so tables for other paths appear the first time something is
			// written to them.
			ExceptionResult( () => SQLite!.CreateTable( TableName( pathNo ), Fields ) );
		}
		/// <summary>
		/// 稼働情報が記録されたファイルパス
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static string CuttingFilePath( DateTime date )
		{
			// The result has the form <TempCuttingDataDir>\<day folder>\<FileName>, so every
			// calendar day gets its own database file, and writes for different days go to
			// different files.
			return $@"{App.TempCuttingDataDir}\{date.ToYYYYMMDD( true )}\{FileName}";
		}
		/// <summary>
		/// ファイルを開く
		/// </summary>
		/// <param name="date"></param>
		private void Open( DateTime date, int pathNo )
		{
			// The time of day is dropped, so Date is midnight. Every millisecond offset written or
			// read through this connection is measured from that midnight.
			Date = date.Date;
			// Write methods use this overload, so their connection is writable and the tables are
			// created.
			OpenDb( CuttingFilePath( Date ), false, pathNo );
		}
		/// <summary>
		/// ファイルを開く
		/// </summary>
		/// <param name="date"></param>
		private void Open( string? path, DateTime date )
		{
			// Every Read method goes through this overload, so reading a file that is currently
			// open for writing closes it (with a commit) and reopens it read-only.
			Date = date.Date;
			// Path number 0 is passed here, but nothing is created because the connection is
			// read-only.
			OpenDb( path, true, 0 );
		}
		/// <summary>
		/// ファイルを開く
		/// </summary>
		/// <param name="date"></param>
		public void Open( string path, DateTime date, bool isReadOnly )
		{
			// This public overload lets a caller choose the mode and always uses path number 0 for
			// table creation.
			Date = date.Date;
			OpenDb( path, isReadOnly, 0 );
		}
		/// <summary>
		/// ログ出力付きで処理を実行
		/// </summary>
		/// <param name="method"></param>
		/// <param name="msg"></param>
		/// <param name="act"></param>
		public void Log( MethodBase method, string msg, Action act )
		{
			// The action runs exactly once on both branches; the flag only decides whether
			// Skin.Log wraps it with the method and message.
			if ( LogEnabled )
			{
				Skin.Log( method, msg, () =>
				{
					act();
				} );
			}
			else
			{
				act();
			}
		}
		/// <summary>
		/// ファイルを開く
		/// </summary>
		/// <param name="date"></param>
		private void OpenDb( string? path, bool isReadOnly, int pathNo )
		{
			// A null path leaves the current connection and Date untouched, so a later Read
			// reports whatever the previously open file holds.
			if ( null == path ) return;
			lock( LockObje )
			{
				if ( null != SQLite )
				{
					// When the same file is already open in the same mode, the connection, its
					// transaction and PathInfos are kept as they are.
					if ( (SQLite.FilePath == path) && (IsReadOnly == isReadOnly) ) { return; }
					// Switching file or mode commits the old connection before replacing it.
					// Because the lock is re-entrant, calling Close while holding LockObje does
					// not deadlock.
					Close();
				}
				//すでに開いていて、しかも要求されているものがカレントの場合は何もしない。
				Log( Current.Method,
				new
				{
					path,
					isReadOnly,
					pathNo,
				}.GetDump(),
				() =>
				{
					//ファイル削除で誤って空ファイルが作成されたことを防ぐ目的で未作成・読み取りオンリーの場合は作成を行わない
					SQLite = null;
					// IsReadOnly records the requested mode even when the connection is not
					// created below, so a later request in the same mode with the same path still
					// reopens.
					IsReadOnly = isReadOnly;
					// A read-only request for a missing file leaves SQLite null without creating
					// an empty database. Callers check for null and return empty results.
					if ( isReadOnly && File.Exists( path ).Not() ) return;
					// The day folder is created before SimpleSQLite opens the path, so the first
					// write of a new day does not fail because the directory is missing.
					path.ToFile().CreateDirectory();
					SQLite = new SimpleSQLite( path );

					//トランザクションを開始
					if ( isReadOnly.Not() )
					{
						// The transaction begins before the tables are created, so table creation
						// and the following writes are committed together by Commit or Close.
						SQLite.BeginTransaction();
					}

					// Resetting per-path state also resets RecordOutputCount. So after any file or
					// mode switch, including one caused by a Read, the next 50 new rows in each
					// path write their name and crypto strings in full.
					PathInfos.Clear();
					if ( isReadOnly.Not() )
					{
						// The operation table is created first, for the requested path only; the
						// remaining tables are shared by all paths.
						CreateTable( pathNo );
						CreateProcessTable();
						CreatePotentialTable();
						CreateWorkerLinkTable();
						CreateFanucUserOpeInfoTable();
						CreateHighSamplingMeasInfoTable();
					}
				} );
			}
		}
		/// <summary>
		/// 稼働情報を読み込む
		/// </summary>
		/// <param name="date"></param>
		public List<Operation> Read( string? path, DateTime date, int pathNo, string mcId )
		{
			// An empty list is the result for a null or missing file and for a file without this
			// path's table.
			var result = new List<Operation>();
			Open( path, date );
			if ( null == SQLite ) return result;
			// The table name comes from TableName. A count of 0 means the file was created without
			// this path's table, so nothing is read.
			var check = $@"SELECT COUNT(*) FROM sqlite_master WHERE TYPE='table' AND NAME='{TableName( pathNo )}';";
			using ( var reader = SQLite!.ExecReader( check ) )
			{
				reader.Read();
				var count = Convert.ToInt32( reader[ 0 ] );
				if ( 0 >= count ) return result;
			}
			// Rows must come back in No order, which is insertion order, because each record is
			// rebuilt using values carried over from the one before it.
			string sql = $@"SELECT * FROM [{TableName( pathNo )}] ORDER BY [No]";
			using ( var reader = SQLite!.ExecReader( sql ) )
			{
				Operation? prevOp = null;
				var prevCryptStr = "";
				// Each row becomes one Operation; the returned list has exactly as many items as
				// the table has rows.
				foreach ( DbDataRecord record in reader )
				{
					(prevOp, prevCryptStr) = RecordToOperation( record, mcId, prevOp, prevCryptStr );
					result.Add( prevOp );
				}
			}
			return result;
		}
		public List<LinkAreaInfo> ReadAllWorkerLinkAreaInfo( string? path, DateTime date )
		{
			var result = new List<LinkAreaInfo>();
			Open( path, date );
			if ( null == SQLite ) return result;
			// The area table is keyed by AreaId, so each area appears at most once in the result.
			var check = $@"SELECT COUNT(*) FROM sqlite_master WHERE TYPE='table' AND NAME='{WorkerLinkConfigTableName}';";
			using ( var reader = SQLite!.ExecReader( check ) )
			{
				reader.Read();
				var count = Convert.ToInt32( reader[ 0 ] );
				if ( 0 >= count ) return result;
			}
			// Sorting by AreaId rather than No, since this table has no No column.
			string sql = $@"SELECT * FROM [{WorkerLinkConfigTableName}] ORDER BY [AreaId]";
			using ( var reader = SQLite!.ExecReader( sql ) )
			{
				foreach ( DbDataRecord record in reader )
				{
					var info = RecordToLinkAreaInfo( record );
					result.Add( info );
				}
			}
			return result;
		}

		public List<FanucUserOpSpanInfo> ReadAllFanucOperationData( string? path, DateTime date )
		{
			var result = new List<FanucUserOpSpanInfo>();
			Open( path, date );
			if ( null == SQLite ) return result;
			// If the file has no user-operation span table, the result is an empty list.
			var check = $@"SELECT COUNT(*) FROM sqlite_master WHERE TYPE='table' AND NAME='{FanucUserOpeInfoTableName}';";
			using ( var reader = SQLite!.ExecReader( check ) )
			{
				reader.Read();
				var count = Convert.ToInt32( reader[ 0 ] );
				if ( 0 >= count ) return result;
			}
			string sql = $@"SELECT * FROM [{FanucUserOpeInfoTableName}] ORDER BY [No]";
			using ( var reader = SQLite!.ExecReader( sql ) )
			{
				foreach ( DbDataRecord record in reader )
				{
					// The row number that RecordToFanucUserOpSpanInfo returns is only needed by
					// WriteFanucUserOpeInfo; here it is dropped.
					var (no, info) = RecordToFanucUserOpSpanInfo( record );
					result.Add( info );
				}
			}
			return result;
		}
		/// <summary>
		/// WorkerData連動状態
		/// </summary>
		/// <param name="path"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public List<LinkageInfo> ReadAllWorkerLinkageInfo( string? path, DateTime date )
		{
			var result = new List<LinkageInfo>();
			Open( path, date );
			// This follows the same pattern as the other readers: open read-only, return empty
			// when the file or table is missing, then map rows in No order.
			if ( null == SQLite ) return result;
			var check = $@"SELECT COUNT(*) FROM sqlite_master WHERE TYPE='table' AND NAME='{WorkerLinkInfoTableName}';";
			using ( var reader = SQLite!.ExecReader( check ) )
			{
				reader.Read();
				var count = Convert.ToInt32( reader[ 0 ] );
				if ( 0 >= count ) return result;
			}
			string sql = $@"SELECT * FROM [{WorkerLinkInfoTableName}] ORDER BY [No]";
			using ( var reader = SQLite!.ExecReader( sql ) )
			{
				foreach ( DbDataRecord record in reader )
				{
					var info = RecordToWorkerLinkageInfo( record );
					result.Add( info );
				}
			}
			return result;
		}
		private LinkageInfo RecordToWorkerLinkageInfo( DbDataRecord record )
		{
			var result = new LinkageInfo()
			{
				AreaType = (WorkerLinkageAreaIdType)record.GetInt64( "AreaType" ),
				StartDate = Date.AddMilliseconds( record.GetInt64( "BeginMsec" ) ),
				EndDate = Date.AddMilliseconds( record.GetInt64( "EndMsec" ) ),
				StateType = (WorkerStateType)record.GetInt64( "StateType" ),
				HumanDetectMcId = record.GetString( "HumanDetectMcId", "" ),
			};
			return result;
		}
		/// <summary>
		/// This maps one row of the area configuration table. The integer AreaId and WorkType are
		/// cast directly to their enums, with no range check.
		/// </summary>
		public LinkAreaInfo RecordToLinkAreaInfo( DbDataRecord record )
		{
			var result = new LinkAreaInfo()
			{
				AreaId = (WorkerLinkageAreaIdType)record.GetInt64( "AreaId" ),
				Name = record.GetString( "AreaName", "" ),
				WorkType = (AreaWorkType)record.GetInt64( "WorkType" ),
			};
			return result;
		}
		/// <summary>
		/// ポテンシャルデータの読取
		/// </summary>
		/// <param name="path"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public IEnumerable<ProcessPotentialInfo> ReadAllPotential( string? path, DateTime date )
		{
			var result = new List<ProcessPotentialInfo>();
			Open( path, date );
			if ( null == SQLite ) return result;
			// ContainsTable is used here instead of querying sqlite_master; the effect is the
			// same, returning an empty result when the table is missing.
			if ( !SQLite.ContainsTable( PotentialTableName ) ) return result;
			string sql = $@"SELECT * FROM [{PotentialTableName}] ORDER BY [No]";
			using ( var reader = SQLite!.ExecReader( sql ) )
			{
				foreach ( DbDataRecord record in reader )
				{
					var info = RecordToPotentialInfo( record );
					result.Add( info );
				}
			}
			return result;
		}
		/// <summary>
		/// WorkerData連動時間(一時停止中)
		/// </summary>
		/// <param name="path"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public List<WorkerLinkTimeInfo> ReadAllPauseLinkTimeInfos( string? path, DateTime date )
		{
			// The pause and stop timings share one schema, so both public readers go through the
			// private overload and differ only in the table name.
			return ReadAllPauseLinkTimeInfos( path, date, WorkerLinkPauseTimeTableName );
		}
		/// <summary>
		/// WorkerData連動時間(電源OFF)
		/// </summary>
		/// <param name="path"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public List<WorkerLinkTimeInfo> ReadAllStopLinkTimeInfos( string? path, DateTime date )
		{
			// This reads the same schema as the pause timings, but from the stop-time table.
			return ReadAllPauseLinkTimeInfos( path, date, WorkerLinkStopTimeTableName );
		}
		/// <summary>
		/// FANUC高速サンプリング測定情報
		/// </summary>
		/// <param name="path"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public List<OperationHighSamplingMeasInfo> ReadAllHighSamplingMeasInfos( string? path, DateTime date )
		{
			// This only forwards the call; the work is done in ReadAllHighSamplingMeasInfosFromDb.
			return ReadAllHighSamplingMeasInfosFromDb( path, date );
		}

		/// <summary>
		/// 連動時間情報取得
		/// </summary>
		/// <param name="path"></param>
		/// <param name="date"></param>
		/// <param name="tableName"></param>
		/// <returns></returns>
		private List<WorkerLinkTimeInfo> ReadAllPauseLinkTimeInfos( string? path, DateTime date, string tableName )
		{
			// The private overload serves both the pause-time and stop-time tables, since they
			// share one schema.
			var result = new List<WorkerLinkTimeInfo>();
			Open( path, date );
			if ( null == SQLite ) return result;
			// A missing table gives an empty list rather than an error.
			if ( false == SQLite.ContainsTable( tableName ) ) return result;
			string sql = $@"SELECT * FROM [{tableName}] ORDER BY [No]";
			using ( var reader = SQLite!.ExecReader( sql ) )
			{
				foreach ( DbDataRecord record in reader )
				{
					var info = RecordToWorkerLinkTimeInfo( record );
					result.Add( info );
				}
			}
			return result;
		}
		/// <summary>
		/// 工程情報を読み込む
		/// </summary>
		/// <param name="date"></param>
		public IEnumerable<OneDayProcessInfo> ReadAllProcess( string? path, DateTime date, string mcId )
		{
			var result = new List<OneDayProcessInfo>();
			Open( path, date );
			if ( null == SQLite ) return result;
			// Process rows are read in insertion order; unlike operation rows, nothing is carried
			// over from one row to the next.
			if ( false == SQLite.ContainsTable( ProcessesTableName ) ) return result;
			string sql = $@"SELECT * FROM [{ProcessesTableName}] ORDER BY [No]";
			using ( var reader = SQLite!.ExecReader( sql ) )
			{
				foreach ( DbDataRecord record in reader )
				{
					var info = this.RecordToOneDayProcessInfo( record, mcId );
					result.Add( info );
				}
			}
			return result;
		}
		private OneDayProcessInfo RecordToOneDayProcessInfo( DbDataRecord record, string mcId )
		{
			var result = new OneDayProcessInfo();
			// EndMsec is an offset from the midnight of the Date being read. For example,
			// 45,000,000 gives 12:30.
			result.ProcessEndDt = Date.AddMilliseconds( record.GetInt64( "EndMsec" ) );
			// The program name is first derived from the ONum integer; PrgNameEnabled below can
			// replace it with the stored text.
			result.PrgName = ((int)record.GetInt64( "ONum" )).PrgNoToStr();
			result.ProcessName = record.GetString( "ProcessName" );
			result.PartsName = record.GetString( "PartsName", "" );
			result.PartsNum = record.GetString( "PartsCode", "" );
			result.Material = record.GetString( "Material", "" );
			// The value comes from the ImpPotential2 column; this table has no column called
			// ImpPotential.
			result.ImpPotential = record.GetFloat( "ImpPotential2", 0f );
			//作用判定評価値
			result.EqualizePotential = record.GetFloat( "EqualizePotential", 0f );
			//動作判定評価値
			result.TapFastRewindPotential = record.GetFloat( "TapFastRewindPotential", 0f );
			//空転判定評価値
			result.AirCutPotential = record.GetFloat( "AirCutPotential", 0f );
			//切削判定なし切削判定
			result.IsCutEndType = ( 1 == record.GetInt64( "IsCutEndType", 0 ) );
			//条件基準バージョン
			result.StandardCondCreateCompany = record.GetString( "StandardCondCreateCompany", "" );
			//びびり判定評価値
			result.ChatterPotential = record.GetFloat( "ChatterPotential", -1f );
			//切り粉噛み時間(ms)
			result.ChipFragmentPotentialTime = record.GetFloat( "ChipFragmentPotentialTime", -1f );
			//切削データ存在チェック通常モード
			result.DataGetFlagNormalCount = (int)record.GetInt64( "DataGetFlagNormalCount", -1 );
			//切削データ存在チェック全チェックモード
			result.DataGetFlagAllCount = (int)record.GetInt64( "DataGetFlagAllCount", -1 );

			// A value that cannot be parsed, including the empty default, becomes
			// PipeApp.DbDefaultDateTimeOffset.
			if ( false == DateTimeOffset.TryParse( record.GetString( "StandardCondUpdateDate", "" ), out var tryVal ) ) tryVal = PipeApp.DbDefaultDateTimeOffset;
			result.StandardCondUpdateDate = tryVal;

			// WriteOneDayProcess always stores 1 here, so for rows it wrote, the PrgName text
			// column wins over the value derived from ONum.
			if ( 1L == record.GetInt64( "PrgNameEnabled", 0 ) )
			{
				result.PrgName = record.GetString( "PrgName", McPrgCode.InvalidPrgName );
			}

			//暗号化情報取得
			var cryptStr = record.GetString( "CryptoInfo", "" );
			// Process rows only decrypt a non-empty string. Unlike operation rows, an empty
			// CryptoInfo is not replaced by the previous row's value.
			if ( false == cryptStr.IsNullOrEmpty() )
			{
				Operation.SetEncryptedString( result, cryptStr, mcId );
			}

			return result;
		}
		private List<OperationHighSamplingMeasInfo> ReadAllHighSamplingMeasInfosFromDb( string? path, DateTime date )
		{
			var result = new List<OperationHighSamplingMeasInfo>();
			Open( path, date );
			if ( null == SQLite ) return result;
			// A missing table gives an empty list.
			if ( false == SQLite.ContainsTable( HighSamplingMeasInfoTableName ) ) return result;
			string sql = $@"SELECT * FROM [{HighSamplingMeasInfoTableName}] ORDER BY [No]";
			using ( var reader = SQLite!.ExecReader( sql ) )
			{
				foreach ( DbDataRecord record in reader )
				{
					var info = RecordToHighSamplingMeasInfo( record );
					result.Add( info );
				}
			}
			return result;
		}
		private OperationHighSamplingMeasInfo RecordToHighSamplingMeasInfo( DbDataRecord record )
		{
			var result = new OperationHighSamplingMeasInfo();
			// This column holds absolute DateTime ticks, not a millisecond offset, so the result
			// does not depend on Date.
			result.CutBeginDate = new DateTime( record.GetInt64( "CutBeginDate" ) );
			result.CondId = record.GetString( "CondId" );
			// When MeasDateTime is NULL, the fallback of 1 tick gives a moment just after
			// DateTime.MinValue.
			result.MeasDateTime = new DateTime( record.GetInt64( "MeasDateTime", 1 ) );
			return result;
		}
		/// <summary>
		/// RecordをOperationに変換
		/// </summary>
		/// <param name="record"></param>
		/// <returns></returns>
		private (Operation, string) RecordToOperation( DbDataRecord record, string mcId, Operation? prevOp, string prevCryptStr )
		{
			// The fields set here are read straight from their columns. The later steps override
			// some of them with names, carried-over values and resets.
			var result = new Operation()
			{
				Type = (OperationType)record.GetInt64( "Type" ),
				BeginDate = Date.AddMilliseconds( record.GetInt64( "BeginMsec" ) ),
				EndDate = Date.AddMilliseconds( record.GetInt64( "EndMsec" ) ),
				CutBeginDate = Date.AddMilliseconds( record.GetInt64( "CutBeginMsec" ) ),
				ToolNo = (int)record.GetInt64( "ToolNo" ),
				ValueCountUp = (1 == record.GetInt64( "ValueCount", 0 )),
				ProcessName = record.GetString( "ProcessName", "" ),
				PauseComment = record.GetString( "PauseComment", "" ),
				PartsName = record.GetString( "PartsName" ),
				PartsCode = record.GetString( "PartsCode" ),
				Material = record.GetString( "Material" ),
				VolumeCount = (int)record.GetInt64( "VolumeCount", 1 ),
				SetCurrent = record.GetFloat( "SetCurrent", 0f ),
				Speed = (int)record.GetInt64( "Speed", 0 ),
				DataAttributeStr = record.GetString( "DataAttribute", (-1).ToString() ),
				PauseBlockNo = (int)record.GetInt64( "PauseBlockNo", -1 ),
				WelderOperatingStatus = (WelderOperatingStatus)(record.GetInt64( "WelderOperatingStatus", WelderOperatingStatus.Stop.ToInt() )),
				WelderStatusFlags = (WelderStatusFlags)(record.GetInt64( "WelderStatusFlags", WelderStatusFlags.None.ToInt() )),
			};
			#region MainPrgNo, PrgNo
			// A missing program number falls back to -1 before PrgNoToStr converts it.
			var mainPrgNo = (int)record.GetInt64( "MainPrgNo", -1 );
			var prgNo = (int)record.GetInt64( "PrgNo", -1 );
			result.MainPrgName = mainPrgNo.PrgNoToStr();
			result.PrgName = prgNo.PrgNoToStr();
			// When PrgNameEnabled is 1, which Write always stores, the text name columns replace
			// the names derived from the numbers.
			if ( 1 == record.GetInt64( "PrgNameEnabled", 0 ) )
			{
				result.MainPrgName = record.GetString( "MainPrgName", McPrgCode.InvalidPrgName );
				result.PrgName = record.GetString( "PrgName", McPrgCode.InvalidPrgName );
			}
			#endregion
			result.JoinedWorkId = record.GetString( "WorkId", "" );
			var cryptStr = record.GetString( "CryptoInfo", "" );
			// Write leaves CryptoInfo empty once a path has 50 or more new rows and the encrypted
			// string matches the previous one. Reusing the previous row's string restores the
			// value that was skipped.
			if ( cryptStr.IsNullOrEmpty() )
			{
				//復号に失敗したとき用に引き継いだ値を利用
				cryptStr = prevCryptStr;
			}
			// This runs even when cryptStr is still empty, for example when the first row has no
			// crypto string.
			Operation.SetEncryptedString( result, cryptStr, mcId );

			result.TotalPower = record.GetDouble( "TotalPower", 0 );
			result.PowersStr = record.GetString( "Powers", "" );
			result.WattMeterNamesStr = record.GetString( "WattMeterNames", "" );
			result.TemperaturesStr = record.GetString( "Temperatures", "" );
			result.HumiditiesStr = record.GetString( "Humidities", "" );
			result.ThermometerNamesStr = record.GetString( "ThermometerNames", "" );
			result.SubProcessName = record.GetString( "SubProcessName", "" );

			result.ResistancesStr = record.GetString( "Resistances", "" );
			result.ResistanceNamesStr = record.GetString( "ResistanceNames", "" );

			result.ToolIsH = 1 == record.GetInt64( "ToolIsH", 0 );//  加工情報から取得

			result.Pm1sStr = record.GetString( "Pm1s", "" );
			result.Pm1NamesStr = record.GetString( "Pm1Names", "" );

			result.Pm2point5sStr = record.GetString( "Pm2point5s", "" );
			result.Pm2point5NamesStr = record.GetString( "Pm2point5Names", "" );

			result.Pm4sStr = record.GetString( "Pm4s", "" );
			result.Pm4NamesStr = record.GetString( "Pm4Names", "" );

			result.Pm10sStr = record.GetString( "Pm10s", "" );
			result.Pm10NamesStr = record.GetString( "Pm10Names", "" );

			result.AccXsStr = record.GetString( "AccXs", "" );
			result.AccXNamesStr = record.GetString( "AccXNames", "" );

			result.AccYsStr = record.GetString( "AccYs", "" );
			result.AccYNamesStr = record.GetString( "AccYNames", "" );

			result.AccZsStr = record.GetString( "AccZs", "" );
			result.AccZNamesStr = record.GetString( "AccZNames", "" );

			result.CurrentConversionsStr = record.GetString( "CurrentConversions", "" );
			result.CurrentNamesStr = record.GetString( "CurrentNames", "" );

			result.VoltConversionsStr = record.GetString( "VoltConversions", "" );
			result.VoltNamesStr = record.GetString( "VoltNames", "" );

			var csvDatasStr = record.GetString( "CsvDatas", "" );
			// Write leaves CsvDatas blank when it has not changed, so a blank value is taken from
			// the previous Operation. The first row has no previous Operation and keeps its blank.
			if ( csvDatasStr.IsNullOrEmpty() && prevOp != null ) csvDatasStr = prevOp.CsvDatasStr;
			result.CsvDatasStr = csvDatasStr;
			result.CsvDataNamesStr = record.GetString( "CsvDataNames", "" );

			result.ThermometerDeviceIdsStr = record.GetString( "ThermometerDeviceIds", "" );

			// Each name list is filled from the previous record only when it is empty but its
			// matching values are present. For example, row 60 with Powers "1.2|3.4" and blank
			// WattMeterNames gets the previous row's meter names.
			CopyPrevNames( result, prevOp, x => x.WattMeterNames, result.Powers );
			CopyPrevNames( result, prevOp, x => x.ThermometerNames, result.Temperatures );
			CopyPrevNames( result, prevOp, x => x.ResistanceNames, result.Resistances );

			CopyPrevNames( result, prevOp, x => x.Pm1Names, result.Pm1s );
			CopyPrevNames( result, prevOp, x => x.Pm2point5Names, result.Pm2point5s );
			CopyPrevNames( result, prevOp, x => x.Pm4Names, result.Pm4s );
			CopyPrevNames( result, prevOp, x => x.Pm10Names, result.Pm10s );

			CopyPrevNames( result, prevOp, x => x.AccXNames, result.AccXs );
			CopyPrevNames( result, prevOp, x => x.AccYNames, result.AccYs );
			CopyPrevNames( result, prevOp, x => x.AccZNames, result.AccZs );

			CopyPrevNames( result, prevOp, x => x.CurrentNames, result.CurrentConversions );
			CopyPrevNames( result, prevOp, x => x.VoltNames, result.VoltConversions );

			// CSV data names use CsvDatas as their values, and CsvDatas itself may already have
			// been carried over above.
			CopyPrevNames( result, prevOp, x => x.CsvDataNames, result.CsvDatas );

			// Thermometer device IDs are carried over based on Temperatures, the same values that
			// decide the thermometer names.
			CopyPrevNames( result, prevOp, x => x.ThermometerDeviceIds, result.Temperatures );

			result.SimpleLabel = record.GetString( "SimpleLabel", "" );
			result.DetailLabel = record.GetString( "DetailLabel", "" );

			//一時停止要因詳細
			result.PauseDetails = ( 1 == record.GetInt64( "DetailsEnabled", 0 ) ) ? new PauseFactorDetails() : null;
			if ( null != result.PauseDetails )
			{
				var details = result.PauseDetails;
				// A missing M code falls back to int.MinValue.
				details.MCode = (int)record.GetInt64( "DetailsMcode", int.MinValue );
				details.RunState = (McRunState)record.GetInt64( "DetailsRunState", 0 );
				details.AutoMode = (McAutoRunMode)record.GetInt64( "DetailsAutoMode", 0 );
			}

			// The raw CutBeginMsec is compared with int.MinValue. This is the stored value, not
			// the offset already added to Date.
			result.CutBeginDateIsDefault = record.GetInt64( "CutBeginMsec" ).Equals( int.MinValue );
			//作業IDリセットのみの場合はリセットしないといけない
			if ( result.CutBeginDateIsDefault && result.ValueCountUp.Not() )
			{
				result.MainPrgName = McPrgCode.InvalidPrgName;
				result.PrgName = McPrgCode.InvalidPrgName;
				result.ProcessName = "";
				result.PartsName = "";
				result.PartsCode = "";
				result.Material = "";
				result.WorkIds.Clear();
			}

			// The crypto string returned is the one actually used, possibly carried over, so the
			// next record inherits it.
			return (result, cryptStr);
		}
		private void CopyPrevNames( Operation op, Operation? prevOp, Func<Operation, List<string>> namesGetter, List<double> values )
		{
			// The first record of a table has no predecessor, so its blanks stay as they are.
			if ( null == prevOp ) return;
			var dst = namesGetter( op );//ヌル処理はGet内で実現されている
			// Names read from this record take priority; nothing is carried over when any are
			// present.
			if ( dst.IsNotEmpty() ) return;

			// With no measured values there is nothing to name, so blank names are kept.
			if ( values.IsNullOrEmpty() ) return;

			// The previous names are copied into the list that the getter returns for the current
			// Operation.
			dst.CopyFrom( namesGetter( prevOp ) );
		}
		private ProcessPotentialInfo RecordToPotentialInfo( DbDataRecord record )
		{
			var result = new ProcessPotentialInfo()
			{
				BeginDate = new DateTime( record.GetInt64( "ProcessBeginDate" ) ),
				EndDate = new DateTime( record.GetInt64( "ProcessEndDate" ) ),
				ImpPotential = record.GetFloat( "ImpPotential", 0f ),
				StandardCondCreateCompany = record.GetString( "StandardCondCreateCompany", "" ),
			};
			// The date is parsed the same way as in RecordToOneDayProcessInfo: any text that
			// cannot be parsed becomes PipeApp.DbDefaultDateTimeOffset.
			if ( false == DateTimeOffset.TryParse( record.GetString( "StandardCondUpdateDate", "" ), out var try_val ) ) try_val = PipeApp.DbDefaultDateTimeOffset;
			result.StandardCondUpdateDate = try_val;
			result.IsCutEndType = ( 1 == record.GetInt64( "IsCutEndType", 0 ) );//切削判定なし（切削判定）フラグ
			result.EqualizePotential = record.GetFloat( "EqualizePotential", 0f );//作用（均し設備）判定
			result.TapFastRewindPotential = record.GetFloat( "TapFastRewindPotential", 0f );//動作(早戻し設備)判定
			result.AirCutPotential = record.GetFloat( "AirCutPotential", 0f );//空転判定
			// A missing chatter value falls back to -1, which matches the column default.
			result.ChatterVibrationPotential = record.GetFloat( "ChatterVibrationPotential", -1f );//びびり判定

			return result;
		}

		/// <summary>
		/// This maps one row of a pause-time or stop-time table. OperationTime and LossTime are
		/// read as floats, with 0 as the fallback.
		/// </summary>
		private WorkerLinkTimeInfo RecordToWorkerLinkTimeInfo( DbDataRecord record )
		{
			var result = new WorkerLinkTimeInfo()
			{
				StartDate = Date.AddMilliseconds( record.GetInt64( "BeginMsec" ) ),
				EndDate = Date.AddMilliseconds( record.GetInt64( "EndMsec" ) ),
				WorkerLinkWorkingTime = record.GetFloat( "OperationTime", 0f ),
				WorkerLinkOperationalLoss = record.GetFloat( "LossTime", 0f ),
			};
			return result;
		}

		private (int, FanucUserOpSpanInfo) RecordToFanucUserOpSpanInfo( DbDataRecord record )
		{
			var result = new FanucUserOpSpanInfo();
			// The row number is returned next to the span, so WriteFanucUserOpeInfo can overwrite
			// that exact row.
			var no = (int)record.GetInt64( "No" );
			result.StartDate = Date.AddMilliseconds( record.GetInt64( "BeginMsec" ) );
			result.EndDate = Date.AddMilliseconds( record.GetInt64( "EndMsec" ) );
			result.UserOperationState = (WorkerStateType)record.GetInt64( "StateType" );
			return (no, result);
		}

		private string TableName( int pathNo )
		{
			// Path 0 uses the bare table name, and any other path gets a suffix: path 2 gives
			// "Operation_2". Negative numbers also get a suffix, such as "Operation_-1".
			return (0 == pathNo) ? "Operation" : $"Operation_{pathNo}";
		}



		/// <summary>
		/// State Write keeps for each path number. RecordOutputCount counts new rows written since
		/// the file was opened. Ope and EncStr hold the last written Operation and its last
		/// non-empty crypto string. PrevOpe and PrevEncStr hold the values that the row being
		/// written is compared against.
		/// </summary>
		class PathInfo
		{
			public int RecordOutputCount { get; set; } = 0;
			public Operation? Ope { get; set; } = null;
			public Operation? PrevOpe { get; set; } = null;
			public string EncStr { get; set; } = "";
			public string PrevEncStr { get; set; } = "";
		}

		public bool Write( Operation op, int pathNo, bool update, string mcId, bool openIgnore = false )
		{
			// sql is declared outside the try block so the catch can log the statement that
			// failed. It is still empty if the failure happened before the statement was built.
			var sql = "";
			try
			{
				lock( LockObje )
				{
					//ファイルは記録時間のファイルを開く
					if ( openIgnore.Not() )
					{
						// The file chosen is the day of op.BeginDate. With openIgnore, the
						// currently open file and its Date are used instead, so offsets may fall
						// outside 0 to 86,400,000.
						Open( op.BeginDate.Date, pathNo );
					}
					// This is repeated on every call because OpenDb only creates the table for the
					// path it was opened with, and may have reused a connection opened for a
					// different path.
					CreateTable( pathNo );

					Action action = () =>
					{
						// MAX(No) is only used when updating. For an empty table the value is
						// NULL, which ToString turns into an empty string.
						var check = $@"SELECT MAX([No]) FROM {TableName( pathNo )}";
						string No;
						using ( var reader = SQLite!.ExecReader( check ) )
						{
							reader.Read();
							No = reader[ 0 ].ToString() ?? "";
						}

						#region Encode化処理
						//加工故障を最初だけ出力するための機能
						var pathInfo = PathInfos.GetOrAdd( pathNo, _ => new PathInfo() );
						// Only a new row moves the comparison base forward. An update overwrites
						// the last row, so it is compared against the same predecessor that row
						// had.
						if ( update.Not() )
						{
							//最初の切削登録は無条件。なのでここで実施。初回の切削登録だけはえんこーどします。
							pathInfo.RecordOutputCount++;
							pathInfo.PrevOpe = pathInfo.Ope;
							pathInfo.PrevEncStr = pathInfo.EncStr;
						}

						// Without a machine ID nothing is encrypted, and CryptoInfo is written
						// empty.
						var encStr = mcId.IsNullOrEmpty() ? "" : Operation.GetEncryptedString( op, mcId );

						//最初の稼働記録回数が加工時間の記録の閾値以下のときのみ有効な値
						var isFirst = pathInfo.RecordOutputCount < 50;

						// The crypto string is compared with PrevEncStr, the last non-empty value,
						// so a run of blanks keeps comparing against the value last actually
						// written.
						encStr = GetWriteStr( isFirst, pathInfo.PrevEncStr, encStr );

						// Each name string is written empty when it equals the previous
						// Operation's string and the write count has passed the threshold.
						// RecordToOperation restores it with CopyPrevNames.
						var wattMeterNamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.WattMeterNamesStr, op.WattMeterNamesStr );
						var temperatureNamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.ThermometerNamesStr, op.ThermometerNamesStr );
						var resistanceNamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.ResistanceNamesStr, op.ResistanceNamesStr );

						var pm1NamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.Pm1NamesStr, op.Pm1NamesStr );
						var pm2point5NamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.Pm2point5NamesStr, op.Pm2point5NamesStr );
						var pm4NamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.Pm4NamesStr, op.Pm4NamesStr );
						var pm10NamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.Pm10NamesStr, op.Pm10NamesStr );

						var accXNamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.AccXNamesStr, op.AccXNamesStr );
						var accYNamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.AccYNamesStr, op.AccYNamesStr );
						var accZNamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.AccZNamesStr, op.AccZNamesStr );

						var currentNamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.CurrentNamesStr, op.CurrentNamesStr );
						var voltNamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.VoltNamesStr, op.VoltNamesStr );

						// CSV data is also suppressed when it repeats, and the reader restores it
						// directly from the previous Operation's CsvDatasStr.
						var csvDatasStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.CsvDatasStr, op.CsvDatasStr );
						var csvDataNamesStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.CsvDataNamesStr, op.CsvDataNamesStr );

						var temperatureIdsStr = GetWriteStr( isFirst, pathInfo.PrevOpe?.ThermometerDeviceIdsStr, op.ThermometerDeviceIdsStr );
						#endregion

						var pairs = new Dictionary<string, string>();
						//上書き
						if ( update )
						{
							// With the current MAX(No) included, "replace into" overwrites the
							// latest row. Without it, AUTOINCREMENT appends a new row. In an empty
							// table, this value is an empty string.
							pairs.Add( "[No]", No );
						}
						pairs.Add( "[Type]", ((int)op.Type).ToString() );
						// Offsets are milliseconds from Date: a start at 10:30 on the open day is
						// stored as 37,800,000.
						pairs.Add( "[BeginMsec]", (op.BeginDate - Date).TotalMilliseconds.ToInt().ToString() );
						pairs.Add( "[EndMsec]", (op.EndDate - Date).TotalMilliseconds.ToInt().ToString() );
						pairs.Add( "[CutBeginMsec]", (op.CutBeginDate - Date).TotalMilliseconds.ToInt().ToString() );
						// The program number, process, parts and material columns all receive
						// empty text here. On read, RecordToOperation passes CryptoInfo to
						// Operation.SetEncryptedString.
						pairs.Add( "[MainPrgNo]", "".AddWQuote() );
						pairs.Add( "[PrgNo]", "".AddWQuote() );
						pairs.Add( "[ToolNo]", op.ToolNo.ToString() );
						pairs.Add( "[ProcessName]", "".AddWQuote() );
						pairs.Add( "[PauseComment]", ToSqlText( op.PauseComment ) );
						pairs.Add( "[PartsName]", "".AddWQuote() );
						pairs.Add( "[PartsCode]", "".AddWQuote() );
						pairs.Add( "[Material]", "".AddWQuote() );
						pairs.Add( "[ValueCount]", op.ValueCountUp.To01().ToString() );
						pairs.Add( "[VolumeCount]", op.VolumeCount.ToString() );
						//一時停止要因詳細
						pairs.Add( "[DetailsEnabled]", (null != op.PauseDetails).To01Str() );
						var detail = op.PauseDetails ?? new PauseFactorDetails();
						pairs.Add( "[DetailsMcode]", detail.MCode.ToString() );
						pairs.Add( "[DetailsRunState]", detail.RunState.ToInt().ToString() );
						pairs.Add( "[DetailsAutoMode]", detail.AutoMode.ToInt().ToString() );
						//PrgNo-＞Name変換設計中のため、
						pairs.Add( "[PrgNameEnabled]", 1.ToString() );
						pairs.Add( "[MainPrgName]", "".AddWQuote() );
						pairs.Add( "[PrgName]", "".AddWQuote() );
						pairs.Add( "[WorkId]", ToSqlText( op.JoinedWorkId ) );
						// InvariantCulture keeps a dot as the decimal separator whatever the
						// machine locale, so the REAL column parses the same everywhere.
						pairs.Add( "[SetCurrent]", op.SetCurrent.ToString( CultureInfo.InvariantCulture ) );
						pairs.Add( "[Speed]", op.Speed );
						pairs.Add( "[DataAttribute]", ToSqlText( op.DataAttributeStr ) );
						pairs.Add( "[PauseBlockNo]", op.PauseBlockNo );
						pairs.Add( "[WelderOperatingStatus]", op.WelderOperatingStatus.ToInt() );
						pairs.Add( "[WelderStatusFlags]", op.WelderStatusFlags.ToInt() );
						// encStr may be empty here, either because there is no machine ID or
						// because a repeat was suppressed.
						pairs.Add( "[CryptoInfo]", ToSqlText( encStr ) );
						pairs.Add( "TotalPower".AddBracket(), op.TotalPower.ToString( CultureInfo.InvariantCulture ) );
						// Measured values are always written in full; only the matching name
						// strings are subject to suppression.
						pairs.Add( "Powers".AddBracket(), ToSqlText( op.PowersStr ) );
						pairs.Add( "WattMeterNames".AddBracket(), ToSqlText( wattMeterNamesStr ) );
						pairs.Add( "Temperatures".AddBracket(), ToSqlText( op.TemperaturesStr ) );
						pairs.Add( "Humidities".AddBracket(), ToSqlText( op.HumiditiesStr ) );
						pairs.Add( "ThermometerNames".AddBracket(), ToSqlText( temperatureNamesStr ) );
						pairs.Add( "SubProcessName".AddBracket(), ToSqlText( op.SubProcessName ) );

						pairs.Add( "Resistances".AddBracket(), ToSqlText( op.ResistancesStr ) );
						pairs.Add( "ResistanceNames".AddBracket(), ToSqlText( resistanceNamesStr ) );

						pairs.Add( "ToolIsH".AddBracket(), op.ToolIsH.To01().ToString() );

						pairs.Add( "Pm1s".AddBracket(), ToSqlText( op.Pm1sStr ) );
						pairs.Add( "Pm1Names".AddBracket(), ToSqlText( pm1NamesStr ) );

						pairs.Add( "Pm2point5s".AddBracket(), ToSqlText( op.Pm2point5sStr ) );
						pairs.Add( "Pm2point5Names".AddBracket(), ToSqlText( pm2point5NamesStr ) );

						pairs.Add( "Pm4s".AddBracket(), ToSqlText( op.Pm4sStr ) );
						pairs.Add( "Pm4Names".AddBracket(), ToSqlText( pm4NamesStr ) );

						pairs.Add( "Pm10s".AddBracket(), ToSqlText( op.Pm10sStr ) );
						pairs.Add( "Pm10Names".AddBracket(), ToSqlText( pm10NamesStr ) );

						pairs.Add( "AccXs".AddBracket(), ToSqlText( op.AccXsStr ) );
						pairs.Add( "AccXNames".AddBracket(), ToSqlText( accXNamesStr ) );

						pairs.Add( "AccYs".AddBracket(), ToSqlText( op.AccYsStr ) );
						pairs.Add( "AccYNames".AddBracket(), ToSqlText( accYNamesStr ) );

						pairs.Add( "AccZs".AddBracket(), ToSqlText( op.AccZsStr ) );
						pairs.Add( "AccZNames".AddBracket(), ToSqlText( accZNamesStr ) );

						pairs.Add( "CurrentConversions".AddBracket(), ToSqlText( op.CurrentConversionsStr ) );
						pairs.Add( "CurrentNames".AddBracket(), ToSqlText( currentNamesStr ) );

						pairs.Add( "VoltConversions".AddBracket(), ToSqlText( op.VoltConversionsStr ) );
						pairs.Add( "VoltNames".AddBracket(), ToSqlText( voltNamesStr ) );

						pairs.Add( "CsvDatas".AddBracket(), ToSqlText( csvDatasStr ) );
						pairs.Add( "CsvDataNames".AddBracket(), ToSqlText( csvDataNamesStr ) );

						pairs.Add( "SimpleLabel".AddBracket(), ToSqlText( op.SimpleLabel ) );
						pairs.Add( "DetailLabel".AddBracket(), ToSqlText( op.DetailLabel ) );

						pairs.Add( "ThermometerDeviceIds".AddBracket(), ToSqlText( temperatureIdsStr ) );

						// Keys and Values of the same Dictionary enumerate in matching order, so
						// each column lines up with its value.
						sql = $"replace into [{TableName( pathNo )}] ({pairs.Keys.ToList().JoinStr( "," )}) values ({pairs.Values.ToList().JoinStr( "," )});";
						SQLite!.Exec( sql );

						// A clone of the Operation becomes the comparison base for the next new
						// row of this path.
						pathInfo.Ope = op.Clone();
						// A blanked crypto string does not replace EncStr, so later comparisons
						// still see the last real value.
						if ( encStr.IsNotEmpty() )
						{
							pathInfo.EncStr = encStr;
						}
					};
					// The whole write, including the MAX(No) query, runs inside Log while the
					// shared lock is held.
					Log( Current.Method,
					$"Start {SQLite!.FilePath} pathNo={pathNo}",
					action );
				}

			}
			catch ( Exception err )
			{
				// Any failure, such as a null connection or an SQL error, is reported through
				// App.SetErr and logged with the statement text, and Write returns false instead
				// of throwing.
				App.SetErr( err );
				App.AddLog( $"OperationFile Write {sql}" );
				return false;
			}
			return true;
		}

		/// <summary>
		/// 記録のための値取得(記録回数が少ないときは何でもかんでも記録する
		/// </summary>
		/// <param name="isFirst"></param>
		/// <param name="prevStr"></param>
		/// <param name="currentStr"></param>
		/// <returns></returns>
		private string GetWriteStr( bool isFirst, string? prevStr, string currentStr )
		{
			// Suppression needs both conditions. For example, with isFirst false, prev "A|B" and
			// current "A|B", the result is "". With current "A|C", or with isFirst true, current
			// is returned. A null prevStr never matches a non-null current.
			if ( false == isFirst && prevStr == currentStr ) return "";
			return currentStr;
		}

		/// <summary>
		/// 文字列をSQLの文字列リテラルに変換
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string ToSqlText( string? value )
		{
			// The text is wrapped in single quotes with embedded quotes doubled, so it's becomes
			// 'it''s'. A null value becomes ''.
			return "'" + (value ?? "").Replace( "'", "''" ) + "'";
		}

		/// <summary>
		/// 工程情報を書き込む
		/// </summary>
		/// <param name="info"></param>
		/// <param name="mcId"></param>
		/// <param name="openIgnore"></param>
		/// <returns></returns>
		public bool WriteOneDayProcess( OneDayProcessInfo info, string mcId, bool openIgnore = false )
		{
			try
			{
				lock( LockObje )
				{
					//ファイルは記録時間のファイルを開く
					if ( openIgnore.Not() )
					{
						// The file chosen is the day the process ended, and process rows always go
						// to the shared tables.
						Open( info.ProcessEndDt.Date, 0 );
					}

					Action action = () =>
					{
						var pairs = new Dictionary<string, string>();
						// The ONum, process, parts, material and program name columns are written
						// as empty text.
						pairs.Add( "[Onum]", "".AddWQuote() );
						// EndMsec is the offset from the open day's midnight, the same scale the
						// reader adds back to Date.
						pairs.Add( "[EndMsec]", (info.ProcessEndDt - Date).TotalMilliseconds.ToInt().ToString() );
						pairs.Add( "[ProcessName]", "".AddWQuote() );
						pairs.Add( "[PartsName]", "".AddWQuote() );
						pairs.Add( "[PartsCode]", "".AddWQuote() );
						pairs.Add( "[Material]", "".AddWQuote() );
						//PrgNo-＞Name変換設計中のため、
						pairs.Add( "[PrgNameEnabled]", 1.ToString() );
						pairs.Add( "[PrgName]", "".AddWQuote() );
						pairs.Add( "[ImpPotential2]", info.ImpPotential.ToString( CultureInfo.InvariantCulture ) );
						// The date is written using string interpolation and read back with
						// DateTimeOffset.TryParse. Any text that cannot be parsed comes back as
						// PipeApp.DbDefaultDateTimeOffset.
						pairs.Add( "[StandardCondUpdateDate]", ToSqlText( $"{info.StandardCondUpdateDate}" ) );
						pairs.Add( "[StandardCondCreateCompany]", ToSqlText( $"{info.StandardCondCreateCompany}" ) );
						pairs.Add( "[EqualizePotential]", info.EqualizePotential.ToString( CultureInfo.InvariantCulture ) );//作用判定評価値
						pairs.Add( "[TapFastRewindPotential]", info.TapFastRewindPotential.ToString( CultureInfo.InvariantCulture ) );//動作判定評価値
						pairs.Add( "[AirCutPotential]", info.AirCutPotential.ToString( CultureInfo.InvariantCulture ) );//空転判定評価値
						pairs.Add( "[IsCutEndType]", $"{info.IsCutEndType.To01()}" );
						//びびり判定評価値
						pairs.Add( "[ChatterPotential]", info.ChatterPotential.ToString( CultureInfo.InvariantCulture ) );
						//切り粉噛み時間(ms)
						pairs.Add( "[ChipFragmentPotentialTime]", info.ChipFragmentPotentialTime.ToString( CultureInfo.InvariantCulture ) );
						//切削データ存在チェック通常モード
						pairs.Add( "[DataGetFlagNormalCount]", $"{info.DataGetFlagNormalCount}" );
						//切削データ存在チェック全チェックモード
						pairs.Add( "[DataGetFlagAllCount]", $"{info.DataGetFlagAllCount}" );

						// Encryption happens only when a machine ID is given; otherwise CryptoInfo
						// is stored empty.
						var encStr = "";
						if ( false == mcId.IsNullOrEmpty() )
						{
							encStr = Operation.GetEncryptedString( info, mcId );
						}
						pairs.Add( "[CryptoInfo]", ToSqlText( encStr ) );

						// No [No] value is supplied, so each call appends a new row; process rows
						// are never updated in place.
						var sql = $"replace into [{ProcessesTableName}] ({pairs.Keys.ToList().JoinStr( "," )}) values ({pairs.Values.ToList().JoinStr( "," )});";
						SQLite!.Exec( sql );

					};
					Log( Current.Method,
					$"{SQLite!.FilePath}",
					action );
				}
			}
			catch ( Exception err )
			{
				App.SetErr( err );
				return false;
			}
			return true;
		}


		public bool WritePotential( ProcessPotentialInfo info, bool openIgnore = false )
		{
			try
			{
				lock( LockObje )
				{
					//ファイルは記録時間のファイルを開く
					if ( openIgnore.Not() )
					{
						// The file chosen is the day of the process end, while both dates are
						// stored in full as ticks.
						Open( info.EndDate.Date, 0 );
					}

					Action action = () =>
					{
						var pairs = new Dictionary<string, string>();
						// These are absolute ticks, so RecordToPotentialInfo rebuilds them with
						// new DateTime(ticks) and does not use Date.
						pairs.Add( "[ProcessBeginDate]", $"{info.BeginDate.Ticks}" );
						pairs.Add( "[ProcessEndDate]", $"{info.EndDate.Ticks}" );
						pairs.Add( "[ImpPotential]", info.ImpPotential.ToString( CultureInfo.InvariantCulture ) );
						pairs.Add( "[StandardCondUpdateDate]", ToSqlText( $"{info.StandardCondUpdateDate}" ) );
						pairs.Add( "[StandardCondCreateCompany]", ToSqlText( $"{info.StandardCondCreateCompany}" ) );
						pairs.Add( "[IsCutEndType]", $"{info.IsCutEndType.To01()}" );
						pairs.Add( "[EqualizePotential]", info.EqualizePotential.ToString( CultureInfo.InvariantCulture ) );//作用判定評価値
						pairs.Add( "[TapFastRewindPotential]", info.TapFastRewindPotential.ToString( CultureInfo.InvariantCulture ) );//動作判定評価値
						pairs.Add( "[AirCutPotential]", info.AirCutPotential.ToString( CultureInfo.InvariantCulture ) );//空転判定評価値
						pairs.Add( "[ChatterVibrationPotential]", info.ChatterVibrationPotential.ToString( CultureInfo.InvariantCulture ) );//びびり判定評価値

						// No [No] is given, so every call appends one row.
						var sql = $"replace into [{PotentialTableName}] ({pairs.Keys.ToList().JoinStr( "," )}) values ({pairs.Values.ToList().JoinStr( "," )});";
						SQLite!.Exec( sql );

					};
					Log( Current.Method,
					$"{SQLite!.FilePath}",
					action );
				}
			}
			catch ( Exception err )
			{
				App.SetErr( err );
				return false;
			}
			return true;
		}
		public bool WriteHighSamplingMeasInfos( List<OperationHighSamplingMeasInfo> infos, bool openIgnore = false )
		{
			try
			{
				// An empty list returns true at once, without taking the lock or opening a file.
				if ( 0 >= infos.Count ) return true;
				lock( LockObje )
				{
					// The whole batch goes into the file for the first entry's day, even if later
					// entries fall on other days.
					if ( openIgnore.Not() ) Open( infos.First().CutBeginDate.Date, 0 );
					foreach ( var info in infos )
					{
						var pairs = new Dictionary<string, string>();
						pairs.Add( "[CutBeginDate]", $"{info.CutBeginDate.Ticks}" );
						pairs.Add( "[CondId]", ToSqlText( $"{info.CondId}" ) );
						pairs.Add( "[MeasDateTime]", $"{info.MeasDateTime.Ticks}" );
						// Each entry is its own statement, with no [No], so every entry appends a
						// row. These writes are not wrapped in Log.
						var sql = $"replace into [{HighSamplingMeasInfoTableName}] ({pairs.Keys.ToList().JoinStr( "," )}) values ({pairs.Values.ToList().JoinStr( "," )});";
						SQLite!.Exec( sql );
					}
				}
			}
			catch ( Exception err )
			{
				App.SetErr( err );
				return false;
			}
			return true;
		}


		/// <summary>
		/// Each area in the list becomes one row, keyed by its AreaId.
		/// </summary>
		public bool WriteLinkAreaInfo( DateTime targetDate, List<ILinkAreaInfo> areaInfoList, bool openIgnore = false )
		{
			try
			{
				lock( LockObje )
				{
					//ファイルは記録時間のファイルを開く
					if ( openIgnore.Not() )
					{
						Open( targetDate.Date, 0 );
					}
					foreach ( var info in areaInfoList )
					{
						var pairs = new Dictionary<string, string>();
						// AreaId is the INTEGER PRIMARY KEY, so "replace into" updates an area
						// that already exists rather than adding a duplicate.
						pairs.Add( "[AreaId]", $"{(int)info.AreaId}" );
						pairs.Add( "[AreaName]", ToSqlText( $"{info.Name}" ) );
						pairs.Add( "[WorkType]", $"{(int)info.WorkType}" );

						var sql = $"replace into [{WorkerLinkConfigTableName}] ({pairs.Keys.ToList().JoinStr( "," )}) values ({pairs.Values.ToList().JoinStr( "," )});";
						SQLite!.Exec( sql );
					}
				}
			}
			catch ( Exception err )
			{
				App.SetErr( err );
				return false;
			}
			return true;
		}


		public bool WriteFanucUserOpeInfo( FanucUserOpSpanInfo info, bool openIgnore = false )
		{
			// This query fetches only the newest row, the one with the highest No, which is the
			// single candidate for extension.
			var sql = $"SELECT * FROM {FanucUserOpeInfoTableName} Order by No desc LIMIT 1";
			try
			{
				lock( LockObje )
				{
					//ファイルは記録時間のファイルを開く
					if ( openIgnore.Not() )
					{
						Open( info.EndDate.Date, 0 );
					}
					using ( var reader = SQLite!.ExecReader( sql ) )
					{
						FanucUserOpSpanInfo? lastinfo = null;
						var lastNo = -1;
						var IsUpdata = false;
						// On an empty table FirstOrDefault gives null, and the span is always
						// appended as a new row.
						var last = reader.Cast<DbDataRecord>().FirstOrDefault();
						if ( null != last )
						{
							var upstate = RecordToFanucUserOpSpanInfo( last );
							lastNo = upstate.Item1;
							lastinfo = upstate.Item2;
							// FanucOpeSpanSeq.DataIsUpdate decides whether the new span continues
							// the last stored one.
							IsUpdata = FanucOpeSpanSeq.DataIsUpdate( info, lastinfo );
						}
						var pairs = new Dictionary<string, string>();
						if ( IsUpdata )
						{
							App.AddLog( $"WriteFanucUserOpeInfo  UpdateNo = {lastNo}" );
							//上書き
							pairs.Add( "[No]", lastNo );
							// The caller's info is changed here: its StartDate becomes the stored
							// start, so the overwritten row covers both the old and the new span.
							info.StartDate = lastinfo!.StartDate;
						}
						// Both ends are stored as millisecond offsets from the open day's
						// midnight.
						pairs.Add( "[BeginMsec]", (info.StartDate - Date).TotalMilliseconds.ToInt().ToString() );
						pairs.Add( "[EndMsec]", (info.EndDate - Date).TotalMilliseconds.ToInt().ToString() );
						pairs.Add( "[StateType]", ((int)info.UserOperationState).ToString() );
						App.AddLog( "WriteFanucUserOpeInfo State = " + info.GetDebugLogStr() );
						sql = $"replace into [{FanucUserOpeInfoTableName}] ({pairs.Keys.ToList().JoinStr( "," )}) values ({pairs.Values.ToList().JoinStr( "," )});";
						SQLite!.Exec( sql );
					}
				}
			}
			catch ( Exception err )
			{
				App.SetErr( err );
				return false;
			}
			return true;
		}


		public bool WriteWorkerLinkageInfo( LinkageInfo info, bool openIgnore = false )
		{
			try
			{
				lock( LockObje )
				{
					//ファイルは記録時間のファイルを開く
					if ( openIgnore.Not() )
					{
						Open( info.EndDate.Date, 0 );
					}
					// MAX(No) is limited to rows of the same AreaType, so each area's latest row
					// can be extended independently.
					var check = $"SELECT MAX([No]) FROM {WorkerLinkInfoTableName} Where [AreaType] = {(int)info.AreaType}";
					using ( var reader = SQLite!.ExecReader( check ) )
					{
						reader.Read();
						// With no rows for the area, this gives an empty string, and a new row is
						// appended.
						var No = reader[ 0 ].ToString();

						var pairs = new Dictionary<string, string>();
						// A row is overwritten only when the info is not a new state, is flagged
						// as an update, and a previous row exists for its area.
						if ( info.NewState.Not() &&
							info.IsUpdateInfo &&
							No.IsNullOrEmpty().Not() )
						{
							//上書き
							App.AddLog( "WriteWorkerLinkageInfo No = " + No );
							pairs.Add( "[No]", No );
						}

						pairs.Add( "[AreaType]", ((int)info.AreaType).ToString() );
						pairs.Add( "[BeginMsec]", (info.StartDate - Date).TotalMilliseconds.ToInt().ToString() );
						pairs.Add( "[EndMsec]", (info.EndDate - Date).TotalMilliseconds.ToInt().ToString() );
						pairs.Add( "[StateType]", ((int)info.StateType).ToString() );
						pairs.Add( "HumanDetectMcId".AddBracket(), ToSqlText( info.HumanDetectMcId ) );
						App.AddLog( "WriteWorkerLinkageInfo Info = " + info.GetDebugLogStr() );
						var sql = $"replace into [{WorkerLinkInfoTableName}] ({pairs.Keys.ToList().JoinStr( "," )}) values ({pairs.Values.ToList().JoinStr( "," )});";
						SQLite!.Exec( sql );
					}
				}
			}
			catch ( Exception err )
			{
				App.SetErr( err );
				return false;
			}
			return true;
		}
		public bool WriteWorkerLinkageStopTime( GalleVio.ILinkTimeForOperation info, bool openIgnore = false )
		{
			// Stop timings and pause timings use the same writer and differ only in the target
			// table.
			return WriteWorkerLinkageTime( info, this.WorkerLinkStopTimeTableName, openIgnore );
		}
		public bool WriteWorkerLinkagePauseTime( GalleVio.ILinkTimeForOperation info, bool openIgnore = false )
		{
			return WriteWorkerLinkageTime( info, this.WorkerLinkPauseTimeTableName, openIgnore );
		}
		/// <summary>
		/// Each call appends one row to the chosen time table, placed in the file for the day info
		/// ends.
		/// </summary>
		private bool WriteWorkerLinkageTime( GalleVio.ILinkTimeForOperation info, string tableName, bool openIgnore = false )
		{
			try
			{
				lock( LockObje )
				{
					//ファイルは記録時間のファイルを開く
					if ( openIgnore.Not() )
					{
						Open( info.EndDate.Date, 0 );
					}
					var pairs = new Dictionary<string, string>();

					// Start and end are offsets from the open file's midnight, and the two time
					// values are written with invariant formatting.
					pairs.Add( "[BeginMsec]", (info.StartDate - Date).TotalMilliseconds.ToInt().ToString() );
					pairs.Add( "[EndMsec]", (info.EndDate - Date).TotalMilliseconds.ToInt().ToString() );
					pairs.Add( "[OperationTime]", info.WorkerLinkWorkingTime.ToString( CultureInfo.InvariantCulture ) );
					pairs.Add( "[LossTime]", info.WorkerLinkOperationalLoss.ToString( CultureInfo.InvariantCulture ) );

					var sql = $"replace into [{tableName}] ({pairs.Keys.ToList().JoinStr( "," )}) values ({pairs.Values.ToList().JoinStr( "," )});";
					SQLite!.Exec( sql );
				}
			}
			catch ( Exception err )
			{
				// Failures are reported through App.SetErr, and the method returns false instead
				// of throwing.
				App.SetErr( err );
				return false;
			}
			return true;
		}

	}
}
#nullable restore
