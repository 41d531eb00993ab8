using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute
{
    /// <summary>Operation rates of the machines and operation days of the months for the capacity.</summary>
    public class LoadOperationRateConfig : PropertiesConfigBase
    {
        /// <summary>The upper operation rate the monthly capability is worked out with.</summary>
        public double Rate { get; set; } = 0.85;
        public int DefaultOperationDays { get; set; } = 20;
        /// <summary>Operation rate per machine id.</summary>
        public Dictionary<string, double> McIdOpeRatePair { get; set; } = new Dictionary<string, double>();
        /// <summary>Operation days per month (first day); months not in it have DefaultOperationDays.</summary>
        public Dictionary<DateTime, int> OperationDays { get; set; } = new Dictionary<DateTime, int>();

        public int GetOperationDays(DateTime date) => OperationDays.ValueOrDefault(new DateTime(date.Year, date.Month, 1), DefaultOperationDays);

        /// <summary>Keeps the rates of the given machines only.</summary>
        public void ValidateRateConfig(List<string> mcIds) =>
            McIdOpeRatePair = McIdOpeRatePair.Where(x => mcIds.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value);
    }

    /// <summary>Shifts a day; GetCalcValue is the number of 8-hour units.</summary>
    internal enum ShiftType { One, Two, Three }

    internal static class ShiftTypeMixin
    {
        public static List<ShiftType> GetAll() => Enum.GetValues(typeof(ShiftType)).Cast<ShiftType>().ToList();
        public static double GetCalcValue(this ShiftType type) => (int)type + 1;
    }
}
