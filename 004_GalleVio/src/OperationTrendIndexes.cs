using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Operation;

namespace GalleVio
{
    /// <summary>
    /// Where each numbered trend's device is in an operation's lists. The devices of a series are those the
    /// first operation with device ids lists (series N = its N-th device); a later operation that lists them
    /// in another order still reads each series from the same device. Trends without device ids read index
    /// No() - 1.
    /// </summary>
    public class OperationTrendIndexes
    {
        public OperationTrendIndexes(Operation op)
        {
            SeriesDeviceIds = DeviceIds(op);
            CurrentDeviceIds = SeriesDeviceIds;
        }

        public OperationTrendIndexes(Operation op, OperationTrendIndexes prev)
        {
            CurrentDeviceIds = DeviceIds(op);
            SeriesDeviceIds = prev?.SeriesDeviceIds.Any() == true ? prev.SeriesDeviceIds : CurrentDeviceIds;
        }

        List<string> SeriesDeviceIds { get; }
        List<string> CurrentDeviceIds { get; }

        static List<string> DeviceIds(Operation op) => op?.ThermometerDeviceIds.ToList() ?? new List<string>();

        public int GetIndex(CutResultTrendType trendType)
        {
            var defIndex = trendType.No() - 1;
            if (!trendType.IsTemperatureN() && !trendType.IsHumidityN()) return defIndex;
            var id = defIndex >= 0 && defIndex < SeriesDeviceIds.Count ? SeriesDeviceIds[defIndex] : "";
            if (string.IsNullOrEmpty(id)) return defIndex;
            var index = CurrentDeviceIds.IndexOf(id);
            return index >= 0 ? index : defIndex;
        }
    }
}
