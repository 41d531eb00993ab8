/*
 * Tests for ScheduleStatus in two setups. In the first, no robot is given, and the manual step
 * moves the last machine along the configured order; the test also checks the filtered schedules
 * and the power-off flag after each step. In the second, a stub robot is passed in, and each test
 * tick calls CalcSchedule and then ScheduleAction against the same link config until the robot has
 * been sent to the station and its task started.
 */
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
            // B is disabled, so a step from A is expected to land on C, not B.
            link.McConfigs["B"] = new TransferLinkMcConfig { IsEnable = false };
            link.McConfigs["C"] = new TransferLinkMcConfig();
            var infos = new TransferRobotScheduleInfos();
            infos.Schedules.Add(1, new TransferRobotScheduleInfo { TargetMcId = "C" });
            // Schedule 2 is a DownTimeSet for A, the machine the second step returns to.
            infos.Schedules.Add(2, new TransferRobotScheduleInfo { TargetMcId = "A", OperationType = OperationType.DownTimeSet });
            // The robot is null; the manual steps here only use the linkage sequence and the
            // schedules.
            var status = new ScheduleStatus(new LastLinkageInfo { LastMcId = "A" }, null, new LinkageSeq { LinkInfoConfig = link }, infos);

            status.ToNextMcManual();
            Assert.Equal("C", status.LastLinkageInfo.LastMcId);
            Assert.False(status.CurrentMcPowerOff);
            // Only schedule 1 remains, the one whose target is the current machine C.
            Assert.Equal(new[] { 1 }, status.FilterScheduleList(infos.Schedules).Keys);

            status.ToNextMcManual();
            // From C, the last machine in the order, the step wraps back to A.
            Assert.Equal("A", status.LastLinkageInfo.LastMcId);
            Assert.True(status.CurrentMcPowerOff);
        }

        /// <summary>A transfer robot without an arm: it goes where it is sent and starts the task it is given.</summary>
        private class Robot : ITransferRobotNc
        {
            public int CurrentStationNo { get; private set; }
            public int MoveStationNo => CurrentStationNo;
            /// <summary>
            /// Starts at InvalidNo, so a task number seen afterwards can only come from
            /// SetTaskAndStart.
            /// </summary>
            public int Task = TransferRobotScheduleInfo.InvalidNo;
            public void MoveToStation(int no) => CurrentStationNo = no;
            /// <summary>
            /// Starting by style number reports failure; only the task path can succeed.
            /// </summary>
            public bool SetStyleNoAndStart(int no) => false;
            public bool SetTaskAndStart(int no) { Task = no; return true; }
            public bool EnableTransferRobot => true;
            public bool EnableRobotArm => false;
            public bool HasError() => false;
            public bool IsConnected => true;
            public void StopRobot() { }
            public (LinkageAlarmInfo transfer, LinkageAlarmInfo robot) GetAlarmList() => (null, null);
            public LastLinkageInfo GetLastLinkageInfo() => null;
        }

        // A machine stopped at its process end (station 31, task 7): the robot, at none of its stations, is sent to the
        // machine's station and there starts the task.
        [Fact]
        public void AMachineAtItsProcessEndGetsTheRobot()
        {
            var link = new TransferLinkInfoConfig();
            link.TargetMcIds.Add("A");
            // The standby station is 30, but the schedule's station is 31, and the robot starts at
            // station 0.
            link.McConfigs["A"] = new TransferLinkMcConfig { StandbyStationNo = 30 };
            var infos = new TransferRobotScheduleInfos();
            infos.Schedules.Add(1, new TransferRobotScheduleInfo { TargetMcId = "A", OperationType = OperationType.Stop, IsPauseOrStop = true, IsTypeProcessEnd = true, StationNo = 31, TaskNo = 7 });
            var robot = new Robot();
            var status = new ScheduleStatus(new LastLinkageInfo(), robot, new LinkageSeq { LinkInfoConfig = link }, infos);

            // Three ticks leave time for both the move and the task start to happen.
            for (var tick = 0; tick < 3; tick++)
            {
                status.CalcSchedule(link);
                status.ScheduleAction(link);
            }

            Assert.Equal((31, 7), (robot.CurrentStationNo, robot.Task));
        }
    }
}
