using GalleVio;
using GalleVio.Callbacks;
using GalleVio.Data;
using Ralvero.Common.Data;
using Xunit;

namespace Ralvero.Tests.GalleVioModel
{
    public class GalleVioTests
    {
        // Groups decide which machines count (IsValidMc) and which cut results support several machines.
        [Fact]
        public void MajorTypeGroups()
        {
            Assert.True(MachineMajorType.LaserWelder.IsWelderRobot());
            Assert.True(MachineMajorType.IotPositioner.IsWelderGroup());
            Assert.False(MachineMajorType.IotPositioner.IsWelderRobot());
            Assert.True(MachineMajorType.FallbackServer.IsVirtual());
            Assert.Equal(0, MachineMajorType.ArcWelder.PmcAddressCount());
            Assert.DoesNotContain(MachineMajorType.Unknown, MachineMajorTypeMixIn.GetAll());
        }

        // The maintenance check result is kept as text and read back through bool?.
        [Fact]
        public void Bool3RoundTrip()
        {
            Assert.Equal("", Bool3.Null.ToString());
            Assert.Equal(false, (bool?)(Bool3)(bool?)false);
            Assert.True((Bool3)(bool?)null == Bool3.Null);
        }

        // A notification survives the ini round trip the server stand-in relies on.
        [Fact]
        public void CallbackNotificationRoundTrip()
        {
            var src = new RemoteSwitchPressCallbackNotifyInfo { McId = "M1", SwitchIndex = 3 };
            var ini = new IniOnMemory();
            Assert.True(src.Write(ini, true));
            var dst = new RemoteSwitchPressCallbackNotifyInfo();
            Assert.True(dst.Read(ini));
            Assert.Equal(3, dst.SwitchIndex);
            Assert.True(dst.NearlyEquals(src));
            Assert.False(dst.NearlyEquals(new RemoteSwitchPressCallbackNotifyInfo { McId = "M1", SwitchIndex = 4 }));
        }
    }
}
