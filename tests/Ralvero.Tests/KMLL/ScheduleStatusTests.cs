using GalleVio.SqlServerModel;
using GalleVio.TransferRobots;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLL.TransferRobots;
using Xunit;

namespace Ralvero.Tests.KMLL
{
    public class ScheduleStatusTests
    {
        [Fact]
        public void SpecifiedOrderPassesToTheNextMachineAndFiltersItsSchedules()
        {
            var link = new TransferLinkInfoConfig { RunOrderType = TransferRoboRunOrderType.SpecifiedOrder };
            link.TargetMcIds.AddRange(new[] { "A", "B", "C" });
            link.McConfigs["A"] = new TransferLinkMcConfig();
            link.McConfigs["B"] = new TransferLinkMcConfig { IsEnable = false };
            link.McConfigs["C"] = new TransferLinkMcConfig();
            var infos = new TransferRobotScheduleInfos();
            infos.Schedules.Add(1, new TransferRobotScheduleInfo { TargetMcId = "C" });
            infos.Schedules.Add(2, new TransferRobotScheduleInfo { TargetMcId = "A", OperationType = OperationType.DownTimeSet });
            var status = new ScheduleStatus(new LastLinkageInfo { LastMcId = "A" }, null, new LinkageSeq { LinkInfoConfig = link }, infos);

            status.ToNextMcManual();
            Assert.Equal("C", status.LastLinkageInfo.LastMcId);
            Assert.False(status.CurrentMcPowerOff);
            Assert.Equal(new[] { 1 }, status.FilterScheduleList(infos.Schedules).Keys);

            status.ToNextMcManual();
            Assert.Equal("A", status.LastLinkageInfo.LastMcId);
            Assert.True(status.CurrentMcPowerOff);
        }
    }
}
