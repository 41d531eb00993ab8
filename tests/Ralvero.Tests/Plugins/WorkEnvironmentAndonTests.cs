using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using GalleVio.SqlServerModel;
using Ralvero.Tests.KMV;
using MachineInfo = Ralvero.VALVARIO.KMLib.MachineInfo;
using OperationType = Ralvero.VALVARIO.KMLib.OperationType;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.WorkEnvironmentAndonPlugin;
using Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms;
using SensorDisplayInfo = Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms.SensorDisplayInfo;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    /// <summary>
    /// The WBGT andon's parts that run without WPF. Its form and each sensor's andon info hold WPF types (the list
    /// views, a brush), which Mono lacks: AndonSeq.Show and Validate stop with a TypeLoadException before they list a
    /// sensor, so the sensor list, the board, map and list views are not tested.
    /// </summary>
    [Collection("Viewer")]
    public class WorkEnvironmentAndonTests
    {
        readonly ViewerFixture _viewer;
        public WorkEnvironmentAndonTests(ViewerFixture viewer) => _viewer = viewer;

        // A sensor's reading as the andon reads it for each listed sensor: the day's latest operation with temperatures
        // from the viewer's file cache, the values of the sensor's thermometer (the first one for a device the record
        // doesn't name) and the indoor WBGT of them; a sensor without a machine reads nothing.
        [Fact]
        public void SensorDataReadsTheDaysLatestValuesOfTheSensorsThermometer()
        {
            var day = new DateTime(2026, 7, 20);
            var early = new Operation(OperationType._1_Process, day.AddHours(9), day.AddHours(10)) { Temperatures = { 20 }, Humidities = { 40 } };
            var late = new Operation(OperationType._1_Process, day.AddHours(14), day.AddHours(15)) { Temperatures = { 33, 30 }, Humidities = { 80, 60 } };
            late.ThermometerDeviceIds.AddRange(new[] { "dev2", "dev1" });
            var noSensor = new Operation(OperationType._1_Process, day.AddHours(16), day.AddHours(17));
            EnOceanSensorDataTests.PutOperations(_viewer, "wb1", day, early, late, noSensor);
            var mc = new MachineInfo { McId = "wb1" };

            var dev1 = new SensorDataResult(mc, "dev1", day).LatestWbgtInfo;
            var unknown = new SensorDataResult(mc, "devX", day).LatestWbgtInfo;

            Assert.Equal((30.0, 60.0), (dev1.Temp, dev1.Humi));
            Assert.Equal(0.735 * 30 + 0.0374 * 60 + 0.00292 * 30 * 60 - 4.064, dev1.Wbgt, 9);
            Assert.Equal(WbgtLevel.Alert, dev1.Level);
            Assert.Equal((33.0, 80.0), (unknown.Temp, unknown.Humi));
            Assert.Equal(WbgtLevel.Unknown, new SensorDataResult(new MachineInfo(), "dev1", day).LatestWbgtInfo.Level);
        }

        // The heat-stroke bands: 31 and over Danger, from 28 HighAlert, from 25 Alert, below Caution, no reading Unknown;
        // each band's colours, white text only on Danger.
        [Fact]
        public void WbgtLevelsFollowTheGuidelineBands()
        {
            Assert.Equal(new[] { WbgtLevel.Caution, WbgtLevel.Alert, WbgtLevel.Alert, WbgtLevel.HighAlert, WbgtLevel.HighAlert, WbgtLevel.Danger, WbgtLevel.Unknown },
                new[] { 24.9, 25, 27.9, 28, 30.9, 31, double.NaN }.Select(x => x.ToWbgtLevel()).ToArray());
            Assert.Equal(new[] { Color.Red, Color.Orange, Color.Yellow, Color.DeepSkyBlue, Color.Gray },
                Enum.GetValues(typeof(WbgtLevel)).Cast<WbgtLevel>().Select(x => x.BackColor()).ToArray());
            Assert.Equal(Color.White, WbgtLevel.Danger.ForeColor());
            Assert.Equal(Color.Black, WbgtLevel.HighAlert.ForeColor());
            var none = new WbgtInfo();
            Assert.Equal(("-", "-", WbgtLevel.Unknown), (none.WbgtStr, none.TempAndUnitStr, none.Level));
        }

        // A sensor's map marker: a 240 x 240 PNG in its level's colour whose name carries the row, the selection and the
        // readings, so a marker already drawn for the same readings is reused.
        [Fact]
        public void MarkerImageDrawsTheSensorsLevelIntoAFileNamedByItsReadings()
        {
            var disp = new SensorDisplayInfo
            {
                Info = new EnOceanSensorInfo { Id = "mk" + Guid.NewGuid().ToString("N"), DeviceId = "d", Name = "N" },
                Wbgt = new WbgtInfo { Wbgt = 29.04, Temp = 31, Humi = 55 },
            };

            var marker = new MarkerImage(3, disp, false);
            var selected = new MarkerImage(3, disp, true);

            Assert.EndsWith($"3_{disp.Info.Id}_d_29.0_31.0_55.0.png", marker.PinFilePath);
            Assert.Contains("3_Selected_", selected.PinFilePath);
            using (var bmp = new Bitmap(marker.PinFilePath))
            {
                Assert.Equal(new Size(240, 240), bmp.Size);
                Assert.Equal(Color.Orange.ToArgb(), bmp.GetPixel(120, 30).ToArgb());
            }
            var written = File.GetLastWriteTimeUtc(marker.PinFilePath);
            Thread.Sleep(20);
            new MarkerImage(3, disp, false);
            Assert.Equal(written, File.GetLastWriteTimeUtc(marker.PinFilePath));
        }
    }
}
