/*
 * Holds the date range settings for an inspection display shown per month or per day, storing a
 * separate from and to date for each display unit and exposing the pair for the selected Unit
 * through FromDate and ToDate. The Flow mapping reads and writes these settings to an ini file,
 * with a default for each entry. Validate repairs an inverted range, keeps the Monthly and Daily
 * ranges consistent with each other, and clamps every unit's range into SearchPeriod. The
 * resulting Period then yields the column header dates, which the mix-in formats as header text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    public class InspectionDisplayCondition : ConfigBase
    {
        public bool IsForLogger { get; set; }
        public Range<DateTime> SearchPeriod { get; set; }
        /// <summary>
        /// A computed property, so each read builds a new dictionary with one default-date entry
        /// per unit; FromDates and ToDates therefore start as separate dictionaries, and every key
        /// already exists for the direct indexing in Validate.
        /// </summary>
        private static Dictionary<InspectionDisplayUnit, DateTime> DefaultDates => InspectionDisplayUnitMixIn.GetAll().ToDictionary(x => x, _ => default(DateTime));
        public InspectionDisplayUnit Unit { get; set; }

        /// <summary>
        /// Reads and writes the entry for the current Unit, so changing Unit switches which stored
        /// date this property and ToDate see.
        /// </summary>
        public DateTime FromDate
        {
            get => IDictionaryMixIn.ValueOrDefault(FromDates, Unit);
            set => FromDates[Unit] = value;
        }

        public DateTime ToDate
        {
            get => IDictionaryMixIn.ValueOrDefault(ToDates, Unit);
            set => ToDates[Unit] = value;
        }

        public Dictionary<InspectionDisplayUnit, DateTime> FromDates { get; private set; } = DefaultDates;
        public Dictionary<InspectionDisplayUnit, DateTime> ToDates { get; private set; } = DefaultDates;

        public Range<DateTime> Period => new Range<DateTime>(FromDate, ToDate);

        public bool IsContainedPeriodInSearchPeriod => SearchPeriod.Contains(FromDate) && SearchPeriod.Contains(ToDate);

        /// <summary>
        /// Built fresh on each access around this instance; ReadInner and WriteInner use it to map
        /// each property to its ini value and default.
        /// </summary>
        public IniFlow<InspectionDisplayCondition> Flow
        {
            get
            {
                var flow = new IniFlow<InspectionDisplayCondition>(this);
                flow.Add(x => x.IsForLogger, false);
                flow.Add(x => SearchPeriod, new Range<DateTime>(DateTime.Today, DateTime.Today));
                flow.Add(x => x.Unit, InspectionDisplayUnit.Monthly);
                flow.Add(x => x.FromDates, DefaultDates);
                flow.Add(x => x.ToDates, DefaultDates);
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        /// <summary>
        /// Unit is assigned first so that the from and to values land in the entries of the new
        /// unit rather than the old one.
        /// </summary>
        public void Set(InspectionDisplayUnit unit, DateTime from, DateTime to)
        {
            Unit = unit;
            FromDate = from;
            ToDate = to;
        }

        public void Set(InspectionDisplayCondition dst) => CopyFrom(dst);

        public override void Validate()
        {
            // ロガーの場合は何もしない
            if (IsForLogger)
                return;

            // 期間にデフォルト値が入っている場合は無視する
            if (FromDate.IsDefault() && ToDate.IsDefault())
                return;

            // 開始日 > 終了日の場合は期間を補正する
            if (FromDate > ToDate)
            {
                // An inverted range is rebuilt from FromDate: Monthly gives a twelve-month span,
                // e.g. From in March yields To in February of the next year, while Daily keeps
                // only the rest of From's month.
                ToDate = Unit switch
                {
                    InspectionDisplayUnit.Monthly => FromDate.AddMonths(11),
                    InspectionDisplayUnit.Daily => FromDate.ToLastDayOfMonth(),
                    _ => throw new ArgumentOutOfRangeException()
                };
            }

            // 検索期間外なら補正する
            if (Unit == InspectionDisplayUnit.Monthly)
            {
                FromDate = FromDate.ToFirstDayOfMonth();
                ToDate = ToDate.ToLastDayOfMonth();

                // The Daily range is pulled inside the Monthly Period and widened to whole months,
                // so the Daily dates stay within the months shown monthly.
                FromDates[InspectionDisplayUnit.Daily] = Period.ValidateValue(FromDates[InspectionDisplayUnit.Daily]).ToFirstDayOfMonth();
                ToDates[InspectionDisplayUnit.Daily] = Period.ValidateValue(ToDates[InspectionDisplayUnit.Daily]).ToLastDayOfMonth();
            }
            else if (Unit == InspectionDisplayUnit.Daily)
            {
                // The Monthly range is stretched to cover both the Daily range and its own earlier
                // range, e.g. Daily from the 10th to the 20th of May with Monthly June to August
                // becomes Monthly from the 1st of May to the end of August.
                var dateTimes = new[] { FromDate, FromDates[InspectionDisplayUnit.Monthly], ToDate, ToDates[InspectionDisplayUnit.Monthly] };

                FromDates[InspectionDisplayUnit.Monthly] = dateTimes.Min().ToFirstDayOfMonth();
                ToDates[InspectionDisplayUnit.Monthly] = dateTimes.Max().ToLastDayOfMonth();
            }

            // Bothを含む全ての期間情報を同じ検索期間内にする
            foreach (var displayUnit in InspectionDisplayUnitMixIn.GetAll())
            {
                FromDates[displayUnit] = SearchPeriod.ValidateValue(FromDates[displayUnit]);
                ToDates[displayUnit] = SearchPeriod.ValidateValue(ToDates[displayUnit]);

                // Clamping to SearchPeriod can move a Monthly date off a month boundary, so
                // Monthly is snapped to whole months again.
                if (displayUnit == InspectionDisplayUnit.Monthly)
                {
                    FromDates[displayUnit] = FromDates[displayUnit].ToFirstDayOfMonth();
                    ToDates[displayUnit] = ToDates[displayUnit].ToLastDayOfMonth();
                }
            }
        }

        /// <summary>
        /// 変更を検知する
        /// </summary>
        public bool HasDiff(InspectionDisplayCondition dist)
        {
            // Compares the serialized settings text, so a difference in any value the
            // configuration writes counts as a change.
            return ToConfigString() != dist.ToConfigString();
        }

        /// <summary>
        /// クローン
        /// </summary>
        public InspectionDisplayCondition Copy()
        {
            // The copy gets its own FromDates and ToDates, so setting FromDate or ToDate on
            // either leaves the other unchanged.
            var copy = MemberwiseClone() as InspectionDisplayCondition;
            copy.FromDates = new Dictionary<InspectionDisplayUnit, DateTime>(FromDates);
            copy.ToDates = new Dictionary<InspectionDisplayUnit, DateTime>(ToDates);
            return copy;
        }

        public bool CheckPeriodIsIncludedInMaintenancePeriod(McMaintenanceItem maintenanceItem)
        {
            // With no end date, the item counts when its start is no later than either display
            // date; otherwise the ranges overlap when a display bound lies inside the maintenance
            // range or a maintenance bound lies inside the display period.
            return maintenanceItem.EndDate.IsDefault()
                       ? maintenanceItem.StartDate <= FromDate || maintenanceItem.StartDate <= ToDate // 終了日が空の場合は開始計器表示日が実施日よりすでに前ならtrueを返す
                       : (new Range<DateTime>(maintenanceItem.StartDate, maintenanceItem.EndDate).Contains(FromDate) ||
                          new Range<DateTime>(maintenanceItem.StartDate, maintenanceItem.EndDate).Contains(ToDate) ||
                          Period.Contains(maintenanceItem.StartDate) || Period.Contains(maintenanceItem.EndDate));
        }

        public DateTime ValidateToHeaderDate(DateTime date)
        {
            // Dates outside Period map to default(DateTime); Monthly dates are reduced to the
            // first of their month to match the headers GetHeaderDates produces.
            return Period.Contains(date).Not() ? default(DateTime) : Unit switch
            {
                InspectionDisplayUnit.Monthly => date.ToFirstDayOfMonth(),
                InspectionDisplayUnit.Daily => date,
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        public List<DateTime> GetHeaderDates()
        {
            List<DateTime> GetMonthlyHeaders()
            {
                var headers = new List<DateTime>();
                // The bound check sees the date before it is snapped, then each header is moved to
                // the 1st, e.g. From on the 15th of January and To on the 10th of March gives the
                // 1st of January, February and March.
                for (var start = FromDate; start <= ToDate; start = start.AddMonths(1))
                {
                    start = start.ToFirstDayOfMonth();
                    headers.Add(start);
                }
                return headers;
            }

            // Daily counts days inclusively from FromDate, e.g. the 1st to the 3rd gives a count
            // of 3, each entry offset from FromDate.
            return Unit switch
            {
                InspectionDisplayUnit.Monthly => GetMonthlyHeaders(),
                InspectionDisplayUnit.Daily => ((ToDate - FromDate).TotalDays + 1).ToInt().Times(x => FromDate.AddDays(x)),
                _ => throw new ArgumentOutOfRangeException()
            };
        }
    }

    public static class InspectionDisplayUnitMixIn
    {
        public static string GetHeaderDateStr(this InspectionDisplayUnit unit, DateTime date)
        {
            return unit switch
            {
                InspectionDisplayUnit.Monthly => date.ToYYYY() + "/\n" + date.ToMM(),
                InspectionDisplayUnit.Daily => date.ToYYYY() + "/\n" + date.ToMM() + "/" + date.ToDD(),
                _ => throw new ArgumentOutOfRangeException(nameof(unit), unit, null)
            };
        }
        /// <summary>
        /// DefaultDates and the final loop of Validate use this list to cover each unit.
        /// </summary>
        public static List<InspectionDisplayUnit> GetAll()
        {
            return EnumMixIn.GetAll<InspectionDisplayUnit>();
        }
    }
}
