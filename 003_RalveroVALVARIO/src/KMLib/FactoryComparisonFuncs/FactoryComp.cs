/*
 * Builds the data behind factory comparison graphs. GraphData is an Aggregate of operation times:
 * CalcAverage averages a set of aggregates into it and then calls Calculate. Machine groups get
 * four summed buckets, and other major types get per-type averages. GraphDatas holds these records
 * keyed by GrpValueKey, picks the operation types to show for the major types its keys contain,
 * and recalculates every entry. GrpValueKey identifies a group by location hierarchy, machine or
 * date, formats that identity for display at a grouping level, clears the fields below a level,
 * and orders keys either by date or by hierarchy and then McId.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.FactoryComparison;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.FactoryComparisonFuncs
{
    public class GraphData : Aggregate
    {
        /// <summary>
        /// Ids of the machines that fed this record; they build up over repeated CalcAverage calls
        /// and are deduplicated each time.
        /// </summary>
        public List<string> CalcMcIds { get; set; } = new List<string>();

        public string Label { get; set; }

        /// <summary>
        /// Returns 0 when the operation type does not apply to the given major type, so unsupported
        /// series plot as zero rather than a stale stored time.
        /// </summary>
        public double GetValue(OperationType type, MachineMajorType majType)
        {
            return GetValue(this, type, majType);
        }

        /// <summary>
        /// Chooses the power-on based rate when powerOnOnly is set, and the running-time rate
        /// otherwise.
        /// </summary>
        public double GetRunningRate(bool powerOnOnly)
        {
            return powerOnOnly ? PowerOnTimeRate : RunningTimeRate;
        }

        /// <summary>
        /// Machine ids are recorded before the empty check, so an empty baseData still adds ids but
        /// leaves every time unchanged and skips Calculate.
        /// </summary>
        public void CalcAverage(IEnumerable<Aggregate> baseData, List<MachineInfo> infos)
        {
            CalcMcIds.AddRange(infos.Select(x => x.McId));

            // Removes repeats with Equals, so ids "A","B" merged with a later "A" stay as two
            // entries.
            CalcMcIds = CalcMcIds.Distinct((x, y) => x.Equals(y)).ToList();

            var majorTypes = infos.Select(x => x.MajorType).ToList();
            // A single machine-group entry is enough to route the whole set through the
            // summed-bucket branch, even when other major types are mixed in.
            var isMc = majorTypes.Any(x => x.IsMcGroup());

            var list = baseData.ToList();
            // Enumerable.Average throws on an empty sequence, so every averaging step below
            // depends on this return.
            if (!list.Any())
            {
                return;
            }

            this.OperationTime = list.Average(x => x.OperationTime);
            // These six types are averaged whatever major types are present.
            foreach (var temp in new OperationType[6]
            {
                OperationType.MOVE_AND_WAIT,
                OperationType.ANCILLARY_WORK,
                OperationType.DELIVERY_PREPARATION,
                OperationType.PREPARATION,
                OperationType.PRE_TREATMENT,
                OperationType.POST_TREATMENT
            })
            {
                CalcAvg(temp, list);
            }

            if (isMc)
            {
                // For machine groups, each of these four types stores the average of its summed
                // bucket from GetSumValue. For example, WELD sums of 10 and 20 across two
                // aggregates store 15.
                var arr = new OperationType[]
                {
                    OperationType.STOP,
                    OperationType.WELD,
                    OperationType.TIG,
                    OperationType.ETC
                };
                foreach (var type in arr)
                {
                    SetTime(type, list.Average(x => GetSumValue(x, type)));
                }
            }
            else
            {
                // Outside machine groups, each program-execution type except STOP is averaged
                // directly, provided at least one of the infos' major types supports it.
                foreach (var type in OperationTypeMixIn.PrgExecTypes.Where(x => x != OperationType.STOP).Where(x => majorTypes.Any(majorType => x.Support(majorType))).ToArray())
                {
                    CalcAvg(type, list);
                }
            }

            // 平均値から平均値を求める際は、稼働率を再計算する必要がある
            Calculate();
        }

        /// <summary>
        /// 指定収集データリストからタイム計算結果の平均値を算出し、格納する
        /// </summary>
        private void CalcAvg(OperationType type, IList<Aggregate> aggList)
        {
            // aggList must be non-empty; CalcAverage guarantees this through its early return.
            SetTime(type, aggList.Average(x => x.GetTime(type)));
        }

        /// <summary>
        /// Gates the stored time on whether the type supports the major type, returning 0 when it
        /// does not.
        /// </summary>
        private double GetValue(Aggregate data, OperationType type, MachineMajorType majType)
        {
            if (!type.Support(majType))
            {
                return 0;
            }
            return data.GetTime(type);
        }

        /// <summary>
        /// how to get timeSpan from type.
        /// </summary>
        public static double GetSumValue(Aggregate data, OperationType type)
        {
            // Folds detailed time fields into four display buckets. For example, WELD with cut 5,
            // weld 30 and net work 15 gives 50. Any type without a case gives 0.
            switch (type)
            {
                case OperationType.WELD:
                    return data.CutTime + data.WeldTime + data.NetWorkTime;
                case OperationType.TIG:
                    return data.FastFeedTime + data.MoveTime + data.PositioningTime + data.MoveAndWaitTime + data.AncillaryWorkTime;
                case OperationType.ETC:
                    // ETC adds thirteen separate time fields, so any new detailed time that
                    // belongs in the catch-all must be added here.
                    return data.OtherTime + data.CleanerTime + data.WireCutTime + data.SearchTime + data.WaitTime + data.ChipChangeTime + data.RetryTime + (data.GougingTime + data.GrinderTime + data.ChiselTime + data.AirTime + data.RingSensorTime + data.PowerMeasTime);
                case OperationType.STOP:
                    // STOP gathers the five pause, planned, error, teaching and in-work stagnation
                    // times.
                    return data.PauseTime + data.PlanStopTime + data.ErrorStopTime + data.TeachingTime + data.StagnationInWorkTime;
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Graph records keyed by group identity; the key decides both how a record is labelled and how
    /// it sorts.
    /// </summary>
    public class GraphDatas : KeyValueList<GrpValueKey, GraphData>
    {
        public GraphDatas(IEnumerable<KeyValuePair<GrpValueKey, GraphData>> collection) : base(collection)
        {
        }

        public GraphDatas()
        {
        }

        public List<OperationType> GetOperationTypes(bool powerOnOnly)
        {
            // Collects each major type that appears among the keys, listing each one once.
            var majorTypes = this.Select(x => x.Key.MajorType).Distinct().ToList();

            var ret = OperationTypeMixIn.GetAll(isTimeType: true, defaultTrue: true);
            // Keeps only the time types that at least one present major type supports, so no
            // series is offered that every group would report as zero.
            ret = ret.Where(opType => majorTypes.Any(majorType => OperationTypeMixIn.Support(opType, majorType))).ToList();
            if (powerOnOnly)
            {
                // Narrows the list to types counted while the machine is powered on.
                ret = ret.Where(x => x.IsMachinePowerOn()).ToList();
            }
            return ret;
        }

        /// <summary>
        /// Recomputes derived values for every record, for use after times have been changed.
        /// </summary>
        public void CalculateAll()
        {
            foreach (var kvPair in this)
            {
                kvPair.Value.Calculate();
            }
        }
    }

    /// <summary>
    /// A value type, so calling ValidateFromGrpType or CopyFrom on a copy taken from a collection
    /// changes only that copy.
    /// </summary>
    public struct GrpValueKey : IComparable
    {
        public string Country { get; set; }

        public string Company { get; set; }

        public string Factory { get; set; }

        public string Building { get; set; }

        public string LineName { get; set; }

        public string McId { get; set; }

        public string Name { get; set; }

        public MachineMajorType MajorType { get; set; }

        public bool CompanyAll { get; set; }

        public bool GeneralAll { get; set; }

        public bool IsDateKey { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// For date groupings, returns one date label. Otherwise it lists hierarchy fields down to
        /// one level below the grouping, replaces an empty last field with resource string 1, and
        /// by default reverses the list so the finest field comes first. For example, Company gives
        /// Factory, Company, Country.
        /// </summary>
        public List<string> CreateDispList(GroupType type, bool reverse = true)
        {
            var ret = new List<string>();
            Func<List<string>> defReturn = () =>
                {
                    int lastIndex = ret.LastIndex();
                    ret[lastIndex] = ret[lastIndex].IsNullOrEmpty() ? ResStr(1) : ret[lastIndex];

                    if (reverse)
                    {
                        ret.Reverse();
                    }

                    return ret;
                };

            if (type.IsOperatingRatioType())
            {
                List<string> dates;
                switch (type)
                {
                    case GroupType.Day:
                        dates = new List<string> { Date.ToYYYYMMDD() };
                        break;
                    case GroupType.DayHour:
                        dates = new List<string> { Date.ToYYYYMMDD() + "-" };
                        break;
                    case GroupType.Month:
                        dates = new List<string> { Date.ToYYYYMM() };
                        break;
                    default:
                        // Any operating-ratio grouping other than Day, DayHour and Month is
                        // rejected here.
                        throw new ArgumentOutOfRangeException("type", type, null);
                }

                // Breaks each date label after its fifth character with a CRLF, which requires the
                // formatted string to have at least five characters.
                return dates.Select(x => x.Insert(5, "\r\n")).ToList();
            }

            ret.Add(Country);
            ret.Add(Company);
            // Each grouping level adds the field one level below it before stopping: Enterprise
            // ends at Company, Company at Factory, Factory at Building and Building at LineName.
            // Any other type runs through to Name.
            if (type.Equals(GroupType.Enterprise))
            {
                return defReturn();
            }

            ret.Add(Factory);
            if (type.Equals(GroupType.Company))
            {
                return defReturn();
            }

            ret.Add(Building);
            if (type.Equals(GroupType.Factory))
            {
                return defReturn();
            }

            ret.Add(LineName);
            if (type.Equals(GroupType.Building))
            {
                return defReturn();
            }

            ret.Add(Name);
            return defReturn();
        }

        /// <summary>
        /// Clears every field finer than the grouping level so that keys for the same group compare
        /// equal. Line keeps everything. Building clears the machine fields and resets MajorType to
        /// Machine. Each coarser level also clears the next field up, and any type not handled here
        /// ends with Factory cleared.
        /// </summary>
        public void ValidateFromGrpType(GroupType type)
        {
            if (type.Equals(GroupType.Line))
            {
                return;
            }
            Name = "";
            McId = "";
            MajorType = MachineMajorType.Machine;

            if (type.Equals(GroupType.Building))
            {
                return;
            }
            LineName = "";

            if (type.Equals(GroupType.Factory))
            {
                return;
            }
            Building = "";

            if (type.Equals(GroupType.Company))
            {
                return;
            }
            Factory = "";
        }

        /// <summary>
        /// Clears fields as for a Company grouping but then also empties Factory, leaving only
        /// Country and Company, and marks the key as covering the whole company.
        /// </summary>
        public void ValidateToCompanyGrp()
        {
            ValidateFromGrpType(GroupType.Company);
            CompanyAll = true;
            Factory = "";
        }

        /// <summary>
        /// Copies the location, machine and major-type fields; Date, IsDateKey and the All flags
        /// are left untouched.
        /// </summary>
        public void CopyFrom(MachineInfo src)
        {
            Country = src.Country;
            Company = src.Company;
            Factory = src.Factory;
            Building = src.Building;
            LineName = src.LineName;
            Name = src.Name;
            MajorType = src.MajorType;
            McId = src.McId;
            MajorType = src.MajorType;
        }

        /// <summary>
        /// Like DisplayStrList but joined with commas. It keeps root-first order, leaves empty
        /// fields as they are and adds no line break to dates. For example, Factory gives
        /// "Country,Company,Factory,Building" values.
        /// </summary>
        public string DisplayStr(GroupType type)
        {
            var ret = new List<string>();

            if (type.IsOperatingRatioType())
            {
                List<string> dates;
                switch (type)
                {
                    case GroupType.Day:
                        dates = new List<string> { Date.ToYYYYMMDD() };
                        break;
                    case GroupType.DayHour:
                        dates = new List<string> { Date.ToYYYYMMDD() + "-" };
                        break;
                    case GroupType.Month:
                        dates = new List<string> { Date.ToYYYYMM() };
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("type", type, null);
                }

                ret = dates;
                return ret.JoinStr(",");
            }
            ret.Add(Country);
            ret.Add(Company);
            if (type.Equals(GroupType.Enterprise))
            {
                return ret.JoinStr(",");
            }

            ret.Add(Factory);
            if (type.Equals(GroupType.Company))
            {
                return ret.JoinStr(",");
            }

            ret.Add(Building);
            if (type.Equals(GroupType.Factory))
            {
                return ret.JoinStr(",");
            }

            ret.Add(LineName);
            if (type.Equals(GroupType.Building))
            {
                return ret.JoinStr(",");
            }

            ret.Add(Name);
            return ret.JoinStr(",");
        }

        /// <summary>
        /// Gives the same fields as CreateDispList in root-first order, without reversal,
        /// empty-field substitution or line breaks in dates.
        /// </summary>
        public List<string> DisplayStrList(GroupType type)
        {
            var ret = new List<string>();

            if (type.IsOperatingRatioType())
            {
                switch (type)
                {
                    case GroupType.Day:
                        return new List<string> { Date.ToYYYYMMDD() };
                    case GroupType.DayHour:
                        return new List<string> { Date.ToYYYYMMDD() + "-" };
                    case GroupType.Month:
                        return new List<string> { Date.ToYYYYMM() };
                    default:
                        throw new ArgumentOutOfRangeException("type", type, null);
                }
            }
            ret.Add(Country);
            ret.Add(Company);
            if (type.Equals(GroupType.Enterprise))
            {
                return ret;
            }

            ret.Add(Factory);
            if (type.Equals(GroupType.Company))
            {
                return ret;
            }

            ret.Add(Building);
            if (type.Equals(GroupType.Factory))
            {
                return ret;
            }

            ret.Add(LineName);
            if (type.Equals(GroupType.Building))
            {
                return ret;
            }

            ret.Add(Name);
            return ret;
        }

        public int CompareTo(object obj)
        {
            // Comparing with anything other than a GrpValueKey throws with resource message 2.
            if (!(obj is GrpValueKey)) throw new Exception(ResStr(2));

            var another = (GrpValueKey)obj;

            // Only this key's IsDateKey is consulted; when it is set, ordering depends on Date
            // alone and ignores every other field.
            if (IsDateKey)
            {
                return Date.CompareTo(another.Date);
            }

            // Orders by the first differing hierarchy field, from Country down to Name, and uses
            // McId only when all of them match.
            if (Country != another.Country) return Country.CompareTo(another.Country);
            if (Company != another.Company) return Company.CompareTo(another.Company);
            if (Factory != another.Factory) return Factory.CompareTo(another.Factory);
            if (Building != another.Building) return Building.CompareTo(another.Building);
            if (LineName != another.LineName) return LineName.CompareTo(another.LineName);
            if (Name != another.Name) return Name.CompareTo(another.Name);

            return McId.CompareTo(another.McId);
        }

        public void CalcMajorType(IList<MachineInfo> infos)
        {
            // Checks run in the listed order, so a list holding both an arc welder and a
            // machine-group entry yields Machine. When no check matches, the Default value is also
            // Machine.
            MajorType = infos

                .Switch()

                .Case(x => x.Any(y => y.MajorType.IsMcGroup()), MachineMajorType.Machine)

                .Case(x => x.Any(y => y.MajorType.IsArcWelder()), MachineMajorType.ArcWelder)

                .Case(x => x.Any(y => y.MajorType.IsIotPositioner()), MachineMajorType.IotPositioner)

                .Case(x => x.Any(y => y.MajorType.IsLaserWelder()), MachineMajorType.LaserWelder)

                .Case(x => x.Any(y => y.MajorType.IsCsvGroup()), MachineMajorType.Csv)

                .Case(x => x.Any(y => y.MajorType.IsEnOcean()), MachineMajorType.EnOcean)

                .Case(x => x.Any(y => y.MajorType.IsCamera()), MachineMajorType.Camera)

                .Case(x => x.Any(y => y.MajorType.IsUnconnect()), MachineMajorType.Unconnect)

                .Case(x => x.Any(y => y.MajorType.IsHumanDetect()), MachineMajorType.HumanDetect)

                .Case(x => x.Any(y => y.MajorType.IsRemote()), MachineMajorType.Remote)

                .Case(x => x.Any(y => y.MajorType.IsObjectDetection()), MachineMajorType.ObjectDetection)

                .Case(x => x.Any(y => y.MajorType.IsNoLogger()), MachineMajorType.NoLogger)

                .Case(x => x.Any(y => y.MajorType.IsFallbackServer()), MachineMajorType.FallbackServer)

                .Default(MachineMajorType.Machine);
        }

        /// <summary>
        /// Looks up numbered message text stored under the GrpValueKey section of the application
        /// resources.
        /// </summary>
        private static string ResStr(int no)
        {
            return App.ResStr.Get("GrpValueKey", no);
        }
    }
}
