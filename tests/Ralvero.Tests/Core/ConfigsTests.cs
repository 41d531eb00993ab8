using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalleVio.McIndicators;
using GalleVio.SqlServerModel;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.McIndicators;
using Ralvero.VALVARIO.KMLib.ObjectDetections;
using Ralvero.VALVARIO.KMLib.SignalTowers;
using Ralvero.VALVARIO.ObjectDetectionLib.Configs;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class ConfigsTests : IDisposable
    {
        private readonly DirectoryInfo _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N")));
        private static readonly DateTime Day = new DateTime(2024, 3, 1);

        public void Dispose() => _dir.Delete(true);

        private static ObjectDetectionStatus Status(int fromMin, int toMin, params (int area, int obj, int count)[] items)
        {
            var s = new ObjectDetectionStatus { BeginDate = Day.AddHours(10).AddMinutes(fromMin), EndDate = Day.AddHours(10).AddMinutes(toMin) };
            s.Items.AddRange(items.Select(x => new ObjectDetectionStatusItem { AreaNo = x.area, ObjectNo = x.obj, Count = x.count, Date = s.BeginDate }));
            return s;
        }

        // The object detection's day file: the config and each status are written (an update replaces the newest status),
        // and read back the statuses come in order with their counts and the newest config.
        [Fact]
        public void ObjectDetectionStatusesAndConfigKeepInTheDayFile()
        {
            var config = new ObjectDetectionConfig { AreaNames = { [0] = "light", [1] = "table" } };
            config.Detection.ObjectTypeCount = 2;
            config.Detection.Validate();
            config.Detection.ObjectNames[0] = "person";
            using (var file = new ObjectDetectionFile { SaveDir = _dir })
            {
                Assert.True(file.WriteConfig(config, Day.AddHours(10)));
                Assert.True(file.WriteStatus(Status(0, 1, (1, 1, 2)), false));
                Assert.True(file.WriteStatus(Status(1, 2, (1, 1, 2)), false));
                Assert.True(file.WriteStatus(Status(1, 3, (1, 1, 3)), true));
            }

            using (var file = new ObjectDetectionFile { SaveDir = _dir })
            {
                var path = _dir.GetFile(RemoteFiles.ObjectDetection(null, Day));
                var statuses = file.ReadAllStatus(path, Day);
                Assert.Equal(new[] { (0, 1, 2), (1, 3, 3) }, statuses.Select(x => (x.BeginDate.Minute, x.EndDate.Minute, x[1, 1].Count)));
                var read = file.ReadLastConfig(path, Day);
                Assert.Equal("person", read.Detection.ObjectNames[0]);
                Assert.Equal(new Dictionary<int, string> { [1] = "table" }, read.GetAreaNames(false));
                Assert.Empty(file.ReadAllStatus(_dir.GetFile("none.db"), Day));
            }
        }

        // Consecutive statuses of one area and object with the same count join into one period; a count change, a gap, a
        // missing item, a dark camera (brightness item 0 seen 0 times) or an obstruction in the area ends it.
        [Fact]
        public void DetectionPeriodsJoinWhileTheCountStays()
        {
            var detection = new DetectionConfig { BrightnessDetection = true, ObjectTypeCount = 2 };
            detection.Validate();
            detection.IsObstructions[1] = true;
            var list = new ObjectDetectionStatusList
            {
                Status(0, 1, (0, 0, 1), (1, 1, 2)), Status(1, 2, (0, 0, 1), (1, 1, 2)), Status(2, 3, (0, 0, 1), (1, 1, 3)),
                Status(4, 5, (0, 0, 1), (1, 1, 3)), Status(5, 6, (0, 0, 0), (1, 1, 3)), Status(6, 7, (0, 0, 1), (1, 1, 3), (1, 2, 1)),
                Status(7, 8, (0, 0, 1), (1, 1, 3)),
            };

            var periods = list.GetSimple(1, 1, detection);

            Assert.Equal(new[] { (0, 2, 2), (2, 3, 3), (4, 5, 3), (7, 8, 3) }, periods.Select(x => (x.BeginDate.Minute, x.EndDate.Minute, x.Items.Single().Count)));
            var hours = new ObjectDetectionStatus { BeginDate = Day.AddHours(10).AddMinutes(20), EndDate = Day.AddHours(12).AddMinutes(5) }.SplitHour();
            Assert.Equal(new[] { "10:20-11:00", "11:00-12:00", "12:00-12:05" }, hours.Select(x => $"{x.BeginDate:HH:mm}-{x.EndDate:HH:mm}"));
        }

        // A machine indicator's settings go to the server inside its record (with the machine's place and name) and come back
        // whole; a copy gets a new id in record and settings, and a rename reaches both.
        [Fact]
        public void AnIndicatorsSettingsTravelInItsRecord()
        {
            var config = new McIndicatorManageConfig { McId = "mc1", IndicatorName = "Spindle load", TrendName = "Load", TargetType = IndicatorTargetType.ProcessData,
                AggregateTypes = { IndicatorAggregateType.Max, IndicatorAggregateType.Mean } };
            config.ProcessInfo.PartsNum = "P1";
            config.TargetSpans.Add(new PrgSpan { PrgName = "O100", BlockNo = 10 });
            config.NotifyConfig[IndicatorAggregateType.Max].NotifyMaxValue = 5;
            config.ExcludeConfig.IsEnabled = true;
            config.ExcludeConfig.UpperLimit = 50;

            var info = config.ToIndicatorInfo(id => id == "mc1" ? new MachineInfo { McId = "mc1", Name = "M1", Company = "C" } : null, Day);
            var read = info.GetConfig();

            Assert.Equal(("mc1", "M1", "C", "Load", IndicatorAggregateType.Max, "P1", Day), (info.McId, info.MachineryName, info.Company, info.TargetValue, info.AggregateType, info.PartsNum, info.UpdateDate));
            Assert.Equal(new List<IndicatorAggregateType> { IndicatorAggregateType.Max, IndicatorAggregateType.Mean }, read.AggregateTypes);
            Assert.Equal(("O100", 10), (read.TargetSpans.Single().PrgName, read.TargetSpans.Single().BlockNo));
            Assert.Equal(5, read.NotifyConfig[IndicatorAggregateType.Max].NotifyMaxValue);
            Assert.False(read.NotifyConfig[IndicatorAggregateType.Mean].NotifyEnabled);
            Assert.Equal((true, 50.0), (read.ExcludeConfig.IsEnabled, read.ExcludeConfig.UpperLimit));

            var copy = info.CloneWithNewId();
            Assert.NotEqual(info.Id, copy.Id);
            Assert.Equal(copy.Id, copy.GetConfig().IndicatorId);
            copy.SetName("Renamed");
            Assert.Equal(("Renamed", "Renamed", "Spindle load"), (copy.IndicatorName, copy.GetConfig().IndicatorName, info.GetConfig().IndicatorName));
        }

        // An old single-type setting becomes the list and the notification target; the old "or more" notification moves into
        // the maximum once; exclusion cuts strictly at the chosen side; both bounds must keep min below max; the measured block
        // lies between the lowest and highest block of the program's spans.
        [Fact]
        public void IndicatorSettingsRules()
        {
            var old = new McIndicatorManageConfig { AggregateType = IndicatorAggregateType.Min, NotifyEnabled = true, NotifyCondValue = 7 };
            var read = new McIndicatorInfo { ConfigBinary = old.ToConfigBytes() }.GetConfig();
            Assert.Equal(IndicatorAggregateType.Min, Assert.Single(read.AggregateTypes));
            Assert.Equal(IndicatorAggregateType.Min, read.NotifyAggregateType);
            read.ConvertNewConfig();
            read.NotifyCondValue = 9;
            read.ConvertNewConfig();
            Assert.Equal(7, read.NotifyConfig[IndicatorAggregateType.Min].NotifyMaxValue);

            var exclude = new McIndicatorExcludeConfig { IsEnabled = true, ExcludeType = IndicatorExcludeType.UpperOnly, UpperLimit = 100, LowerLimit = 10 };
            Assert.Equal(new[] { true, false, true }, new[] { 99.9, 100, -5 }.Select(exclude.MeasValueIsValid));
            exclude.ExcludeType = IndicatorExcludeType.All;
            Assert.Equal(new[] { false, true }, new[] { 10.0, 10.1 }.Select(exclude.MeasValueIsValid));

            Assert.False(new McIndicatorNotifyConfig { NotifyMinValue = 5, NotifyMaxValue = 5 }.NotifyConfigIsValid());
            Assert.True(new McIndicatorNotifyConfig { NotifyMinValue = 5 }.NotifyConfigIsValid());

            var spans = new McIndicatorManageConfig { TargetSpans = { new PrgSpan { PrgName = "O1", BlockNo = 50 }, new PrgSpan { PrgName = "O1", BlockNo = 10 } } };
            Assert.Equal(new[] { true, false, false }, new[] { ("O1", 30), ("O1", 51), ("O2", 30) }.Select(x => spans.IsMeasPrgAndBlock(x.Item1, x.Item2, false, false)));
        }

        // A signal tower's status word holds each light in three bits (red highest); the MAC address compares as upper-case hex.
        [Fact]
        public void TheSignalTowersWordGivesEachLightsState()
        {
            ushort word = (2 << 12) | (4 << 9) | (1 << 6) | 2;
            var tower = new SignalTowerInfo(true, LightColorMixin.GetAll().ToDictionary(x => x, x => x.DataToLightState(word))) { MacAddress = "001AFF" };

            Assert.Equal(new List<LightState> { LightState.On, LightState.Flashing, LightState.Off, LightState.None, LightState.On },
                new[] { LightColor.Red, LightColor.Yellow, LightColor.Green, LightColor.Blue, LightColor.White }.Select(x => tower.States[x]).ToList());
            Assert.True(tower.EqualsMacAddress(new byte[] { 0x00, 0x1A, 0xFF }));
            Assert.False(tower.EqualsMacAddress("001aff"));
        }
    }
}
