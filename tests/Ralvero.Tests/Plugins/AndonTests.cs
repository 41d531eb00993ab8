using System;
using System.Linq;
using Ralvero.VALVARIO.AndonPlugin.Controls;
using Ralvero.VALVARIO.KMLib;
using Ralvero.Tests.KMV;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    [Collection("Viewer")]
    public class AndonTests
    {
        private readonly ViewerFixture _viewer;

        public AndonTests(ViewerFixture viewer) => _viewer = viewer;

        /// <summary>The andon's day in 10-minute steps: 144 values a sensor, and only the steps already over at the time given are valid.</summary>
        [Fact]
        public void TenMinuteStepsOfTheDayAndOnlyFinishedOnesValid()
        {
            var day = new DateTime(2026, 3, 9);
            EnOceanSensorDataTests.PutOperations(_viewer, "AN1", day, EnOceanSensorDataTests.Sensor(day.AddHours(6), 30, 22));
            var result = new DataResultFor10MinuteSteps(new MachineInfo { McId = "AN1" }, day.AddHours(10).AddMinutes(25));

            result.Read();

            var values = result.Items.Values.Single().Values;
            Assert.Equal(144, values.Count);
            Assert.Equal(new[] { 22.0, 22.0, 22.0 }, values.Skip(36).Take(3));
            Assert.True(double.IsNaN(values[39]));
            // 10:10-10:20 is over at 10:25; 10:20-10:30 is not.
            Assert.Equal(TimeSpan.FromMinutes(610), result.ValidTimes.Last());
            Assert.Equal(62, result.ValidTimes.Count);
        }
    }
}
