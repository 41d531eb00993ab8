using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GalleVio;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using GalleVio.TransferRobots;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.TransferRobots;
using Xunit;

namespace Ralvero.Tests.Core
{
    public class TransferRobotScheduleTests
    {
        /// <summary>The logger's part: the link, its machines and their states as the server gives them, and the send.</summary>
        private class Calc : TransferRobotScheduleCalcFuncs
        {
            public readonly List<TransferLinkInfo> Links = new List<TransferLinkInfo>();
            public List<McStateDetail> Details = new List<McStateDetail>();
            public readonly List<SendTransferRobotScheduleArgs> Sent = new List<SendTransferRobotScheduleArgs>();
            public int Updates;
            protected override List<TransferLinkInfo> GetLinkInfos() => Links;
            protected override List<MachineInfo> GetMachineInfos(List<TransferLinkInfo> links) =>
                links.SelectMany(x => x.TargetMcIds).Distinct().Select(x => new MachineInfo { McId = x, Name = x }).ToList();
            protected override List<McProcessModelInfo> GetModelCollection(List<TransferLinkInfo> links) => new List<McProcessModelInfo>();
            protected override List<McStateDetail> GetMcStateDetail(List<TransferLinkInfo> links) => Details;
            protected override void NotifyTransferRobotScheduleAct(SendTransferRobotScheduleArgs args) { lock (Sent) Sent.Add(args); }
            protected override void ScheduleUpdatedInner() => Updates++;

            /// <summary>One pass, then the sends it started (they run in the background).</summary>
            public int Run(int expectedSends)
            {
                Skin.Log("Test", "Transfer", args => CalcAndNotifySchedule(args));
                var sw = Stopwatch.StartNew();
                while (sw.ElapsedMilliseconds < (Sent.Count < expectedSends ? 5000 : 300)) Thread.Sleep(20);
                lock (Sent) return Sent.Count;
            }
        }

        private static TransferLinkInfo Link(Action<TransferLinkInfoConfig> edit = null)
        {
            var config = new TransferLinkInfoConfig { TargetMcIds = { "mc1", "mc2" } };
            config.McConfigs["mc1"] = new TransferLinkMcConfig();
            config.McConfigs["mc2"] = new TransferLinkMcConfig { ProcessStopLinkEnabled = true, ProcessStopStationNo = 5, ProcessStopExecStyleNo = 6, ProcessStopExecTaskNo = 7 };
            edit?.Invoke(config);
            return new TransferLinkInfo { Id = "L1", TransferRobotId = "R1", TargetMcIds = { "mc1", "mc2" }, ConfigBinary = config.ToConfigBytes() };
        }

        private static McStateDetail Paused(string comment = "(ROBOT@STATION3*TASK8)") => new McStateDetail
        {
            McId = "mc1", ForecastOperation = OperationType.Pause, PauseIsM0 = true, PauseComment = comment, CurrentBlock = 120, ProgramNo = "O100",
            StartDate = new DateTime(2024, 1, 1, 8, 5, 0),
        };

        private static McStateDetail StoppedAtProcessEnd() => new McStateDetail
        {
            McId = "mc2", ForecastOperation = OperationType.Stop, PrevIsProcess = true, PrevIsTypeProcessEnd = true, StartDate = new DateTime(2024, 1, 1, 8, 0, 0),
        };

        // The transfer robot's schedule: machines of the link that stopped at a process end or paused at an M0 become its
        // schedule, the earliest first (a pause's station and task from its comment, a stop's from the link's settings), and
        // the robot is told; the same states again tell it nothing, and a paused machine running again tells it once more.
        [Fact]
        public void StopsAndPausesOfTheLinksMachinesAreSentToTheRobot()
        {
            var calc = new Calc { Details = { Paused(), StoppedAtProcessEnd() } };
            calc.Links.Add(Link());

            Assert.Equal(1, calc.Run(1));
            var sent = calc.Sent[0];
            Assert.Equal(("R1", "L1"), (sent.TransferRobotId, sent.LinkInfo.Id));
            var schedules = sent.ScheduleInfos.Schedules;
            Assert.Equal(new[] { 1, 2 }, schedules.Keys);
            Assert.Equal(("mc2", 5, 6, 7, true), (schedules[1].TargetMcId, schedules[1].StationNo, schedules[1].StyleNo, schedules[1].TaskNo, schedules[1].IsTypeProcessEnd));
            Assert.Equal(("mc1", 3, TransferRobotScheduleInfo.InvalidNo, 8, 120), (schedules[2].TargetMcId, schedules[2].StationNo, schedules[2].StyleNo, schedules[2].TaskNo, schedules[2].BlockNo));
            Assert.All(schedules.Values, x => Assert.True(x.IsPauseOrStop));

            Assert.Equal(1, calc.Run(1));
            calc.Details = new List<McStateDetail> { new McStateDetail { McId = "mc1", ForecastOperation = OperationType.Cutting }, StoppedAtProcessEnd() };
            Assert.Equal(2, calc.Run(2));
            Assert.Equal(new[] { "mc2" }, calc.Sent[1].ScheduleInfos.Schedules.Values.Select(x => x.TargetMcId));
            Assert.Equal(3, calc.Updates);
        }

        // A machine is left out when it is disabled in the link, paused without an M0, or stopped with process-stop linking
        // off; a link whose machines all stand (in-stop, auto-stop, none) is not recalculated at all.
        [Fact]
        public void OnlyEnabledMachinesAtAnM0OrALinkedProcessStopAreScheduled()
        {
            var pausedWithoutM0 = Paused();
            pausedWithoutM0.PauseIsM0 = false;
            var calc = new Calc { Details = { pausedWithoutM0, StoppedAtProcessEnd() } };
            calc.Links.Add(Link(c => c.McConfigs["mc2"].ProcessStopLinkEnabled = false));
            Assert.Equal(0, calc.Run(0));

            calc = new Calc { Details = { Paused(), StoppedAtProcessEnd() } };
            calc.Links.Add(Link(c => { c.McConfigs["mc1"].IsEnable = false; c.McConfigs["mc2"].IsEnable = false; }));
            Assert.Equal(0, calc.Run(0));

            calc = new Calc { Details = { new McStateDetail { McId = "mc1", ForecastOperation = OperationType.InStop }, new McStateDetail { McId = "mc2", ForecastOperation = OperationType.AutoStop } } };
            calc.Links.Add(Link());
            Assert.Equal(0, calc.Run(0));
            Assert.Equal(0, calc.Updates);
        }

        // The robot's numbers in an NC comment: (ROBOT@STATIONn*STYLEm), (ROBOT@STATIONn*TASKk) and (ROBOT@STYLEm), also
        // with the other at-sign; the task form's station wins, a lone style overrides; no match or no comment gives -1s.
        [Fact]
        public void TheRobotsNumbersAreReadFromTheComment()
        {
            Assert.Equal((true, 3, 4, -1), TransferRobotFuncs.FindInfoFromComment("M00(ROBOT@STATION3*STYLE4)"));
            Assert.Equal((true, 2, 9, 7), TransferRobotFuncs.FindInfoFromComment("(ROBOT@STATION3*STYLE4)(ROBOT@STATION2*TASK7)(ROBOT@STYLE9)"));
            Assert.Equal((false, -1, -1, -1), TransferRobotFuncs.FindInfoFromComment("(ROBOT STATION3)"));
            Assert.Equal((false, -1, -1, -1), TransferRobotFuncs.FindInfoFromComment(null));
        }
    }
}
