/*
 * Maps each LoadAggregateType to its bucket length, its length in hours, a graph day count and a
 * display name, and lists the types that are offered. DateInterval, TotalTime and GraphAddDayNum
 * each switch over the types, and types without a case there fall through to zero. Name reads its
 * texts from the "Aggregate" resource section and, for Free, also reads the shared GraphType
 * setting.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.LoadViews;
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib
{
    public static class LoadAggregateTypeMixIn
    {
        /// <summary>
        /// Static and shared by every caller; set it before calling Name, because the Free type's
        /// name depends on it.
        /// </summary>
        public static LoadGraphType GraphType { get; set; }

        /// <summary>
        /// TotalTime and GraphAddDayNum take a month as MonthDayCount days, while DateInterval uses
        /// the real calendar month.
        /// </summary>
        private const int Week = 7;
        private const int Hour = 1;
        private const int MonthDayCount = 30;

        /// <summary>Grouped by dated periods: the types DateInterval gives a step for.</summary>
        public static bool IsDate(this LoadAggregateType type) => type.DateInterval(DateTime.Today) != TimeSpan.Zero;

        /// <summary>The per-day operation groupings, the ones drawn one bar a day with the operation rate.</summary>
        public static bool IsDayType(this LoadAggregateType type)
            => type.EqualsAny(LoadAggregateType.TotalTimeToDay, LoadAggregateType.TotalOperationTimeToDay, LoadAggregateType.NoneOfClassification);

        /// <summary>
        /// Month types return the time from beginDate to the first day of the next month: 15 March
        /// 00:00 gives 17 days, and 31 January gives 1 day. Types without a step return
        /// TimeSpan.Zero, which IsDate reads as not dated.
        /// </summary>
        public static TimeSpan DateInterval(this LoadAggregateType type, DateTime beginDate)
        {
            switch (type)
            {
                case LoadAggregateType.Week:
                case LoadAggregateType.WeekEn:
                    {
                        return TimeSpan.FromDays(Week);
                    }
                case LoadAggregateType.TotalTimeToDay:
                case LoadAggregateType.Day:
                    {
                        return TimeSpan.FromDays(1);
                    }
                case LoadAggregateType.Hour:
                    {
                        return TimeSpan.FromHours(Hour);
                    }
                case LoadAggregateType.DayNightShift:
                    {
                        break;
                    }
                case LoadAggregateType.Free:
                    {
                        break;
                    }
                case LoadAggregateType.Job:
                    {
                        break;
                    }
                case LoadAggregateType.Kaizen:
                    {
                        break;
                    }
                case LoadAggregateType.KaizenAreaValue:
                    {
                        break;
                    }
                case LoadAggregateType.Month:
                    {
                        break;
                    }
                case LoadAggregateType.PartsVsMachineMonth:
                case LoadAggregateType.MonthEn:
                    {
                        return new DateTime(beginDate.AddMonths(1).Year, beginDate.AddMonths(1).Month, 1) - beginDate;
                    }
                case LoadAggregateType.HalfDay:
                    {
                        return TimeSpan.FromHours(12);
                    }
            }

            return new TimeSpan();
        }

        /// <summary>
        /// Bucket length in hours: Week gives 24 × 7 = 168, the month types 24 × 30 = 720, HalfDay
        /// 12 and Hour 1; types not listed give 0.
        /// </summary>
        public static int TotalTime(this LoadAggregateType type)
        {
            switch (type)
            {
                case LoadAggregateType.Week:
                case LoadAggregateType.WeekEn:
                    {
                        return LoadAggregateType.Day.TotalTime() * Week;
                    }
                case LoadAggregateType.TotalTimeToDay:
                case LoadAggregateType.Day:
                    {
                        return 24;
                    }
                case LoadAggregateType.Hour:
                    {
                        return Hour;
                    }
                case LoadAggregateType.DayNightShift:
                    {
                        break;
                    }
                case LoadAggregateType.Free:
                    {
                        break;
                    }
                case LoadAggregateType.Job:
                    {
                        break;
                    }
                case LoadAggregateType.Kaizen:
                    {
                        break;
                    }
                case LoadAggregateType.KaizenAreaValue:
                    {
                        break;
                    }
                case LoadAggregateType.Month:
                    {
                        break;
                    }
                case LoadAggregateType.PartsVsMachineMonth:
                case LoadAggregateType.MonthEn:
                    {
                        return LoadAggregateType.Day.TotalTime() * MonthDayCount;
                    }
                case LoadAggregateType.HalfDay:
                    {
                        return 12;
                    }
            }

            return 0;
        }

        /// <summary>
        /// Week gives 6 and the month types 29, one less than their day counts; Day, Hour and
        /// HalfDay give 1. TotalTimeToDay has no case here and gives 0, unlike in DateInterval and
        /// TotalTime.
        /// </summary>
        public static int GraphAddDayNum(this LoadAggregateType type)
        {
            switch (type)
            {
                case LoadAggregateType.Week:
                case LoadAggregateType.WeekEn:
                    {
                        return Week - 1;
                    }
                case LoadAggregateType.Day:
                    {
                        return 1;
                    }
                case LoadAggregateType.Hour:
                    {
                        return Hour;
                    }
                case LoadAggregateType.DayNightShift:
                    {
                        break;
                    }
                case LoadAggregateType.Free:
                    {
                        break;
                    }
                case LoadAggregateType.Job:
                    {
                        break;
                    }
                case LoadAggregateType.Kaizen:
                    {
                        break;
                    }
                case LoadAggregateType.KaizenAreaValue:
                    {
                        break;
                    }
                case LoadAggregateType.Month:
                    {
                        break;
                    }
                case LoadAggregateType.PartsVsMachineMonth:
                case LoadAggregateType.MonthEn:
                    {
                        return MonthDayCount - 1;
                    }
                case LoadAggregateType.HalfDay:
                    {
                        return 1;
                    }
            }

            return 0;
        }

        /// <summary>
        /// Kaizen is left out unless removeErr is false.
        /// </summary>
        public static List<LoadAggregateType> GetAll(bool removeErr = true)
        {
            var items = EnumMixIn.GetAll<LoadAggregateType>();

            if (removeErr)
            {
                items.Remove(LoadAggregateType.Kaizen);
            }

            return items;
        }

        /// <summary>
        /// Each type maps to a fixed entry number in the "Aggregate" resource section.
        /// WeekDayNightShift shares Day's text, and Free uses entry 6 for bar graphs and 7 for
        /// every other GraphType. Types without a case, such as TotalTimeToDay, get an empty
        /// string.
        /// </summary>
        public static string Name(this LoadAggregateType type)
        {
            switch (type)
            {
                case LoadAggregateType.Week:
                    {
                        return ResStr(2);
                    }
                case LoadAggregateType.WeekDayNightShift:
                case LoadAggregateType.Day:
                    {
                        return ResStr(3);
                    }
                case LoadAggregateType.Hour:
                    {
                        return ResStr(4);
                    }
                case LoadAggregateType.DayNightShift:
                    {
                        return ResStr(5);
                    }
                case LoadAggregateType.Free:
                    {
                        if (!GraphType.Equals(LoadGraphType.Bar))
                        {
                            return ResStr(7);
                        }

                        return ResStr(6);
                    }
                case LoadAggregateType.Job:
                    {
                        return ResStr(8);
                    }
                case LoadAggregateType.Kaizen:
                    {
                        return ResStr(9);
                    }
                case LoadAggregateType.KaizenAreaValue:
                    {
                        return ResStr(10);
                    }
                case LoadAggregateType.Month:
                    {
                        return ResStr(11);
                    }
                case LoadAggregateType.PartsVsMachineMonth:
                    {
                        return ResStr(12);
                    }
                case LoadAggregateType.HalfDay:
                    {
                        return ResStr(13);
                    }
                case LoadAggregateType.MonthEn:
                    {
                        return ResStr(17);
                    }
                case LoadAggregateType.WeekEn:
                    {
                        return ResStr(18);
                    }
            }
            return "";
        }

        private static string ResStr(int no)
        {
            return App.ResStr.Get("Aggregate", no);
        }
    }
}
