using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.HighSampling;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib.Work;
using Xunit;

namespace Ralvero.Tests.Core
{
    public class HighSamplingTests
    {
        // The cut-result view of a high-speed measurement: the setting kept with the measurements gives one trend for
        // each axis the device measures (an axis on a channel it lacks gives none), one more for a noise-filtered axis,
        // and each trend reads its list by the axis position.
        [Fact]
        public void TrendsFollowTheValidAxesOfTheStoredSetting()
        {
            var setting = new HighSpeedSamplingSetting { Id = "S1", SettingName = "s" };
            setting.Detail.MeasDevice.Name = "Dev";
            setting.Detail.MeasDevice.ChannelCount = 2;
            setting.Detail.AxisDetails.Add(new HighSpeedSamplingAxisDetail { Name = "X", IsEnabled = true, Channel = 5 });
            setting.Detail.AxisDetails.Add(new HighSpeedSamplingAxisDetail { Name = "Y", IsEnabled = true, Channel = 1, NoiseFilterEnabled = true });
            var stored = new HighSamplingMeasInfos();
            stored.MeasInfos.Add(new HighSamplingMeasInfo { HighSamplingConfigId = "S1", TrendInterval = 0.5, MeasStartDate = new DateTime(2024, 1, 1, 8, 0, 0, 250) });
            stored.HighSpeedSamplingSettings.Add(setting);
            var read = new HighSamplingMeasInfos();
            read.FromConfigString(stored.ToConfigString());

            var result = new HighSamplingResult { Info = read.MeasInfos[0], TargetConfig = read.GetSetting(read.MeasInfos[0]) };
            result.RefreshHighSamplingTrendInfo();
            result.Trends[1] = new List<float> { 1, 2, 3 };
            result.NoiseFilterTrends[1] = new List<float> { 4, 5, 6 };

            Assert.Equal(new int?[] { 1, 1 }, result.CutResultTrendInfos.Select(x => x.HighSamplingIndex));
            Assert.Equal(new[] { false, true }, result.CutResultTrendInfos.Select(x => x.IsHighSampNoiseFilter));
            Assert.Equal(new DateTime(2024, 1, 1, 8, 0, 0, 250), result.BeginDate);
            Assert.Equal(2f, result.GetTrend(result.CutResultTrendInfos[0], result.BeginDate.AddTicks(5000)));
            Assert.Equal(6f, result.GetTrend(result.CutResultTrendInfos[1], result.BeginDate.AddMilliseconds(1)));
        }
    }
}
