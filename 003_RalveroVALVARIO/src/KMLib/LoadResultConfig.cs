/*
 * Holds the settings of a load-result view: the target machine and any extra machines, the graph
 * and aggregation types, the operation type, the date and time range, and several filters. Getter
 * properties work out which aggregation and operation choices exist and which filters apply, from
 * GraphType, AggregateType and TargetMc. Validate uses those same getters to reset any field that
 * no longer fits. Reading and writing go through an IniFlow built on each call, which maps
 * properties to ini keys and chains the AppValues child config. GetStatus builds a summary from
 * the same enable flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio;

using MachineMajorType = GalleVio.MachineMajorType;
using LoadGraphType = GalleVio.LoadViews.LoadGraphType;
using LoadAggregateType = GalleVio.LoadViews.LoadAggregateType;

using Ralvero.VALVARIO.KMLib.Mc;

namespace Ralvero.VALVARIO.KMLib
{
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class LoadResultConfig : ConfigBase, IDateTimeRange, Plugin.ILoadResultConfig
	{
		public MachineInfo TargetMc { get; set; }

		public LoadGraphType GraphType { get; set; }
		public LoadAggregateType AggregateType { get; set; }

		public OperationType OperationType { get; set; }

		public int ToolNo { get; set; }
		public string PrgName { get; set; }
		public DateTime CutBeginTime { get; set; }

		public OneDayProcessInfo TargetProcess { get; set; }
		public GalleVio.KaizenApps.PauseReasons PauseReasonFilter { get; set; }
		public string ProcessNameStr { get; set; }
		/// <summary>
		/// Extra machines beyond TargetMc. GetTargetMcs and SetTargetMcs use them only while
		/// EnabledAddMc is true. Validate removes entries that share TargetMc's McId, removes
		/// repeated McIds, and caps the list at maxTargetMcNum - 1.
		/// </summary>
		public List<MachineInfo> AddMcList { get; set; }

		public Work.AggregateType DispVolumeAggregateType { get; set; }

		public TimeSpan DayShiftBeginTime { get; set; }

		public bool EnebleDayShiftBeginTimeChk { get; set; }

		public TimeSpan RefBeginTime { get; set; }
		public TimeSpan RefEndTime { get; set; }

		public DateTime BeginDate { get; set; }
		public DateTime EndDate { get; set; }

		public bool IsAutoUpdate { get; set; }

		/// <summary>
		/// Defaults to 12 hours. It is not among the keys that Flow reads or writes.
		/// </summary>
		public TimeSpan ShiftContinueTime { get; set; } = new TimeSpan(12, 0, 0);

		AppValuesConfig appValues;

		public AppValuesConfig AppValues
		{
			get { return appValues; }
		}

		/// <summary>
		/// The read lambda in Flow fills TargetMc, TargetProcess and TargetProcess.McInfo in place
		/// through ReadChild and property sets. These instances must therefore exist before any
		/// read.
		/// </summary>
		public LoadResultConfig()
		{
			appValues = new AppValuesConfig();

			TargetMc = new MachineInfo();
			TargetProcess = new OneDayProcessInfo();
			PauseReasonFilter = GalleVio.KaizenApps.PauseReasons.Normal;
			ProcessNameStr = "";
			AddMcList = new List<MachineInfo>();
			Clear();
		}

		protected override string DefaultFilePath
		{
			get { return ""; }
		}

		public List<LoadGraphType> GraphTypes
		{
			get
			{
				return LoadGraphTypeMixIn.GetAll();
			}
		}

		/// <summary>
		/// Order matters, because Validate falls back to the first entry. Example: a Maintenance
		/// graph on a machine without tool support adds Day, Hour, PickUpProcess, Process and Tool.
		/// The removal below then leaves Day, Hour and Process.
		/// </summary>
		public List<LoadAggregateType> AggregateTypes
		{
			get
			{
				var ret = new List<LoadAggregateType>();

				if (GraphType.EqualsAny(LoadGraphType.OperationRate, LoadGraphType.Process))
				{
					ret.Add(LoadAggregateType.MaintenanceType);
				}
				if (GraphType.EqualsAny(LoadGraphType.OperationRate, LoadGraphType.Average, LoadGraphType.Process))
				{
					ret.Add(LoadAggregateType.Week);
				}
				ret.Add(LoadAggregateType.Day);

				if (GraphType.EqualsAny(LoadGraphType.Maintenance))
				{
					ret.Add(LoadAggregateType.Hour);
				}
				if (GraphType.EqualsAny(LoadGraphType.Maintenance, LoadGraphType.Average))
				{
					ret.Add(LoadAggregateType.PickUpProcess);
				}
				if (GraphType.EqualsAny(LoadGraphType.Maintenance, LoadGraphType.Average, LoadGraphType.OperationRate))
				{
					ret.Add(LoadAggregateType.Process);
				}
				if (GraphType.EqualsAny(LoadGraphType.Maintenance))
				{
					ret.Add(LoadAggregateType.Tool);
				}
				if (GraphType.EqualsAny(LoadGraphType.OperationRate) && TargetMc.MajorType.IsMc())
				{
					ret.Add(LoadAggregateType.MajorType);
					ret.Add(LoadAggregateType.PauseReason);
				}
				if (GraphType.EqualsAny(LoadGraphType.OperationRate, LoadGraphType.Process))
				{
					ret.Add(LoadAggregateType.DayAndNight);
				}

				// Tool-dependent choices are added per graph above and then stripped here in one
				// place, for machines whose major type lacks tool support.
				if(TargetMc != null && !TargetMc.MajorType.ToolSupport())
				{
					ret.Remove(LoadAggregateType.PickUpProcess);
					ret.Remove(LoadAggregateType.Tool);
				}

				// Month and Year are appended last, so they never become the fallback first entry.
				if (GraphType.EqualsAny(LoadGraphType.OperationRate))
				{
					ret.Add(LoadAggregateType.Month);
					ret.Add(LoadAggregateType.Year);
				}

				return ret;
			}
		}
		/// <summary>
		/// For Maintenance, the list comes from OperationTypeMixIn.GetAll. For the PickUpProcess
		/// and Process aggregations it is narrowed to program-execution types. Every other graph
		/// gets only Operationing, so OperationTypeEnable is false for them.
		/// </summary>
		public List<OperationType> OperationTypes
		{
			get
			{
				var momType = TargetMc?.MajorType;
				var ret = new List<OperationType>();
				if (GraphType == LoadGraphType.Maintenance)
				{
					if (AggregateType.EqualsAny(LoadAggregateType.PickUpProcess, LoadAggregateType.Process))
					{
						ret = OperationTypeMixIn.GetAll(momType, false, true).Where(x => x.IsPrgExec(true)).ToList();
					}
					else
					{
						ret = OperationTypeMixIn.GetAll(momType, true, true);
					}
				}
				else
				{
					ret.Add(OperationType.Operationing);
				}
				return ret;
			}
		}

		/// <summary>
		/// True only for Maintenance+Process with OperationType Runing, or Average+Process, and
		/// never for a machine without tool support. Validate resets ToolNo to InvalidNo whenever
		/// this is false.
		/// </summary>
		public bool ToolNoEnable
		{
			get
			{
				if(TargetMc != null && !TargetMc.MajorType.ToolSupport())
				{
					return false;
				}
				if (GraphType == LoadGraphType.Maintenance && AggregateType == LoadAggregateType.Process)
				{
					if (OperationType.Equals(OperationType.Runing))
					{
						return true;
					}
				}
				if (GraphType == LoadGraphType.Average && AggregateType == LoadAggregateType.Process)
				{
					return true;
				}

				return false;
			}
		}

		public bool EnableNewConfig
		{
			get
			{
				if (GraphType.EqualsAny(LoadGraphType.Process))
				{
					return true;
				}
				if(AggregateType.EqualsAny(LoadAggregateType.Tool))
				{
					return true;
				}
				return false;
			}
		}
		public bool EnableTimeRef
		{
			get
			{
				if (GraphType.EqualsAny(LoadGraphType.Process))
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Needs both an OperationRate or Process graph and a Day or DayAndNight aggregation.
		/// </summary>
		public bool VisibleDayNightShiftTime
		{
			get
			{
				if (GraphType.EqualsAny(LoadGraphType.OperationRate, LoadGraphType.Process))
				{
					if(AggregateType.EqualsAny(LoadAggregateType.Day, LoadAggregateType.DayAndNight))
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Once visible, the shift time is editable either because DayAndNight aggregation needs it
		/// or because the user ticked EnebleDayShiftBeginTimeChk.
		/// </summary>
		public bool EnableDayNightShiftTime
		{
			get
			{
				if(VisibleDayNightShiftTime)
				{
					if (AggregateType.Equals(GalleVio.LoadViews.LoadAggregateType.DayAndNight) || EnebleDayShiftBeginTimeChk)
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool EnableTargetOperationRate
		{
			get
			{
				if (GraphType.EqualsAny(LoadGraphType.OperationRate) && AggregateType.EqualsAny(LoadAggregateType.MaintenanceType, LoadAggregateType.Week, LoadAggregateType.Day))
				{
					return true;
				}
				return false;
			}
		}

		public bool EnableCutting
		{
			get
			{
				if (AggregateType.EqualsAny(LoadAggregateType.Tool))
				{
					return true;
				}
				return false;
			}
		}

		public bool ProcessEnable
		{
			get { return GraphType == LoadGraphType.Process && (AggregateType == LoadAggregateType.Day || AggregateType == LoadAggregateType.Week); }
		}
		/// <summary>
		/// The machine-type check runs first, so a non-machine target disables the filter whatever
		/// the graph. Validate resets PauseReasonFilter to Normal when this is false.
		/// </summary>
		public bool EnabledPauseReasonFilter
		{
			get
			{
				if(TargetMc != null && !TargetMc.MajorType.IsMc())
				{
					return false;
				}
				if (GraphType == LoadGraphType.OperationRate)
				{
					if(AggregateType.Equals(LoadAggregateType.PauseReason))
					{
						return true;
					}
				}
				if (GraphType == LoadGraphType.Maintenance && OperationType.EqualsAny(OperationType.Macro))
				{
					return true;
				}
				return false;
			}
		}

		public bool EnabledProcessFilter
		{
			get
			{
				if (GraphType == LoadGraphType.Maintenance && OperationTypeMixIn.IsPrgExec(OperationType, true))
				{
					if (AggregateType.Equals(LoadAggregateType.Process))
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool EnabledAddMc
		{
			get
			{
				return GraphType.EqualsAny(LoadGraphType.MachineComparison, LoadGraphType.Process);
			}
		}
		/// <summary>
		/// Limit on the total machine count, TargetMc included. Validate therefore caps AddMcList
		/// at 99, and the Process date-range formula scales against it.
		/// </summary>
		const int maxTargetMcNum = 100;
		public int McWarningCount
		{
			get
			{
				return 11;
			}
		}

		/// <summary>
		/// With fewer than two choices there is nothing to pick, and GetStatus leaves the line out.
		/// </summary>
		public bool OperationTypeEnable
		{
			get { return OperationTypes.Count >= 2; }
		}
		public bool AggregateTypeEnable
		{
			get { return AggregateTypes.Count >= 2; }
		}
		/// <summary>
		/// Example: an Average graph aggregated by Process ignores the date range. A Process or
		/// MachineComparison graph never does, whatever the aggregation.
		/// </summary>
		public bool IgnoreDate
		{
			get 
			{
				var b1 = GraphType.EqualsAny(LoadGraphType.Average, LoadGraphType.OperationRate, LoadGraphType.Maintenance);
				var b2 = !AggregateType.IsDate();
				return b1 && b2;
			}
		}
		/// <summary>True unless the grouping is by NC program.</summary>
		public bool IgnorePrg
			=> !AggregateType.EqualsAny(
				LoadAggregateType.AggregatedByNcProgramNumber,
				LoadAggregateType.AggregatedByNcProgramNumberAndDayCut,
				LoadAggregateType.AggregatedByNcProgramNumberAndClassification,
				LoadAggregateType.PauseReasonToNcProgramNumber);

		/// <summary>True unless the grouping is by process.</summary>
		public bool IgnoreProcessName
			=> !AggregateType.EqualsAny(
				LoadAggregateType.Process,
				LoadAggregateType.DetailProcess,
				LoadAggregateType.PickUpProcess,
				LoadAggregateType.PickUpSubProcess);

		public bool IgnoreSubProcessName
		{
			get
			{
				if(AggregateType.EqualsAny(LoadAggregateType.DetailProcess, LoadAggregateType.PickUpSubProcess))
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// TargetMc is always first. AddMcList is appended only while EnabledAddMc is true, so the
		/// result can hold one machine even when AddMcList is not empty.
		/// </summary>
		public List<MachineInfo> GetTargetMcs()
		{
			var ret = new List<MachineInfo>() { TargetMc };
			if (EnabledAddMc)
			{
				ret.AddRange(AddMcList);
			}
			return ret;
		}
		/// <summary>
		/// AddMcList is cleared before the empty-input check. A null or empty argument therefore
		/// empties the extra list while keeping TargetMc. When EnabledAddMc is false, only the
		/// first machine is used and AddMcList is left as it was.
		/// </summary>
		public void SetTargetMcs(List<MachineInfo> mcInfos)
		{
			if (EnabledAddMc)
			{
				AddMcList = new List<MachineInfo>();
			}
			if (mcInfos.IsNullOrEmpty())
			{
				return;
			}
			TargetMc = mcInfos.First();
			if (EnabledAddMc)
			{
				AddMcList.AddRange(mcInfos.Skip(1));
			}
		}

		/// <summary>
		/// A new flow is built on each access. The read and write lambdas capture ret to reach its
		/// Ini and All values at run time.
		/// </summary>
		IniFlow<LoadResultConfig> Flow
		{
			get
			{
				var ret = new IniFlow<LoadResultConfig>(this);
				ret.AddSection("LoadResult");
				ret.AddRead(() =>
				{
					var ini = ret.Ini;
					TargetMc.ReadChild(ini, "TargetMc");

					GraphType = ini.GetValue<LoadGraphType>("GraphType", LoadGraphType.OperationRate);
					AggregateType = ini.GetValue<LoadAggregateType>("AggregateType", LoadAggregateType.Week);

					// The default range is the last seven days, today included: BeginDate is today
					// minus 6 days and EndDate is today. The default time window runs from
					// midnight (d2.TimeOfDay) to 23:59:59.
					var d = DateTime.Now;
					var d2 = d.Date;
					BeginDate = ini.GetValue<DateTime>("BeginDate", d2.AddDays(-6));
					EndDate = ini.GetValue<DateTime>("EndDate", d2);
					RefBeginTime = ini.GetValue<TimeSpan>("BeginTime", d2.TimeOfDay);
					RefEndTime = ini.GetValue<TimeSpan>("EndTime", new DateTime(d2.Year, d2.Month, d2.Day, 23, 59, 59).TimeOfDay);

					OperationType = ini.GetValue<OperationType>("OperationType", OperationType.Operationing);

					ToolNo = ini.GetValue<int>("ToolNo", ToolRelated.Tool.InvalidNo);
					PrgName = ini.GetValue<string>("PrgNo", McPrgCode.InvalidPrgName);
					CutBeginTime = ini.GetValue<DateTime>("CutBeginTime", default(DateTime));

					TargetProcess.PrgName = ini.GetValue<string>("Process.Onum", "-");
					TargetProcess.ProcessName = ini.GetValue<string>("Process.Name", "");
					TargetProcess.PartsName = ini.GetValue<string>("Process.PartsName", "");
					TargetProcess.PartsNum = ini.GetValue<string>("Process.PartsNum", "");
					TargetProcess.Material = ini.GetValue<string>("Process.Material", "");
					TargetProcess.McInfo.ReadChild(ini, "Process.McInfo");
					PauseReasonFilter = ini.GetValue<GalleVio.KaizenApps.PauseReasons>("PauseReasonFilter", GalleVio.KaizenApps.PauseReasons.Normal);
					ProcessNameStr = ini.GetValue<string>("ProcessNameStr", "");

					AddMcList = new List<MachineInfo>();
					// Machines are read from numbered sections DispVolumeMcList0, 1, 2 and so on.
					// Reading stops at the first index whose section is missing or whose McId is
					// blank. The section test uses EndsWith, so any prefix before the name also
					// matches.
					for (int i = 0; ; i++)
					{
						var mcInfo = new MachineInfo();
						if (!ini.GetSections().Exists(x => x.EndsWith($"DispVolumeMcList{i}")))
						{
							break;
						}
						mcInfo.ReadChild(ini, $"DispVolumeMcList{i}");
						if (mcInfo.McId.IsNullOrWhiteSpace())
						{
							break;
						}
						AddMcList.Add(mcInfo);
					}

					DispVolumeAggregateType = ini.GetValue<Work.AggregateType>("DispVolumeAggregateType", Work.AggregateType.Mc);

					DayShiftBeginTime = ini.GetValue<TimeSpan>("DayShiftBeginTime", new TimeSpan(8, 0, 0) /*日勤を開始する時刻*/);
					EnebleDayShiftBeginTimeChk = ini.GetValue<bool>("EnebleDayShiftBeginTimeChk", false);
					IsAutoUpdate = ini.GetValue<bool>("IsAutoUpdate", false);
				});

				ret.AddWrite(() =>
				{
					var ini = ret.Ini;
					bool all = ret.All;

					TargetMc.WriteChild(ini, all, "TargetMc");

					ini.SetValue("GraphType", GraphType);
					ini.SetValue("AggregateType", AggregateType);
					ini.SetValue("BeginDate", BeginDate);
					ini.SetValue("EndDate", EndDate);
					ini.SetValue("BeginTime", RefBeginTime);
					ini.SetValue("EndTime", RefEndTime);

					ini.SetValue("OperationType", OperationType);

					ini.SetValue("ToolNo", ToolNo);
					ini.SetValue("PrgNo", PrgName);
					ini.SetValue("CutBeginTime", CutBeginTime);

					ini.SetValue("Process.Onum", TargetProcess.PrgName);
					ini.SetValue("Process.Name", TargetProcess.ProcessName);
					ini.SetValue("Process.PartsName", TargetProcess.PartsName);
					ini.SetValue("Process.PartsNum", TargetProcess.PartsNum);
					ini.SetValue("Process.Material", TargetProcess.Material);
					TargetProcess.McInfo.WriteChild(ini, all,  "Process.McInfo");
					ini.SetValue("PauseReasonFilter", PauseReasonFilter);
					ini.SetValue("ProcessNameStr", ProcessNameStr);

					foreach (var (p,i) in AddMcList.AndIndex())
					{
						p.WriteChild(ini, all, $"DispVolumeMcList{i}");
					}
					// After the last entry, a default MachineInfo is written at index Count. The
					// read loop ends at the first entry with a blank McId.
					new MachineInfo().WriteChild(ini, all, $"DispVolumeMcList{AddMcList.Count}");

					ini.SetValue("DispVolumeAggregateType", string.Join(",", DispVolumeAggregateType));

					ini.SetValue("DayShiftBeginTime", DayShiftBeginTime);
					ini.SetValue("EnebleDayShiftBeginTimeChk", EnebleDayShiftBeginTimeChk);
					ini.SetValue("IsAutoUpdate", IsAutoUpdate);
				});

				ret.AddChildConfig(appValues, "AppValues");
				return ret;
			}
		}

		/// <summary>
		/// ReadInner and WriteInner both delegate to a newly built Flow, so both directions share
		/// one key mapping.
		/// </summary>
		protected override bool ReadInner(IniBase ini)
		{
			return Flow.Read(ini);
		}

		protected override bool WriteInner(IniBase ini, bool all)
		{
			return Flow.Write(ini, all);
		}

		/// <summary>
		/// The steps run in order of dependence. GraphType is checked first because AggregateTypes
		/// depends on it. AggregateType comes next because OperationTypes and the enable flags
		/// depend on both. The dates are cut to whole days, and EndDate is raised to BeginDate if
		/// it is earlier.
		/// </summary>
		public override void Validate()
		{
			if (!GraphTypes.Contains(GraphType))
			{
				GraphType = GraphTypes.First();
			}
			if(!AggregateTypes.Contains(AggregateType))
			{
				AggregateType = AggregateTypes.First();
			}
			BeginDate = BeginDate.Date;
			EndDate = EndDate.Date;
			if (EndDate < BeginDate)
			{
				EndDate = BeginDate;
			}
			OperationType = OperationTypes.ValidateValue(OperationType);
			if (!ToolNoEnable)
			{
				ToolNo = ToolRelated.Tool.InvalidNo;
			}
			if (!EnableCutting)
			{
				PrgName = McPrgCode.InvalidPrgName;
				CutBeginTime = default(DateTime);
			}
			if (!EnabledPauseReasonFilter)
			{
				PauseReasonFilter = GalleVio.KaizenApps.PauseReasons.Normal;
			}
			if (!EnabledProcessFilter)
			{
				ProcessNameStr = "";
			}
			// Matching uses McId only. Entries equal to TargetMc go first, then repeats within the
			// list, and then the list is capped so the total stays at 100 or fewer.
			var duplicMcs = AddMcList.Where(x => x.McId == TargetMc.McId).ToList();
			if (duplicMcs.Any())
			{
				foreach (var x in duplicMcs)
				{
					AddMcList.Remove(x);
				}
			}
			AddMcList = AddMcList.Distinct(x => x.McId).ToList();
			if (AddMcList.Count > maxTargetMcNum - 1)
			{
				AddMcList = AddMcList.GetRange(0, maxTargetMcNum - 1);
			}

			// For Process graphs the allowed span shrinks as machines are added. It falls in a
			// straight line from a full year (maxTime days) with one machine to 7 days with 100
			// machines. Example: maxTime 365 and 12 machines give 365 - 11*358/99 ≈ 325. EndDate
			// is then capped at BeginDate plus 324 days.
			if (GraphType == LoadGraphType.Process)
			{
				var d = BeginDate;
				var maxTime = (d.AddYears(1) - BeginDate).Days;
				var maxRange = (maxTime - (GetTargetMcs().Count - 1.0) * (maxTime - 7) / (maxTargetMcNum - 1)).ToInt();
				if (maxRange < 7)
				{
					maxRange = 7;
				}
				if (maxRange > maxTime)
				{
					maxRange = maxTime;
				}
				if ((EndDate.Date - BeginDate).Days > maxRange - 1)
				{
					EndDate = BeginDate.AddDays(maxRange - 1);
				}
			}
		}
		/// <summary>
		/// Returns an empty list when the aggregation is not date-based. The step comes from
		/// AggregateType.DateInterval(d) for each current date, so steps can vary. The bound
		/// EndDate+1 day keeps EndDate's own day in range.
		/// </summary>
		public List<DateTime> GetDates()
		{
			var ret = new List<DateTime>();
			if (!AggregateType.IsDate())
			{
				return ret;
			}
			for (var d = BeginDate; d < EndDate.AddDays(1); )
			{
				ret.Add(d);
				var dateSpan = AggregateType.DateInterval(d);
				d = d.Add(dateSpan);
			}
			return ret;
		}

		/// <summary>
		/// Yields one date per day from BeginDate through EndDate whatever the aggregation. The
		/// default seven-day range gives seven dates.
		/// </summary>
		public List<DateTime> GetDatesPerDay()
		{
			var ret = new List<DateTime>();
			for (var d = BeginDate.Date; d < EndDate.AddDays(1); )
			{
				ret.Add(d);
				d = d.AddDays(1);
			}
			return ret;
		}
		/// <summary>
		/// Each part is added only when its enable flag is true, so the summary lists only settings
		/// that apply. For Process graphs it lists every target machine and the volume aggregation.
		/// </summary>
		public string GetStatus
		{
			get
			{
				var statusList = new List<string>();
				if (GraphType == LoadGraphType.Process)
				{
					statusList.Add(ResStr(1) + GetTargetMcs().Select(x => x.McStr(",")).ToList().JoinStr(ResStr(11)));
					statusList.Add(ResStr(2) + GraphType.Name("") + ResStr(11) + Work.VolumeAggregateTypeMixIn.Name(DispVolumeAggregateType));
				}
				else
				{
					statusList.Add(ResStr(1) + TargetMc.McStr(","));
					statusList.Add(ResStr(2) + GraphType.Name(""));
				}
				if (AggregateTypeEnable)
				{
					statusList.Add(ResStr(3) + AggregateType.Name());
				}
				if (OperationTypeEnable)
				{
					statusList.Add(ResStr(4) + OperationType.Name());
				}
				if (!IgnoreDate)
				{
					statusList.Add(ResStr(5) + BeginDate.ToYYYYMMDD() + ResStr(6) + EndDate.ToYYYYMMDD());
				}
				if (ToolNoEnable)
				{
					statusList.Add(ResStr(7) + ToolRelated.ToolBase.NoToStr(ToolNo));
				}
				if (EnableTimeRef)
				{
					statusList.Add(ResStr(8) + RefBeginTime.ToString() + ResStr(9) + RefEndTime.ToString());
				}
				if (EnableCutting)
				{
					statusList.Add(ResStr(10) + PrgName + "-" + CutBeginTime.ToString());
				}
				if (EnableDayNightShiftTime)
				{
					statusList.Add(ResStr(17) + DayShiftBeginTime.ToString());
				}
				return statusList.JoinStr(ResStr(11));
			}
		}

		/// <summary>
		/// Looks up a localized string by this class's name and a number.
		/// </summary>
		private static string ResStr(int no)
		{
			return App.ResStr.Get(nameof(LoadResultConfig), no);
		}

		#region ILoadResultConfig
		MachineInfo Plugin.ILoadResultConfig.TargetMc { get { return TargetMc; } }
		/// <summary>
		/// The setter casts to OneDayProcessInfo, so any other implementation of the interface
		/// throws InvalidCastException.
		/// </summary>
		Plugin.IOneDayProcessInfo Plugin.ILoadResultConfig.TargetProcess { get { return TargetProcess; } set { this.TargetProcess=(OneDayProcessInfo)value; } }
		GalleVio.KaizenApps.PauseReasons Plugin.ILoadResultConfig.PauseReasonFilter { get { return PauseReasonFilter; } set { PauseReasonFilter = value; } }
		/// <summary>
		/// ToList returns a new list, so callers changing it do not change this config's AddMcList.
		/// </summary>
		List<MachineInfo> Plugin.ILoadResultConfig.AddMcList { get { return AddMcList.ToList(); } }
		/// <summary>
		/// Casts to LoadResultConfig. Passing another implementation throws InvalidCastException.
		/// </summary>
		void Plugin.ILoadResultConfig.CopyFrom(Plugin.ILoadResultConfig config) { this.CopyFrom((LoadResultConfig)config); }
		#endregion
	}
}
