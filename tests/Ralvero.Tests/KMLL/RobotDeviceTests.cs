/*
 * RobotConfig is a fixed robot configuration whose address, port and FTP temp folder the tests
 * set; FtpSeqTests uses it too. The first test registers an emulated robot with one alarm, two
 * positions and a task. It connects a device, checks the values from one refresh, then writes two
 * group outputs and reads them back. The second checks that connecting to a port with no
 * registered robot fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FRRJIf;
using Ralvero.VALVARIO.KMLL.FanucRobot;
using Xunit;

namespace Ralvero.Tests.KMLL
{
    public class RobotDeviceTests
    {
        internal class RobotConfig : IFanucRobotConfig
        {
            public bool IsDebug => false;
            public string IpAddress { get; set; } = "127.0.0.1";
            public int Port { get; set; } = 60008;
            public RobotVersionType RobotVersion => RobotVersionType.Equals7DA4;
            public bool FtpDebug => false;
            public RobotPartsNoConfig RobotPartsNoConfig { get; } = new RobotPartsNoConfig();
            public string FtpTempDir { get; set; } = "";
            public FanucRobotProcessEndType ProcessEndType => FanucRobotProcessEndType.Comment;
            public List<int> GetRegisterEndNumRegNos() => new List<int>();
            public List<int> GetRegisterEndStrRegNos() => new List<int>();
        }

        [Fact]
        public void ReadsAlarmPositionsTaskAndIoOfTheRobot()
        {
            var robot = new Robot();
            robot.Alarms.Add(new Robot.Alarm { Id = 11, Number = 5, Message = "SRVO-005", Time = new DateTime(2024, 5, 6, 7, 8, 9) });
            // Entry (1,0) holds 1 to 9, and its third value, 3, is expected as CurPosW1's Z; entry
            // (1,63) holds all 2s and is expected as CurPosU1's.
            robot.Positions[(1, 0)] = (Enumerable.Range(1, 9).Select(x => (float)x).ToArray(), new short[7], new float[9]);
            robot.Positions[(1, 63)] = (Enumerable.Repeat(2f, 9).ToArray(), new short[7], new float[9]);
            robot.Tasks[1] = new Robot.Task { ProgName = "MAIN", Line = 12, State = 2 };
            // Each test uses its own port, 60101 here and 60102 below, so the registered robot is
            // seen only here.
            Robot.Add("127.0.0.1", 60101, robot);
            var dev = new RobotDevice(new RobotConfig { Port = 60101 });

            Assert.True(dev.ConnectOrReconnect());
            var data = dev.RefreshAndGetData();
            Assert.True(data.Alarm.Valid);
            Assert.Equal(5, data.Alarm.AlarmNumber);
            Assert.Equal("SRVO-005", data.Alarm.AlarmMessage);
            Assert.Equal(3f, data.CurPosW1.HandRobotAxisZ);
            Assert.Equal(2f, data.CurPosU1.HandRobotAxisZ);
            Assert.Equal(("MAIN", (short)12), (data.Task1.ProgName, data.Task1.Line));

            dev.WriteGO(3, new List<int> { 7, 8 });
            // The read-back expects 0 ahead of the written 7 and 8, for the unwritten output
            // before index 3.
            Assert.Equal(new[] { 0, 7, 8 }, dev.ReadGO(2, 3));
            dev.Destroy();
        }

        [Fact]
        public void NoRobotAtTheAddressFailsTheConnection()
        {
            var dev = new RobotDevice(new RobotConfig { Port = 60102 });
            Assert.False(dev.ConnectOrReconnect());
            // With no connection made, a refresh throws.
            Assert.ThrowsAny<Exception>(() => dev.RefreshAndGetData());
        }
    }
}
