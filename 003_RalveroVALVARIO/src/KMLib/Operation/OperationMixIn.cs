/*
 * Extension methods on operation records work out which sensor trend series exist and read values,
 * display names and device IDs for a chosen trend type. GetEnabledSensorDatas sizes each sensor
 * family by the largest channel count found in any operation and takes that many entries from the
 * predefined trend-type series. GetValuesAndNames maps a trend type to a parallel value list, name
 * list and format, and GetValueAndName picks one channel from it by index. The collection
 * overloads walk operations in order, building a new OperationTrendIndexes from the previous one
 * at each step.
 */
using System.Collections.Generic;
using Ralvero.Common.Data;
using System.Linq;
using Ralvero.VALVARIO.KMLib.Enums;
using System;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.Operation
{
    public static class OperationMixIn
    {
        public static List<CutResultTrendType> GetEnabledSensorDatas(this Operation op)
        {
            // Wraps the single operation in a list so that both overloads share the collection
            // logic.
            return new List<Operation>() { op }.GetEnabledSensorDatas();
        }

        public static List<CutResultTrendType> GetEnabledSensorDatas(this ICollection<Operation> ops)
        {
            var opsList = ops.RemoveNull().ToList();
            // TotalPower is offered only if at least one operation holds a valid total that is not
            // near zero.
            var powerCon = opsList.Any(x => x.TotalPower.IsValue() && !x.TotalPower.Nearly0());
            // Each family's count is the maximum over all operations, so a channel present in any
            // one operation is enabled; an empty list gives 0 for every family.
            int powerCnt = opsList.MaxOrDefault(x => x.Powers.Count, 0);
            int tempCnt = opsList.MaxOrDefault(x => x.Temperatures.Count, 0);
            int humdCnt = opsList.MaxOrDefault(x => x.Humidities.Count, 0);
            int resistCnt = opsList.MaxOrDefault(x => x.Resistances.Count, 0);
            int pm1Cnt = opsList.MaxOrDefault(x => x.Pm1s.Count, 0);
            int pm2point5Cnt = opsList.MaxOrDefault(x => x.Pm2point5s.Count, 0);
            int pm4Cnt = opsList.MaxOrDefault(x => x.Pm4s.Count, 0);
            int pm10Cnt = opsList.MaxOrDefault(x => x.Pm10s.Count, 0);
            int accXCnt = opsList.MaxOrDefault(x => x.AccXs.Count, 0);
            int accYCnt = opsList.MaxOrDefault(x => x.AccYs.Count, 0);
            int accZCnt = opsList.MaxOrDefault(x => x.AccZs.Count, 0);
            int currentCnt = opsList.MaxOrDefault(x => x.CurrentConversions.Count, 0);
            int voltCnt = opsList.MaxOrDefault(x => x.VoltConversions.Count, 0);
            int dataCnt = opsList.MaxOrDefault(x => x.CsvDatas.Count, 0);

            // Order is fixed: TotalPower first, then each family in the sequence below.
            List<CutResultTrendType> retList = new List<CutResultTrendType>();
            if (powerCon)
            {
                retList.Add(CutResultTrendType.TotalPower);
            }
            // Take(n) yields the first n trend types of the series and stops at its end if n is
            // larger; operations with 2 and 3 power readings give powerCnt 3 and the first three
            // power trend types.
            retList.AddRange(CutResultTrendTypeMixIn.PowerNs.Take(powerCnt));
            retList.AddRange(CutResultTrendTypeMixIn.TemperatureNs.Take(tempCnt));
            retList.AddRange(CutResultTrendTypeMixIn.HumidityNs.Take(humdCnt));
            retList.AddRange(CutResultTrendTypeMixIn.ResistanceNs.Take(resistCnt));
            retList.AddRange(CutResultTrendTypeMixIn.Pm1Ns.Take(pm1Cnt));
            retList.AddRange(CutResultTrendTypeMixIn.Pm2point5Ns.Take(pm2point5Cnt));
            retList.AddRange(CutResultTrendTypeMixIn.Pm4Ns.Take(pm4Cnt));
            retList.AddRange(CutResultTrendTypeMixIn.Pm10Ns.Take(pm10Cnt));
            retList.AddRange(CutResultTrendTypeMixIn.AccMps2XNs.Take(accXCnt));
            retList.AddRange(CutResultTrendTypeMixIn.AccMps2YNs.Take(accYCnt));
            retList.AddRange(CutResultTrendTypeMixIn.AccMps2ZNs.Take(accZCnt));
            retList.AddRange(CutResultTrendTypeMixIn.SensorCurrentConversionNs.Take(currentCnt));
            retList.AddRange(CutResultTrendTypeMixIn.SensorVoltConversionNs.Take(voltCnt));
            retList.AddRange(CutResultTrendTypeMixIn.DataNs.Take(dataCnt));
            return retList;
        }

        /// <summary>
        /// The checks run in order and the first match wins; an unmatched trend type or a null
        /// operation gives null lists and an empty format.
        /// </summary>
        public static (List<double> values, List<string> names, string format) GetValuesAndNames(this Operation op, CutResultTrendType trendType)
        {
            if (op == null)
            {
                return (null, null, "");
            }

            if (trendType.IsPowerN())
            {
                return (op.Powers, op.WattMeterNames, ResStr(1));
            }

            if (trendType.IsTemperatureN())
            {
                return (op.Temperatures, op.ThermometerNames, ResStr(2));
            }

            if (trendType.IsHumidityN())
            {
                // Humidity reuses the thermometer names, so humidity and temperature channels at
                // the same index share a name.
                return (op.Humidities, op.ThermometerNames, ResStr(3));
            }

            if (trendType.IsResistanceN())
            {
                return (op.Resistances, op.ResistanceNames, ResStr(7));
            }

            if (trendType.IsPm1N())
            {
                return (op.Pm1s, op.Pm1Names, ResStr(8));
            }

            if (trendType.IsPm2point5N())
            {
                return (op.Pm2point5s, op.Pm2point5Names, ResStr(9));
            }

            if (trendType.IsPm4N())
            {
                return (op.Pm4s, op.Pm4Names, ResStr(10));
            }

            if (trendType.IsPm10N())
            {
                return (op.Pm10s, op.Pm10Names, ResStr(11));
            }

            if (trendType.IsAccMps2XN())
            {
                return (op.AccXs, op.AccXNames, ResStr(12));
            }

            if (trendType.IsAccMps2YN())
            {
                return (op.AccYs, op.AccYNames, ResStr(13));
            }

            if (trendType.IsAccMps2ZN())
            {
                return (op.AccZs, op.AccZNames, ResStr(14));
            }

            if (trendType.IsSensorCurrentConversionN())
            {
                return (op.CurrentConversions, op.CurrentNames, ResStr(15));
            }

            if (trendType.IsSensorVoltConversionN())
            {
                return (op.VoltConversions, op.VoltNames, ResStr(16));
            }

            if (trendType.IsDataN())
            {
                // Data channels use a bare "{0}" format instead of a resource string.
                return (op.CsvDatas, op.CsvDataNames, "{0}");
            }

            return (null, null, "");
        }

        /// <summary>
        /// Only temperature and humidity trends have device IDs, both taken from the thermometer ID
        /// list; every other type gives null.
        /// </summary>
        public static List<string> GetDeviceIds(this Operation op, CutResultTrendType trendType)
        {
            if (op == null)
            {
                return null;
            }

            if (trendType.IsTemperatureN())
            {
                return op.ThermometerDeviceIds;
            }

            if (trendType.IsHumidityN())
            {
                return op.ThermometerDeviceIds;
            }

            return null;
        }

        public static (float value, string name, string defName) GetValueAndName(this Operation op, CutResultTrendType trendType, OperationTrendIndexes indexes = null)
        {
            if (op == null)
            {
                return (float.NaN, "", "");
            }

            // TotalPower is a single value with no channel list, so it is handled before the
            // lookup and uses its trend name as both name and default name.
            if (trendType == CutResultTrendType.TotalPower)
            {
                var val = op.TotalPower;
                var name = trendType.Name(CutTorqueSrc.AutoCut);
                return ((float)val, name, name);
            }

            var (values, names, format) = op.GetValuesAndNames(trendType);
            if (values != null && names != null && format != null)
            {
                // Without indexes, or when GetIndex yields null, the index comes from the trend
                // number: a trend numbered 2 reads entry 1.
                int index = (indexes?.GetIndex(trendType)) ?? (trendType.No() - 1);
                // NaN is the fallback passed to ValueOrDefault.
                var value = values.ValueOrDefault(index, double.NaN);
                var defName = names.ValueOrDefault(index, "");
                // An empty channel name is replaced by the trend type's own name before
                // formatting, while defName keeps the raw channel name.
                var name = format.FormatStr(defName.ToNotEmpty(trendType.Name(CutTorqueSrc.AutoCut)));
                return ((float)value, name, defName);
            }

            return (float.NaN, "", "");
        }

        /// <summary>
        /// The values list has one entry per operation, in order, so it stays aligned with the
        /// input; the final indexes are returned so a caller can pass them back as prevIndexes.
        /// </summary>
        public static (List<float> values, string name, string defName, OperationTrendIndexes indexes) GetValuesAndName(this ICollection<Operation> ops, CutResultTrendType trendType, OperationTrendIndexes prevIndexes = null)
        {
            List<float> retValues = new List<float>();
            string name = "";
            string defName = "";
            OperationTrendIndexes indexes = prevIndexes ?? new OperationTrendIndexes(ops.FirstOrDefault());
            foreach (var op in ops)
            {
                // Each operation gets indexes derived from the previous step, so channel positions
                // are tracked as they change between operations.
                indexes = new OperationTrendIndexes(op, indexes);
                var (value, name1, defName1) = op.GetValueAndName(trendType, indexes);
                retValues.Add((float)value);
                // A later operation with a valid value and both names set overwrites earlier
                // names, so the last such operation decides name and defName.
                if (value.IsValue() && name1.Any() && defName1.Any())
                {
                    name = name1;
                    defName = defName1;
                }
                // Fills only a still-empty name from an operation whose default name is empty,
                // leaving defName unchanged.
                if (value.IsValue() && name1.Any() && name.IsNullOrEmpty())
                {
                    name = name1;
                }
            }
            return (retValues, name, defName, indexes);
        }

        public static string GetDeviceId(this Operation op, CutResultTrendType trendType, OperationTrendIndexes indexes = null)
        {
            if (op == null)
            {
                return "";
            }

            var deviceIds = op.GetDeviceIds(trendType);
            if (deviceIds != null)
            {
                // Same index rule as GetValueAndName, so the device ID lines up with the value
                // read for that trend.
                int index = (indexes?.GetIndex(trendType)) ?? (trendType.No() - 1);
                return deviceIds.ValueOrDefault(index, "");
            }

            return "";
        }

        /// <summary>
        /// Walks operations like GetValuesAndName and keeps the last non-empty device ID; if none
        /// is found the result is empty.
        /// </summary>
        public static string GetDeviceId(this ICollection<Operation> ops, CutResultTrendType trendType, OperationTrendIndexes prevIndexes = null)
        {
            string ret = "";
            OperationTrendIndexes indexes = prevIndexes ?? new OperationTrendIndexes(ops.FirstOrDefault());
            foreach (var op in ops)
            {
                indexes = new OperationTrendIndexes(op, indexes);
                var diviceId = op.GetDeviceId(trendType, indexes);
                if (diviceId.Any())
                {
                    ret = diviceId;
                }
            }
            return ret;
        }

        /// <summary>
        /// Looks up a localized string by number in the "Operation" resource section;
        /// GetValuesAndNames uses these as name formats.
        /// </summary>
        private static string ResStr(int no)
        {
            return App.ResStr.Get("Operation", no);
        }

    }
}
