/*
 * Reads a machine's operation records, aggregates, tool list and program settings for the machine,
 * period and graph kind held in Config, and hands them to callers directly or through ILoadResult.
 * Most readers build an Operations object with NewOperations, read the period, then attach part
 * data from the settings that GetPrgInfos loads. GetPrgInfos refreshes the settings file from the
 * file cache and keeps a copy with a timestamp. CurrentPrgInfos reuses that copy for up to sixty
 * minutes, and GetTools does the same for the same machine only. Process ends are first bucketed
 * by date and, when day/night shifts are on, regrouped into shift intervals.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Operation.Plugin;
using Ralvero.VALVARIO.KMLib.Plugin;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Mc.Plugin;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.Work.Plugin;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.LoadViews;
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.Work
{

	/// <summary>
	/// ロード結果
	/// </summary>
	public partial class LoadResult : ILoadResult
	{
		/// <summary>
		/// コンフィグ
		/// </summary>
		public LoadResultConfig Config
		{
			get;
			set;
		}

		/// <summary>
		/// CurrentPrgInfosのプロパティ接続
		/// </summary>
		private McPrgInfos _CurrentPrgInfos
		{
			get;
			set;
		}

		/// <summary>
		/// 指定工作機械の工具情報
		/// </summary>
		private Tools CurrentTools
		{
			get;
			set;
		}

		/// <summary>
		/// 指定工作機械のプログラム設定情報の更新日時
		/// </summary>
		private DateTime PrgInfoUpdateTime
		{
			// Stays at DateTime.MinValue until GetPrgInfos first runs, so the age check in
			// CurrentPrgInfos treats nothing as loaded until then.
			get;
			set;
		}

		/// <summary>
		/// 指定工作機械の工具情報の更新日時
		/// </summary>
		private DateTime ToolsUpdateTime
		{
			get;
			set;
		}

		/// <summary>
		/// 工具情報を取得した工作機械のID
		/// </summary>
		private string ToolsMcId
		{
			// Starts empty, so the first GetTools call cannot match a machine id and always reads
			// the file.
			get;
			set;
		} = "";

		/// <summary>
		/// プログラム設定情報
		/// </summary>
		public McPrgInfos CurrentPrgInfos
		{
			get
			{
				// Settings older than sixty minutes read as null. GetPrgInfos still starts from
				// scratch in that case and reads the file again.
				if ((DateTime.Now - PrgInfoUpdateTime).TotalMinutes > 60d)
					return null;

				return _CurrentPrgInfos;
			}
		}
		public LoadResult()
		{
			Config = new LoadResultConfig();
			_CurrentPrgInfos = null;
		}

		/// <summary>
		/// 全経路対象?
		/// </summary>
		public static int AggregateAllPathNo => -1;

		/// <summary>
		/// 複製
		/// </summary>
		/// <returns></returns>
		public LoadResult Clone2()
		{
			// Only the config is copied, so the clone starts with no cached settings or tools and
			// reads them afresh.
			var ret = new LoadResult();
			ret.Config.CopyFrom(Config);
			return ret;
		}

		/// <summary>
		/// Reads the aggregates of Config's machine and period (one a day and kind for the per-day operation graphs), then
		/// fills their part data from the program settings.
		/// </summary>
		private TAggregates GetAggregates<TAggregates, TItem, TValue>()
		where TAggregates : Aggregates<TAggregates, TItem, TValue>, new()
		where TItem : Aggregate<TItem, TValue>, new()
		where TValue : IComparable<TValue>
		{
			var ret = new TAggregates();
			ret.Read(Config);
			// A day graph reads one span a day and kind: the day's runs are joined by the config's ignore flags.
			if (Config.AggregateType.IsDayType())
				ret = ret.GetDaySpans(Config).Join(Config.IgnorePrg, !Config.ToolNoEnable, false, !Config.EnabledPauseReasonFilter, Config.IgnoreProcessName, false, false, Config.IgnoreSubProcessName);
			// This runs after the day join, so the items that are returned, not the ones before
			// the join, get part data.
			CopyPrgInfo<TAggregates, TItem, TValue>(ret, GetPrgInfos());
			return ret;
		}

		/// <summary>
		/// Only items whose part code, part name and material are all null get filled. Items with
		/// the invalid program name are skipped. A program missing from the settings gets empty
		/// strings, so later passes treat the item as already filled. Every path's items are looked
		/// up in the settings of path 0.
		/// </summary>
		private static void CopyPrgInfo<TAggregates, TItem, TValue>(TAggregates ret, McPrgInfos mcPrgInfos)
		where TAggregates : Aggregates<TAggregates, TItem, TValue>, new()
		where TItem : Aggregate<TItem, TValue>, new()
		where TValue : IComparable<TValue>
		{
			foreach (var no in ret.PathItems.Keys.ToList())
			{
				foreach (var item in ret.PathItems[no])
				{
					if (item.MainPrgName.Equals(McPrgCode.InvalidPrgName))
						continue;

					if (!(item.PartsCode == null && item.PartsName == null && item.Material == null))
						continue;

					if (!mcPrgInfos.GetPathInfos(0).ContainsPg(item.MainPrgName))
					{
						item.PartsCode = "";
						item.PartsName = "";
						item.Material = "";
					}
					else
					{
						var info = mcPrgInfos.GetPathInfos(0)[item.MainPrgName];
						item.PartsCode = info.PartCode;
						item.PartsName = info.PartName;
						item.Material = info.Material;
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty dictionary unless the graph kind is one of the two count-up kinds.
		/// Otherwise each process end goes into the bucket whose date range holds its end date.
		/// Each bucket is sorted, and with shifts on the buckets are regrouped into shift
		/// intervals.
		/// </summary>
		public Dictionary<DateTime, List<ProcessEnd>> GetCountUpProcessEnd(List<ProcessEnd> processEndList)
		{
			var ret = new Dictionary<DateTime, List<ProcessEnd>>();
			if (!Config.GraphType.EqualsAny(LoadGraphType.NcOperationInfo, LoadGraphType.CycleCountAndTotalCutTimeMccaCountUp))
				return ret;

			var dates = Config.GetDates();
			if (Config.EnableDayNightShiftTime)
				dates.Add(Config.EndDate.AddDays(1));
			ret.Initialize(dates, (x => new List<ProcessEnd>()));
			// Each end goes only into the first key, in dictionary order, whose range from the key
			// to NextToDate holds its end date. Ends outside every range are dropped.
			foreach (var item in processEndList)
			{
				foreach (var date in ret.Keys)
				{
					var nextDate = NextToDate(date, Config);
					if (item.EndDate.Date.IsBetween(date, nextDate))
					{
						ret[date].Add(item);
						break;
					}
				}
			}
			foreach (var key in ret.Keys)
			{
				// Ties on start date are broken by an ordinal compare of the process text, which
				// gives a fixed order between runs.
				ret[key].Sort((x, y) => {
					if (!x.StartDate.Equals(y.StartDate))
						return x.StartDate.CompareTo(y.StartDate);
					return string.Compare(x.ProcessStrMcInfo(), y.ProcessStrMcInfo(), StringComparison.Ordinal);
				});
			}
			if (Config.EnableDayNightShiftTime)
				ret = CreateDayNightResultForProcessEnd(ret);
			return ret;
		}

		/// <summary>
		/// 日時を開始日とし次の日を返す
		/// 2017/8/23としてWeekが指定された時は2017/8/29を返す。
		/// 
		/// </summary>
		/// <param name="from">開始日時</param>
		/// <param name="config">ロード結果設定条件</param>
		/// <returns></returns>
		private DateTime NextToDate(DateTime from, LoadResultConfig config)
		{
			DateTime end;
			switch (Config.AggregateType)
			{
				case LoadAggregateType.Week:
					end = from.AddDays(6);
					break;
				case LoadAggregateType.Month:
					end = from.ToLastDayOfMonth();
					break;
				default:
					end = from;
					break;
			}

			DateTime endConfig;
			if (!config.EnableDayNightShiftTime)
					endConfig = config.EndDate;
			else
				endConfig = config.EndDate.AddDays(1);
			return end.ToBetween(config.BeginDate, endConfig);
		}

		/// <summary>
		/// 加工終了情報を昼夜シフトの区間ごとに振り分け直す
		/// </summary>
		/// <param name="ret"></param>
		/// <returns></returns>
		private Dictionary<DateTime, List<ProcessEnd>> CreateDayNightResultForProcessEnd(
			Dictionary<DateTime, List<ProcessEnd>> ret)
		{
			// Builds one key per interval, starting at BeginDate plus the day shift start time and
			// stepping by the aggregate interval until EndDate plus one day. Each key collects the
			// process ends that fall inside its half-open interval.
			var addRet = new Dictionary<DateTime, List<ProcessEnd>>();
			var interval = Config.AggregateType.DateInterval(Config.BeginDate);
			var dayBegin = Config.BeginDate.Add(Config.DayShiftBeginTime);
			while (dayBegin < Config.EndDate.AddDays(1))
			{
				addRet[dayBegin] = new List<ProcessEnd>();
				foreach (var r in ret)
				{
					// Only date buckets no more than a day either side of the interval start are
					// scanned. With an 08:00 shift start on 8/23, the buckets for 8/23 and 8/24
					// are kept and the one for 8/22 is skipped.
					if(r.Key < dayBegin.AddDays(-1) || dayBegin.AddDays(1) < r.Key)
						continue;
					foreach (var i in r.Value)
					{
						// The start is inclusive and the end exclusive, so an end exactly on the
						// next interval's start belongs to the next interval.
						if (dayBegin <= i.EndDate && i.EndDate < dayBegin.Add(interval))
							addRet[dayBegin].Add(i);
					}
				}
					
				dayBegin = dayBegin.Add(interval);
			}
			return addRet;
		}
		public LoadStaticsList GetLoadStaticsList()
		{
			return GetAggregates<LoadStaticsList, LoadStatics, LoadStaticsValue>();
		}
		/// <summary>
		/// Returns the Operations object in every case, even when the read fails partway. isLocked
		/// is true when a SQLite exception was thrown directly or is one of the inner exceptions of
		/// an AggregateException. Each failure is logged with the date at which the read stopped.
		/// </summary>
		public (Operations ope, bool isSuccess, bool isLocked) GetOperationsForPotential()
		{
			var ope = NewOperations();
			try
			{
				ope.Read(Config.TargetMc, Config.BeginDate, Config.EndDate);
				ope.CopyPrgInfo(GetPrgInfos());
				return (ope, true, false);
			}
			catch (System.Data.SQLite.SQLiteException ex)
			{
				App.AddLog(this.Method(), $"SQLiteException Date={ope.ReadErrDate}", false);
				App.SetErr(ex);
				return (ope, false, true);
			}
			catch (Exception ex)
			{
				App.AddLog(this.Method(), $"OtherException msg={ex.Message} Date={ope.ReadErrDate}", false);
				App.SetErr(ex);
				var hasSqliteEx = false;
				if (ex is AggregateException ae)
				{
					// Every inner exception is logged, and any SQLite one among them marks the
					// result as locked.
					ae.InnerExceptions.ToList().ForEach(x =>
					{
						App.AddLog(this.Method(), "AggregateException msg=" + x.Message, false);
						if (x is System.Data.SQLite.SQLiteException)
							hasSqliteEx = true;
					});
				}
				return (ope, false, hasSqliteEx);
			}
		}

		/// <summary>
		///     稼働情報
		/// </summary>
		/// <returns></returns>
		private Operations GetOperations(MachineInfo mcInfo)
		{
			var ret = NewOperations();
			ret.Read(mcInfo, Config.BeginDate, Config.EndDate);
			if (mcInfo.McId == Config.TargetMc.McId)
			{
				ret.CopyPrgInfo(GetPrgInfos());
				return ret;
			}
			var mcPrgInfos = new McPrgInfos();
			var path = Path.Combine(FileCache.McDataCacheDirectory(mcInfo.McId), McPrgInfos.FileName);
			// The cache takes paths relative to its root. The extra character removed is the
			// separator after the root, so the path must lie under RootDirectory.
			var relativePath = path.Substring(FileCache.RootDirectory.Length + 1);
			// The file is refreshed before it is read, so the read sees the current cached copy. A
			// failed refresh or read goes to App.ThrowException.
			if (!App.Cache.RefreshFiles(new List<string> { relativePath }))
				App.ThrowException();
			if (!mcPrgInfos.Read(path))
				App.ThrowException();
			ret.CopyPrgInfo(mcPrgInfos);
			return ret;
		}

		/// <summary>
		///     稼働情報
		/// </summary>
		/// <returns></returns>
		public Operations GetOperations()
		{
			if (!Config.GraphType.EqualsAny(LoadGraphType.LoadFactor, LoadGraphType.NcOperationInfo))
				return NewOperations();
			return GetOperations(Config.TargetMc);
		}

		/// <summary>
		///     稼働情報
		/// </summary>
		/// <returns></returns>
		public List<Operations> GetOperationsForVolume()
		{
			if (!Config.GraphType.EqualsAny(LoadGraphType.LoadFactor, LoadGraphType.NcOperationInfo))
				return new List<Operations>();
			// Gives one Operations per machine from GetTargetMcs, in that order, and each
			// machine's data is attached from that machine's own settings.
			return Config.GetTargetMcs().ToList(GetOperations);
		}

		/// <summary>
		///     追加した機械分の稼働情報
		///     key=機械情報
		///     value=稼働情報
		/// </summary>
		public Dictionary<MachineInfo, Operations> GetAddMcOperations()
		{
			// Keyed by each added machine. Each entry is read for the config's period with that
			// machine's own settings file, refreshed first.
			var ret = new Dictionary<MachineInfo, Operations>();
			if (!Config.GraphType.EqualsAny(LoadGraphType.LoadFactor, LoadGraphType.NcOperationInfo))
				return ret;
			foreach (var mcInfo in Config.AddMcList)
			{
				var info = NewOperations();
				info.Read(mcInfo, Config.BeginDate, Config.EndDate);
				var mcPrgInfos = new McPrgInfos();
				lock (mcPrgInfos)
				{
					var path = Path.Combine(FileCache.McDataCacheDirectory(mcInfo.McId), McPrgInfos.FileName);
					var relativePath = path.Substring(FileCache.RootDirectory.Length + 1);
					if (!App.Cache.RefreshFiles(new List<string> { relativePath }))
						App.ThrowException();
					if (!mcPrgInfos.Read(path))
						App.ThrowException();
				}

				info.CopyPrgInfo(mcPrgInfos);
				ret[mcInfo] = info;
			}
			return ret;
		}

		public OperationSpans GetOperationSpans()
		{
			return GetAggregates<OperationSpans, OperationSpan, TimeSpan>();
		}

		/// <summary>
		///     プログラム設定情報
		/// </summary>
		/// <returns></returns>
		public McPrgInfos GetPrgInfos()
		{
			// Starts from the stored copy, if one is under an hour old, and then reads the freshly
			// refreshed file into it. Afterwards a separate copy and the current time are stored,
			// which is what CurrentPrgInfos and later calls reuse.
			var ret = new McPrgInfos();
			if (CurrentPrgInfos != null)
				ret.CopyFrom(CurrentPrgInfos);
			lock (ret)
			{
				var path = Path.Combine(FileCache.McDataCacheDirectory(Config.TargetMc.McId), McPrgInfos.FileName);
				var relativePath = path.Substring(FileCache.RootDirectory.Length + 1);
				if (!App.Cache.RefreshFiles(new List<string> { relativePath }))
					App.ThrowException();
				if (!ret.Read(path))
					App.ThrowException();
			}

			// The stored copy is a separate object from the one returned, so callers never hold
			// the stored instance itself.
			_CurrentPrgInfos = new McPrgInfos();
			_CurrentPrgInfos.CopyFrom(ret);
			PrgInfoUpdateTime = DateTime.Now;
			return ret;
		}

		/// <summary>
		/// A supplied opes is used as it is, and begin and end matter only when the records are
		/// read here. Read data gets part info through the process-info variant of the copy.
		/// </summary>
		public List<OneDayProcessInfo> GetProcessInfos(DateTime begin, DateTime end, bool removeOverlap,Operations opes = null)
		{
			if (opes == null)
			{
				opes = NewOperations();
				opes.Read(Config.TargetMc, begin, end);
				var prgInfos = GetPrgInfos();
				opes.CopyPrgInfoForProcessInfo(prgInfos);
			}
			return opes.GetProcessInfos(removeOverlap);
		}

		/// <summary>
		/// 指定期間の稼働情報から工具番号の一覧を取得
		/// </summary>
		/// <returns></returns>
		public List<int> GetToolNos(DateTime begin, DateTime end)
		{
			// Nothing is cached: each call reads the period again and reloads the program
			// settings.
			var opes = NewOperations();
			opes.Read(Config.TargetMc, begin, end);
			var prgInfos = GetPrgInfos();
			opes.CopyPrgInfo(prgInfos);
			return opes.GetToolNos();
		}

		/// <summary>
		/// 指定期間の稼働情報から加工名の一覧を取得
		/// </summary>
		/// <returns></returns>
		public List<string> GetProcessNames(DateTime begin, DateTime end)
		{
			var opes = NewOperations();
			opes.Read(Config.TargetMc, begin, end);
			var prgInfos = GetPrgInfos();
			opes.CopyPrgInfo(prgInfos);
			return opes.GetProcessNames();
		}

		/// <summary>
		/// Every read in this class goes through here, so both extra data sources are always
		/// included in the records.
		/// </summary>
		private Operations NewOperations()
		{
			return new Operations
			{
				ReadWorkerLinkDataEnabled = true,
				ReadFanucOperationDataEnabled = true,
			};
		}
		/// <summary>
		/// Returns the stored tools if they were read under sixty minutes ago for the same target
		/// machine. Otherwise the tools file is refreshed and read.
		/// </summary>
		public Tools GetTools()
		{
			var tools = new Tools();
			var success = false;
			try
			{
				if ((DateTime.Now - ToolsUpdateTime).TotalMinutes <= 60d && CurrentTools != null && ToolsMcId == Config.TargetMc.McId)
					return CurrentTools;
				var path = Path.Combine(
				FileCache.McDataCacheDirectory(Config.TargetMc.McId), Tools.FileName);
				var relativePath = path.Substring(FileCache.RootDirectory.Length + 1);
				App.AddLog("GetTools Path=" + relativePath);
				if (!App.Cache.RefreshFiles(new List<string> { relativePath }))
					App.ThrowException();
				if (!tools.Read(path))
					App.ThrowException();
				success = true;
			}
			catch (Exception e)
			{
				// A failure waits 100 ms before being handed to App.ThrowException.
				Thread.Sleep(100);
				App.ThrowException(e);
				success = false;
			}
			// The cache and its machine id and time change only after a read that succeeded.
			if (success)
			{
				ToolsMcId = Config.TargetMc.McId;
				ToolsUpdateTime = DateTime.Now;
				CurrentTools = tools;
			}
			return tools;
		}

		private static string ResStr(int no)
		{
			return App.ResStr.Get(nameof(LoadResult), no);
		}
		IOperations ILoadResult.GetOperations()
		{
			return GetOperations();
		}

		IMcPrgInfos ILoadResult.GetPrgInfos()
		{
			return GetPrgInfos();
		}

		IOperationSpans ILoadResult.GetOperationSpans()
		{
			return GetOperationSpans();
		}

		Dictionary<MachineInfo, IOperations> ILoadResult.GetAddMcOperations()
		{
			// Builds a new dictionary with the same keys and each value typed as the interface.
			return GetAddMcOperations().ToDictionary(x => x.Key, x => (IOperations)x.Value);
		}

		ILoadResultConfig ILoadResult.Config => Config;
	}
}
