using System;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>
    /// Readings of one EnOcean WBGT sensor on one day, from the operation records of its machine:
    /// the thermometer of the device id (the first one when none is), its temperature and
    /// humidity.
    /// </summary>
    class SensorDataResult
    {
        public WbgtInfo LatestWbgtInfo { get; } = new WbgtInfo();

        public SensorDataResult() { }

        public SensorDataResult(MachineInfo mc, string deviceId, DateTime date)
        {
            if (mc.McId.IsNullOrWhiteSpace()) return;
            var ops = new Operations();
            ops.Read(mc, date.Date, date.Date.AddDays(1));
            var latest = ops.FirstPath.Values.SelectMany(x => x)
                .Where(x => x.Temperatures.Any())
                .OrderBy(x => x.BeginDate)
                .LastOrDefault();
            if (latest == null) return;
            var index = Math.Max(0, latest.ThermometerDeviceIds.IndexOf(deviceId));
            LatestWbgtInfo.Temp = At(latest.Temperatures, index);
            LatestWbgtInfo.Humi = At(latest.Humidities, index);
            LatestWbgtInfo.Wbgt = CalcWbgt(LatestWbgtInfo.Temp, LatestWbgtInfo.Humi);
        }

        static double At(System.Collections.Generic.List<double> values, int index) => index < values.Count ? values[index] : double.NaN;

        /// <summary>Indoor WBGT estimate (no solar radiation, still air) from temperature [℃] and relative humidity [%].</summary>
        public static double CalcWbgt(double temp, double humi)
        {
            return 0.735 * temp + 0.0374 * humi + 0.00292 * temp * humi - 4.064;
        }
    }
}
