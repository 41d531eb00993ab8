/*
 * Holds one machine operation record: a typed time range with program, process and part names,
 * pause data and lists of sensor readings. Each sensor list pairs with a pipe-joined string
 * property, and those strings are what NearlyEquals compares. The record can be cloned, compared,
 * cut into hourly or per-minute pieces, and converted into volume-warning, one-day-info and span
 * records. A separate path packs the program and process fields into a tab-joined string encrypted
 * with a per-machine key. The reverse path decrypts that string through a shared memo cache and
 * writes the fields back only when the expected part count is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using GalleVio.KaizenApps;
using GalleVio.VolumeWarnings;

namespace Ralvero.VALVARIO.KMLib.Operation
{
    /// <summary>
    /// Several other records are built from this one by field copying, so a new field is carried
    /// over only where it is added to Clone, NearlyEquals and the converters by hand.
    /// </summary>
    public class Operation : Plugin.IOperation, IDateTimeRange, IProcessInfo
    {
        /// <summary>
        /// Separates the plain fields before encryption; the decrypt memo splits on its first
        /// character, so it must stay one character long.
        /// </summary>
        private const string EncryptInfoSplitStr = "\t";
        /// <summary>
        /// Appended to the machine id to form the encryption key, so changing it makes every stored
        /// encrypted string undecodable.
        /// </summary>
        private const string EncryptGuIdBase = "E3485570-C513-42BA-97FB-5C9EA99493BE";
        /// <summary>
        /// When null, DetailsEnabled is false, and NearlyEquals treats two nulls as equal.
        /// </summary>
        public PauseFactorDetails PauseDetails { get; set; }

        public MachineInfoForOperation McInfo { get; set; } = new MachineInfoForOperation();

        /// <summary>
        /// The list instance is read-only and is refilled in place by JoinedWorkId, Clone and
        /// CopyProcessInfoWhenExist rather than replaced.
        /// </summary>
        public List<string> WorkIds { get; } = new List<string>();

        public System.DateTime BeginDate { get; set; }
        public System.DateTime CutBeginDate { get; set; }
        /// <summary>
        /// Only copied by Clone; none of the other shown members read it.
        /// </summary>
        public bool CutBeginDateIsDefault { get; set; }
        public System.DateTime EndDate { get; set; }
        public string MainPrgName { get; set; }

        public string Material { get; set; }
        public string PartsCode { get; set; }
        public string PartsName { get; set; }

        public string PauseComment { get; set; }
        public string PrgName { get; set; }

        public string ProcessName { get; set; }

        public string SubProcessName { get; set; }
        public int ToolNo { get; set; }
        public OperationType Type { get; set; }
        public bool ValueCountUp { get; set; }

        /// <summary>
        /// Starts at 1 from the parameterless constructor.
        /// </summary>
        public int VolumeCount { get; set; }
        public double SetCurrent { get; set; }
        public int Speed { get; set; }
        /// <summary>
        /// Pipe-joined integer list backing DataAttribute; the default "-1" reads back as a
        /// one-element list holding -1.
        /// </summary>
        public string DataAttributeStr { get; set; } = "-1";

        public int PauseBlockNo { get; set; } = -1;

        /// <summary>
        /// Each get parses the string into a new list, so editing the returned list does not change
        /// the stored value; assign a whole list to change it.
        /// </summary>
        public List<int> DataAttribute
        {
            get => DataAttributeStr.Split('|').Select(x => x.ToInt()).ToList();
            set => DataAttributeStr = value.JoinStr("|");
        }

        public WelderOperatingStatus WelderOperatingStatus { get; set; }
            = WelderOperatingStatus.PowerOff;

        public bool DetailsEnabled => PauseDetails != null;
        public Welders.WelderStatusFlags WelderStatusFlags { get; set; }
        public double TotalPower { get; set; }
        /// <summary>
        /// Each sensor value list below has a matching names list and a pipe-joined string
        /// property; the setters replace the list instance, so references taken earlier keep the
        /// old values.
        /// </summary>
        public List<double> Powers { get; private set; } = new List<double>();
        public List<string> WattMeterNames { get; private set; } = new List<string>();
        public List<double> Temperatures { get; private set; } = new List<double>();
        public List<double> Humidities { get; private set; } = new List<double>();
        public List<string> ThermometerNames { get; private set; } = new List<string>();
        public List<double> Resistances { get; private set; } = new List<double>();
        public List<string> ResistanceNames { get; private set; } = new List<string>();
        public List<double> Pm1s { get; private set; } = new List<double>();
        public List<string> Pm1Names { get; private set; } = new List<string>();
        public List<double> Pm2point5s { get; private set; } = new List<double>();
        public List<string> Pm2point5Names { get; private set; } = new List<string>();
        public List<double> Pm4s { get; private set; } = new List<double>();
        public List<string> Pm4Names { get; private set; } = new List<string>();
        public List<double> Pm10s { get; private set; } = new List<double>();
        public List<string> Pm10Names { get; private set; } = new List<string>();

        /// <summary>
        /// Builds a warning from the process fields plus the machine id and cut begin date; other
        /// fields of this record are not carried over.
        /// </summary>
        public VolumeWarning ToVolumeWarning()
        {
            VolumeWarning w = new VolumeWarning();
            w.CopyFromIProcessInfo(this);
            w.McId = McInfo.McId;
            w.CutBeginDate = CutBeginDate;

            return w;
        }

        public List<double> AccXs { get; private set; } = new List<double>();
        public List<string> AccXNames { get; private set; } = new List<string>();
        public List<double> AccYs { get; private set; } = new List<double>();
        public List<string> AccYNames { get; private set; } = new List<string>();
        public List<double> AccZs { get; private set; } = new List<double>();
        public List<string> AccZNames { get; private set; } = new List<string>();
        public List<double> CurrentConversions { get; private set; } = new List<double>();
        public List<string> CurrentNames { get; private set; } = new List<string>();
        public List<double> VoltConversions { get; private set; } = new List<double>();
        public List<string> VoltNames { get; private set; } = new List<string>();
        public List<double> CsvDatas { get; private set; } = new List<double>();
        public List<string> CsvDataNames { get; private set; } = new List<string>();
        public string SimpleLabel { get; set; } = "";
        public string DetailLabel { get; set; } = "";

        public TimeSpan BeginTime => BeginDate.TimeOfDay;
        /// <summary>
        /// Time measured from midnight of the cut-begin day rather than the begin day. For example,
        /// a cut begin at 22:00 and a begin at 01:30 on the next day give 25h30m instead of 01:30.
        /// </summary>
        public TimeSpan BeginTimeByCutBase => BeginDate - CutBeginDate.Date;

        public TimeSpan EndTime => EndDate.TimeOfDay;
        public TimeSpan EndTimeByCutBase => EndDate - CutBeginDate.Date;

        /// <summary>
        /// Caches decrypted field arrays keyed by (encrypted text, machine id), so repeated
        /// decoding of the same stored string skips the decryption. The cache is shared by all
        /// instances and has the MaxCount and MaxTime limits set below.
        /// </summary>
        private static readonly Memoizer<(string, string), string[]> DecryptoMemo
            = new Memoizer<(string, string), string[]>(x => CryptoString.Decrypto(x.Item1, GetEncryptKey(x.Item2))
                .Split(EncryptInfoSplitStr[0]))
            {
                MaxCount = 100,
                MaxTime = 1.Hour()
            };

        public string ProcessStr => GetProcessStr(false);
        /// <summary>
        /// Falls back to MainPrgName when process name, parts code and parts name are all empty.
        /// Otherwise it joins them with newlines through McPrgInfo and, when asked, appends the
        /// main program name on a further line.
        /// </summary>
        public string GetProcessStr(bool withMainPrg)
        {
            if (ProcessName.IsNullOrEmpty() && PartsCode.IsNullOrEmpty()
                                            && PartsName.IsNullOrEmpty()) return MainPrgName;

            const string separator = "\n";
            var s = McPrgInfo.GetProcessStr(ProcessName, PartsCode, PartsName, separator);

            return withMainPrg ? s + separator + MainPrgName : s;
        }
        public string ProcessStrMcInfo => ProcessStr + "-" + McInfo.Name;

        /// <summary>
        /// The string setters treat null, empty or whitespace as an empty list. Other input is
        /// split on '|', and the numeric variants parse each part with ToDbl.
        /// </summary>
        public string WattMeterNamesStr
        {
            get => WattMeterNames.JoinStr("|");
            set => WattMeterNames = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string PowersStr
        {
            get => Powers.JoinStr("|");
            set => Powers = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string TemperaturesStr
        {
            get => Temperatures.JoinStr("|");
            set => Temperatures = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string HumiditiesStr
        {
            get => Humidities.JoinStr("|");
            set => Humidities = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string ThermometerNamesStr
        {
            get => ThermometerNames.JoinStr("|");
            set => ThermometerNames = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string ResistancesStr
        {
            get => Resistances.JoinStr("|");
            set => Resistances = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string ResistanceNamesStr
        {
            get => ResistanceNames.JoinStr("|");
            set => ResistanceNames = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string Pm1sStr
        {
            get => Pm1s.JoinStr("|");
            set => Pm1s = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string Pm1NamesStr
        {
            get => Pm1Names.JoinStr("|");
            set => Pm1Names = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string Pm2point5sStr
        {
            get => Pm2point5s.JoinStr("|");
            set => Pm2point5s = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string Pm2point5NamesStr
        {
            get => Pm2point5Names.JoinStr("|");
            set => Pm2point5Names = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string Pm4sStr
        {
            get => Pm4s.JoinStr("|");
            set => Pm4s = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string Pm4NamesStr
        {
            get => Pm4Names.JoinStr("|");
            set => Pm4Names = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string Pm10sStr
        {
            get => Pm10s.JoinStr("|");
            set => Pm10s = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string Pm10NamesStr
        {
            get => Pm10Names.JoinStr("|");
            set => Pm10Names = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string AccXsStr
        {
            get => AccXs.JoinStr("|");
            set => AccXs = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string AccXNamesStr
        {
            get => AccXNames.JoinStr("|");
            set => AccXNames = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string AccYsStr
        {
            get => AccYs.JoinStr("|");
            set => AccYs = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string AccYNamesStr
        {
            get => AccYNames.JoinStr("|");
            set => AccYNames = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string AccZsStr
        {
            get => AccZs.JoinStr("|");
            set => AccZs = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string AccZNamesStr
        {
            get => AccZNames.JoinStr("|");
            set => AccZNames = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string CurrentConversionsStr
        {
            get => CurrentConversions.JoinStr("|");
            set => CurrentConversions = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }


        public string CurrentNamesStr
        {
            get => CurrentNames.JoinStr("|");
            set => CurrentNames = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }


        public string VoltConversionsStr
        {
            get => VoltConversions.JoinStr("|");
            set => VoltConversions = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string VoltNamesStr
        {
            get => VoltNames.JoinStr("|");
            set => VoltNames = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string CsvDatasStr
        {
            get => CsvDatas.JoinStr("|");
            set => CsvDatas = string.IsNullOrWhiteSpace(value)
                ? new List<double>()
                : value.Split('|').ToList(x => x.ToDbl());
        }

        public string CsvDataNamesStr
        {
            get => CsvDataNames.JoinStr("|");
            set => CsvDataNames = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }

        public string HeatTreatmentSymbol { get; set; }
        public bool ToolIsH { get; set; }

        /// <summary>
        /// Has a string form like the sensor lists but is not compared in NearlyEquals.
        /// </summary>
        public List<string> ThermometerDeviceIds { get; private set; } = new List<string>();
        public string ThermometerDeviceIdsStr
        {
            get => ThermometerDeviceIds.JoinStr("|");
            set => ThermometerDeviceIds = string.IsNullOrWhiteSpace(value)
                ? new List<string>()
                : value.Split('|').ToList();
        }


        /// <summary>
        /// Formatting depends on ToolIsH as well as the number, so both must be set before reading
        /// this.
        /// </summary>
        public string ToolNoStr => ToolBase.NoToStr(ToolNo, ToolIsH);

        /// <summary>
        /// Gives every string field a non-null value, so later comparisons and IsNullOrEmpty checks
        /// do not depend on a caller filling them. The tool number -1 and the invalid program name
        /// mark fields that have not been set yet.
        /// </summary>
        public Operation()
        {
            Type = OperationType.Cutting;
            BeginDate = new System.DateTime();
            EndDate = new System.DateTime();
            CutBeginDate = new System.DateTime();
            MainPrgName = McPrgCode.InvalidPrgName;
            PrgName = McPrgCode.InvalidPrgName;
            ToolNo = -1;
            ValueCountUp = false;
            ProcessName = "";
            SubProcessName = "";
            PartsName = "";
            PauseComment = "";
            PartsCode = "";
            Material = "";
            CutBeginDateIsDefault = false;
            VolumeCount = 1;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so all the other defaults still apply; only
        /// the type and the two dates are overridden.
        /// </summary>
        public Operation(OperationType type, DateTime beginDate, System.DateTime endDate)
            : this()
        {
            Type = type;
            BeginDate = beginDate;
            EndDate = endDate;
            PauseDetails = null;
        }

        /// <summary>
        /// Field order here must match the indexes read back in SetEncryptedString(Operation, …):
        /// main program, material, parts code, parts name, program, process. Six fields give six
        /// parts after the split.
        /// </summary>
        public static string GetEncryptedString(Operation op, string mcId)
        {
            var encStr = new List<string>
            {
                op.MainPrgName, op.Material, op.PartsCode, op.PartsName, op.PrgName, op.ProcessName,
            }.JoinStr(EncryptInfoSplitStr);

            var encrypted = CryptoString.Encrypto(encStr, GetEncryptKey(mcId));
            return encrypted;
        }

        /// <summary>
        /// Uses its own five-field order of program, material, parts name, process, parts number,
        /// matching the reverse overload. That overload expects exactly five parts.
        /// </summary>
        public static string GetEncryptedString(OneDayProcessInfo info, string mcId)
        {
            var encStr = new List<string>
            {
                info.PrgName, info.Material, info.PartsName, info.ProcessName, info.PartsNum,
            }.JoinStr(EncryptInfoSplitStr);

            var encrypted = CryptoString.Encrypto(encStr, GetEncryptKey(mcId));
            return encrypted;
        }

        private static string[] DecryptoWithMemo(string encrypted, string mcId)
            => DecryptoMemo.Get((encrypted, mcId));

        /// <summary>
        /// The key is the machine id followed by a fixed suffix, so a string encrypted for one
        /// machine id can only be decoded with that same id.
        /// </summary>
        public static string GetEncryptKey(string mcId)
        {
            return mcId + EncryptGuIdBase;
        }

        /// <summary>
        /// Leaves the operation untouched when the input is empty or decrypts to anything other
        /// than six parts, for example if a field held a tab. Any exception thrown while decrypting
        /// is caught and ignored here, so callers get no signal that decoding failed.
        /// </summary>
        public static void SetEncryptedString(Operation op, string encStr, string mcId)
        {
            try
            {
                if (encStr.IsNullOrEmpty()) return;

                var sl = DecryptoWithMemo(encStr, mcId);

                // The count check is what guards the fixed indexes below against an out-of-range
                // read.
                if (sl.Length != 6) return;

                op.MainPrgName = sl[0];
                op.Material = sl[1];
                op.PartsCode = sl[2];
                op.PartsName = sl[3];
                op.PrgName = sl[4];
                op.ProcessName = sl[5];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern as the Operation overload but with a five-part check. A thrown exception is
        /// logged with only the first five characters of the machine id, then passed to App.SetErr.
        /// </summary>
        public static void SetEncryptedString(OneDayProcessInfo info, string encStr, string mcId)
        {
            if (encStr.IsNullOrEmpty()) return;

            try
            {
                var sl = DecryptoWithMemo(encStr, mcId);

                if (sl.Length != 5) return;

                info.PrgName = sl[0];
                info.Material = sl[1];
                info.PartsName = sl[2];
                info.ProcessName = sl[3];
                info.PartsNum = sl[4];
            }
            catch (Exception e)
            {
                App.AddLog(Current.Method, "Mc=" + mcId.Left(5));
                App.SetErr(e);
            }
        }

        /// <summary>
        /// Splits the pause duration evenly across the reasons parsed from PauseComment and sums
        /// shares for repeated reasons. For example, 30 minutes with reasons A, B, A gives A 20
        /// minutes and B 10 minutes. Non-pause types return an empty dictionary.
        /// </summary>
        public Dictionary<PauseReasonKey, TimeSpan> SplitPauseReason()
        {
            var ret = new Dictionary<PauseReasonKey, TimeSpan>();
            if (!Type.IsPause()) return new Dictionary<PauseReasonKey, TimeSpan>();

            var reasons = PauseComment
                .CommentToPauseComment()
                .Select(PauseReasonsMixin.FromComment)
                .ToList();

            App.AddLog(nameof(Operation),
                "SplitPauseReason = " + reasons.Select(x => x.ToString()).JoinStr(","));

            // With no reason in the comment, the one reason derived from the operation type takes
            // the whole span.
            if (reasons.Count <= 0)
            {
                reasons.Add(Type.ToPauseReasons());
            }

            var span = EndDate - BeginDate;
            // Integer division, so leftover ticks are dropped; 10 ticks over 3 reasons gives 3
            // ticks each and a total of 9.
            var divTicks = span.Ticks / reasons.Count;

            foreach (var pr in reasons)
            {
                // Keys combine the reason with this operation's PauseDetails, so results from
                // operations with different details stay under separate keys.
                var key = new PauseReasonKey { Reason = pr, Details = PauseDetails };

                var divSpan = new TimeSpan(divTicks);

                // Every share has the same length, so this skips either all reasons or none. An
                // end date at or before the begin date therefore yields an empty result.
                if (divSpan.TotalSeconds <= 0) continue;

                if (!ret.ContainsKey(key)) ret[key] = TimeSpan.Zero;
                ret[key] = ret[key].Add(divSpan);
            }

            App.AddLog(nameof(Operation),
                $"SplitPauseReason Ret = {ret.Select(x => $"{x.Key} {x.Value.TotalMinutes}").JoinStr(",")}");

            return ret;
        }

        /// <summary>
        /// The value lists are copied with ToList, so changing a list on the clone does not affect
        /// the source. PauseDetails is assigned by reference and shared between the two.
        /// </summary>
        public Operation Clone()
        {
            var op = new Operation
            {
                Type = Type,
                BeginDate = BeginDate,
                EndDate = EndDate,
                CutBeginDate = CutBeginDate,
                PrgName = PrgName,
                ToolNo = ToolNo,
                ValueCountUp = ValueCountUp,
                PauseComment = PauseComment,
                VolumeCount = VolumeCount
            };

            // McInfo is copied into the clone's own instance, created by its field initializer,
            // instead of sharing the source object.
            op.McInfo.CopyFrom(McInfo);
            op.PauseDetails = PauseDetails;
            op.WorkIds.Initialize(WorkIds);

            // Fills the process-info fields through the shared IProcessInfo copy, so those fields
            // are not repeated in the initializer above.
            op.CopyFromIProcessInfo(this);
            op.SubProcessName = SubProcessName;
            op.SetCurrent = SetCurrent;
            op.Speed = Speed;
            op.DataAttributeStr = DataAttributeStr;
            op.CutBeginDateIsDefault = CutBeginDateIsDefault;
            op.HeatTreatmentSymbol = HeatTreatmentSymbol;
            op.PauseBlockNo = PauseBlockNo;
            op.WelderOperatingStatus = WelderOperatingStatus;
            op.WelderStatusFlags = WelderStatusFlags;
            op.TotalPower = TotalPower;
            op.Powers = Powers.ToList();
            op.WattMeterNames = WattMeterNames.ToList();
            op.Temperatures = Temperatures.ToList();
            op.Humidities = Humidities.ToList();
            op.ThermometerNames = ThermometerNames.ToList();
            op.Resistances = Resistances.ToList();
            op.ResistanceNames = ResistanceNames.ToList();
            op.ToolIsH = ToolIsH;
            op.Pm1s = Pm1s.ToList();
            op.Pm1Names = Pm1Names.ToList();
            op.Pm2point5s = Pm2point5s.ToList();
            op.Pm2point5Names = Pm2point5Names.ToList();
            op.Pm4s = Pm4s.ToList();
            op.Pm4Names = Pm4Names.ToList();
            op.Pm10s = Pm10s.ToList();
            op.Pm10Names = Pm10Names.ToList();
            op.AccXs = AccXs.ToList();
            op.AccXNames = AccXNames.ToList();
            op.AccYs = AccYs.ToList();
            op.AccYNames = AccYNames.ToList();
            op.AccZs = AccZs.ToList();
            op.AccZNames = AccZNames.ToList();
            op.CurrentConversions = CurrentConversions.ToList();
            op.CurrentNames = CurrentNames.ToList();
            op.VoltConversions = VoltConversions.ToList();
            op.VoltNames = VoltNames.ToList();
            op.CsvDatas = CsvDatas.ToList();
            op.CsvDataNames = CsvDataNames.ToList();
            op.SimpleLabel = SimpleLabel;
            op.DetailLabel = DetailLabel;
            op.ThermometerDeviceIds = ThermometerDeviceIds.ToList();

            return op;
        }

        /// <summary>
        /// Compares process info, type, cut begin date, program, tool, pause data, machine id, work
        /// ids and the numeric sensor values. It does not compare BeginDate, EndDate, ToolIsH,
        /// HeatTreatmentSymbol, VolumeCount or the sensor name lists, so two records differing only
        /// in those count as equal.
        /// </summary>
        public bool NearlyEquals(Operation op)
        {
            if (!this.EqualsIProcessInfo(op)) return false;

            if (SubProcessName != op.SubProcessName) return false;

            if (Type != op.Type) return false;

            if (CutBeginDate != op.CutBeginDate) return false;

            if (PrgName != op.PrgName) return false;

            if (ToolNo != op.ToolNo) return false;

            if (ValueCountUp != op.ValueCountUp) return false;

            if (PauseComment != op.PauseComment) return false;

            if (McInfo.McId != op.McInfo.McId) return false;

            if (JoinedWorkId != op.JoinedWorkId) return false;

            // The two double scalars use NearlyEquals, while the value lists are compared through
            // their joined strings, so those must match text for text.
            if (!SetCurrent.NearlyEquals(op.SetCurrent)) return false;

            if (Speed != op.Speed) return false;
            if (DataAttributeStr != op.DataAttributeStr) return false;

            if (PauseBlockNo != op.PauseBlockNo) return false;

            if (WelderOperatingStatus != op.WelderOperatingStatus) return false;

            if (WelderStatusFlags != op.WelderStatusFlags) return false;

            if (!TotalPower.NearlyEquals(op.TotalPower)) return false;

            if (PowersStr != op.PowersStr) return false;

            if (TemperaturesStr != op.TemperaturesStr) return false;

            if (HumiditiesStr != op.HumiditiesStr) return false;

            if (ResistancesStr != op.ResistancesStr) return false;

            if (Pm1sStr != op.Pm1sStr) return false;
            if (Pm2point5sStr != op.Pm2point5sStr) return false;

            if (Pm4sStr != op.Pm4sStr) return false;

            if (Pm10sStr != op.Pm10sStr) return false;

            if (AccXsStr != op.AccXsStr) return false;

            if (AccYsStr != op.AccYsStr) return false;

            if (AccZsStr != op.AccZsStr) return false;

            if (CurrentConversionsStr != op.CurrentConversionsStr) return false;

            if (VoltConversionsStr != op.VoltConversionsStr) return false;

            if (CsvDatasStr != op.CsvDatasStr) return false;

            // PauseDetails counts as equal when both are null or when DetailsEquals holds; a null
            // on only one side makes the records differ.
            if (PauseDetails != null && op.PauseDetails != null)
            {
                if (!PauseDetails.DetailsEquals(op.PauseDetails)) return false;
            }
            else if (PauseDetails != op.PauseDetails)
            {
                return false;
            }

            if (SimpleLabel != op.SimpleLabel) return false;
            if (DetailLabel != op.DetailLabel) return false;

            return true;
        }

        /// <summary>
        /// Works on a clone and cuts it into pieces: each pass ends the current piece one hour
        /// after the CutMinute value of its begin. It stops once that value equals the one for the
        /// original EndDate. The last piece runs to the real EndDate, and each piece added to the
        /// list is its own clone.
        /// </summary>
        public List<Operation> SplitHour()
        {
            List<Operation> ret = new List<Operation>();
            Operation op = Clone();
            while (true)
            {
                if (op.BeginDate.CutMinute() == EndDate.CutMinute()) break;

                op.EndDate = op.BeginDate.CutMinute().AddHours(1);
                // A clone is added because op keeps being changed for the next piece.
                ret.Add(op.Clone());
                op.BeginDate = op.EndDate;
            }

            op.EndDate = EndDate;
            ret.Add(op.Clone());

            return ret;
        }

        /// <summary>
        /// Maps names across record types: MainPrgName becomes PrgName, CutBeginDate becomes
        /// ProcessEndDt and PartsCode becomes PartsNum.
        /// </summary>
        public OneDayProcessInfo ToOneDayInfo()
        {
            OneDayProcessInfo info = new OneDayProcessInfo()
            {
                PrgName = MainPrgName,
                ProcessEndDt = CutBeginDate,
                PartsNum = PartsCode,
                PartsName = PartsName,
                ProcessName = ProcessName,
                Material = Material
            };

            info.McInfo.CopyFrom(McInfo);

            return info;
        }

        /// <summary>
        /// Copies type, names, tool, pause data and the given begin and length into a span; sensor
        /// values and the end date are not carried.
        /// </summary>
        public OperationSpan ToSpan(System.DateTime beginDateTime, TimeSpan valueSpan)
        {
            return new OperationSpan()
            {
                Type = Type,
                BeginDate = beginDateTime,
                MainPrgName = MainPrgName,
                CutBeginDate = CutBeginDate,
                ToolNo = ToolNo,
                IsH = ToolIsH,
                Value = valueSpan,
                ProcessName = ProcessName,
                PauseComment = PauseComment,
                PartsName = PartsName,
                PartsCode = PartsCode,
                Material = Material,
                PauseDetails = PauseDetails,
                SubProcessName = SubProcessName
            };
        }

        /// <summary>
        /// With minute mode on, cuts the operation at whole-minute edges. For example, a start at
        /// 10:00:45 with a 2m30s span gives 15s, 60s, 60s and 15s pieces. Each piece begins at its
        /// start passed through CutSecond. Otherwise a single span at BeginDate.CutMinute covers
        /// the whole length.
        /// </summary>
        public List<OperationSpan> ToSpanList(bool enableMinute)
        {
            var list = new List<OperationSpan>();
            if (enableMinute)
            {
                var span1Min = new TimeSpan(0, 1, 0);
                var endDateTime = new System.DateTime(BeginDate.Ticks);
                var remainSpan = this.Span();

                // Seconds and milliseconds already used in the starting minute; 10:00:45.500 gives
                // 45.5s, so the first piece is 14.5s.
                var beginSecond = new TimeSpan(0, 0, 0, BeginDate.Second, BeginDate.Millisecond);

                // An operation that fits inside its starting minute, for example 10:00:20 lasting
                // 30s, takes the else branch and yields one piece.
                if (beginSecond + remainSpan > span1Min)
                {
                    var first = ToSpan(endDateTime.CutSecond(), span1Min - beginSecond);
                    list.Add(first);

                    endDateTime = endDateTime.Add(span1Min - beginSecond);
                    remainSpan = remainSpan.Add(-(span1Min - beginSecond));

                    // The strict comparison leaves a remainder of exactly one minute for the final
                    // piece after the loop instead of producing a zero-length last piece.
                    while (remainSpan > span1Min)
                    {
                        first = ToSpan(endDateTime.CutSecond(), span1Min);

                        list.Add(first);

                        endDateTime = endDateTime.Add(span1Min);
                        remainSpan -= span1Min;
                    }

                    first = ToSpan(endDateTime.CutSecond(), remainSpan);
                    list.Add(first);
                }
                else
                {
                    var first = ToSpan(endDateTime.CutSecond(), remainSpan);
                    list.Add(first);
                }
            }
            else
            {
                var first = ToSpan(BeginDate.CutMinute(), this.Span());
                list.Add(first);
            }

            return list;
        }

        /// <summary>
        /// Null or empty WorkIds reads as "". Setting a blank string clears the list, and any other
        /// string is split on '|' into the existing list instance.
        /// </summary>
        public string JoinedWorkId
        {
            get
            {
                if (WorkIds == null || !WorkIds.Any()) return "";
                return WorkIds.JoinStr("|");
            }

            set
            {
                if (value.IsNullOrWhiteSpace())
                {
                    WorkIds.Clear();
                    return;
                }

                WorkIds.Initialize(value.Split('|'));
            }
        }

        /// <summary>
        /// Copies only fields that are non-empty on the source, so empty source values never erase
        /// this record's values. WorkIds is replaced as a whole, and only when the source has some.
        /// </summary>
        public void CopyProcessInfoWhenExist(Operation op)
        {
            // Returns early when the source's process and parts fields are all empty, before the
            // WorkIds step, so work ids on such a source are not copied.
            if (op.ProcessAndPartsIsEmpty()) return;

            if (!op.ProcessName.IsNullOrEmpty()) ProcessName = op.ProcessName;

            if (!op.PartsCode.IsNullOrEmpty()) PartsCode = op.PartsCode;

            if (!op.PartsName.IsNullOrEmpty()) PartsName = op.PartsName;

            if (!op.WorkIds.IsNullOrEmpty())
            {
                WorkIds.Clear();
                WorkIds.AddRange(op.WorkIds);
            }
        }
    }
}
