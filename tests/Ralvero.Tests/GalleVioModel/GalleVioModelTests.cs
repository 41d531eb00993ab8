using System;
using System.Collections.Generic;
using GalleVio;
using GalleVio.AutomaticProductionLoads;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ProgramEvaluations;
using GalleVio.SqlServerModel;
using GalleVio.TransferRobots;
using Ralvero.Common;
using Ralvero.Common.Data;
using Xunit;

namespace Ralvero.Tests.GalleVioModel
{
    public class GalleVioModelTests
    {
        // The history search hands a saved condition to a fresh one (CopyFrom) and resets it (Clear).
        [Fact]
        public void SearchConditionCopyAndClear()
        {
            var src = new LatestCuttingConditionSearchCondition { FromDate = new DateTime(2024, 1, 2), McIdFilterEnabled = true, SelectedMcIdList = new List<string> { "M1", "M2" }, SelectedToolNoList = new List<int> { 3 } };
            var dst = new CuttingConditionSearchCondition();
            dst.CopyFrom(src);
            Assert.Equal(new DateTime(2024, 1, 2), dst.FromDate);
            Assert.Equal(new[] { "M1", "M2" }, dst.SelectedMcIdList);
            Assert.Equal(new[] { 3 }, dst.SelectedToolNoList);
            dst.Clear();
            Assert.False(dst.McIdFilterEnabled);
            Assert.Empty(dst.SelectedMcIdList);
        }

        // The robot only serves a stop whose station and style (arm) or task (no arm) are set.
        [Fact]
        public void ScheduleValidity()
        {
            var info = new TransferRobotScheduleInfo { StationNo = 2, StyleNo = 5 };
            Assert.True(info.IsValidStationAndStyle());
            Assert.False(info.IsValidStationAndTaskNo());
            Assert.False(new TransferRobotScheduleInfo { StyleNo = 5 }.IsValidStationAndStyle());
            var ini = new IniOnMemory();
            info.Write(ini, true);
            var read = new TransferRobotScheduleInfo();
            read.Read(ini);
            Assert.True(read.EqualsScheduleInfo(info));
            Assert.False(read.EqualsScheduleInfo(new TransferRobotScheduleInfo { StationNo = 2, StyleNo = 6 }));
        }

        // Texts given in both languages show in the display language; one text serves both.
        [Fact]
        public void LanguageSetCurrent()
        {
            var lang = ResString.Language;
            try
            {
                ResString.Language = "EN";
                Assert.Equal("b", new LanguageSet<string>("a", "b").Current);
                Assert.Equal("a", new LanguageSet<string>("a").Current);
                ResString.Language = "JP";
                Assert.Equal("a", new LanguageSet<string>("a", "b").Current);
            }
            finally { ResString.Language = lang; }
        }

        // A tool sheet names its maker by tag or by name; an unknown one takes the default id.
        [Fact]
        public void ToolManufactureLookup()
        {
            var list = new List<ToolManufacture> { new ToolManufacture { Id = 7, TagStr = "OSG", JapaneseStr = "J", EnglishStr = "E" } };
            Assert.Equal(7, ToolManufacture.GetIdFromList(list, "OSG", -1));
            Assert.Equal(7, ToolManufacture.GetIdFromList(list, "E", -1));
            Assert.Equal(-1, ToolManufacture.GetIdFromList(list, "X", -1));
        }

        // The PC request carries the user's data under its own mail field name.
        [Fact]
        public void PersonalInfoCopy()
        {
            var req = new PcAuthenticationRequestInfo();
            req.CopyPersonalInfoFrom(new PersonalInfo { PersonalName = "N", UserMailAddress = "a@b.c" });
            Assert.Equal("a@b.c", req.UserMailAdress);
            Assert.Equal("N", req.PersonalName);
        }

        // The robot reads a link's settings from the bytes the server keeps; disabled machines drop out of the order.
        [Fact]
        public void LinkConfigFromServerBytes()
        {
            var config = new TransferLinkInfoConfig { TargetMcIds = new List<string> { "B", "A" }, RunOrderType = TransferRoboRunOrderType.SpecifiedOrder };
            config.McConfigs["B"] = new TransferLinkMcConfig { StandbyStationNo = 4 };
            config.McConfigs["A"] = new TransferLinkMcConfig { IsEnable = false };
            var read = new TransferLinkInfo { ConfigBinary = config.ToConfigBytes() }.GetConfig();
            Assert.True(read.RunOrderType.IsSpecifiedOrder());
            Assert.Equal(4, read.McConfigs["B"].StandbyStationNo);
            Assert.Equal(new[] { "B" }, read.GetValidOrderMcIds());
        }

        // Planned loads are looked up by work key, so two keys for the same work must find the same entry.
        [Fact]
        public void ScheduleKeyAsDictionaryKey()
        {
            var loads = new Dictionary<ScheduleDataKey, double> { [new ScheduleDataKey { PartsNum = "P", ProcessName = "OP10" }] = 2 };
            Assert.Equal(2, loads[new ScheduleDataKey { PartsNum = "P", ProcessName = "OP10" }]);
            Assert.False(new ScheduleDataKey { PartsNum = "P", ProcessName = "OP10" }.UseMainProgram());
            Assert.True(new ScheduleDataKey { MainProgramName = "O100" }.UseMainProgram());
        }

        // A saved evaluation item is rebuilt from its mode and then reads its texts (both languages) and patterns back.
        [Fact]
        public void EvaluationItemRoundTrip()
        {
            var src = new ProgramEvaluationConfigItemOfJobCount { Summary = new LanguageSet<string>("j", "e"), Weight = 0.2, Items = { new ProgramEvaluationJobCountConfig("^A") { Value1Max = 39.99 } } };
            src.Keywords.Add(new LanguageSet<string>("k"));
            var ini = new IniOnMemory();
            src.Write(ini, true);
            var dst = src.Mode.CreateConfig();
            dst.Read(ini);
            var job = Assert.IsType<ProgramEvaluationConfigItemOfJobCount>(dst);
            Assert.Equal("e", job.Summary.En);
            Assert.Equal("k", Assert.Single(job.Keywords).Jp);
            Assert.Equal(39.99, Assert.Single(job.Items).Value1Max);
            Assert.Equal(0.2, job.Weight);
        }

        // The judged area set on the picture is kept in the config and cut out again relative to its box.
        [Fact]
        public void ImageJudgeAreaRoundTrip()
        {
            var src = new ChipDetectionConfig { AreaShape = ImageJudgeAreaShape.Polygon };
            src.SetPolygon(new[] { new System.Drawing.Point(10, 20), new System.Drawing.Point(50, 20), new System.Drawing.Point(30, 90) }, new System.Drawing.Size(40, 80));
            var ini = new IniOnMemory();
            src.Write(ini, true);
            var dst = new ChipDetectionConfig();
            dst.Read(ini);
            Assert.True(dst.IsPolygon());
            Assert.Equal(new System.Drawing.Rectangle(10, 20, 30, 60), dst.AreaRect);
            Assert.Equal(new System.Drawing.Point(20, 60), dst.GetCroppedPolygonPts()[2]);
            Assert.Equal(src.GetAreaKey(), dst.GetAreaKey());
        }
    }
}
