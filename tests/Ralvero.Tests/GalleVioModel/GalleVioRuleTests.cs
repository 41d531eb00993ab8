/*
 * Tests rules carried by extension and mix-in helpers on enums and small models: machine type
 * capabilities, graph spans, work identity, registration choices and display conversions. MM and
 * KM alias two MachineMajorTypeMixIn classes from different namespaces, and both are applied to
 * the same MachineMajorType values. Each test builds its own inputs and asserts on return values,
 * so no state is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using GalleVio;
using GalleVio.Ai;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.Enums;
using GalleVio.FactoryComparison;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using GalleVio.VolumeWarnings;
using Ralvero.VALVARIO.KMLib;
using Xunit;
using MM = GalleVio.MachineMajorTypeMixIn;
using KM = Ralvero.VALVARIO.KMLib.MachineMajorTypeMixIn;

namespace Ralvero.Tests.GalleVioModel
{
    public class GalleVioRuleTests
    {
        // Only machine tools record PMC addresses, tools, macro variables and overrides; welders number their logs.
        [Fact]
        public void MachineToolAndWelderCapabilities()
        {
            // A plain machine tool has every machine tool capability and 10 PMC addresses, but no
            // log numbers.
            var mc = MachineMajorType.Machine;
            Assert.True(MM.IsMc(mc) && MM.ToolSupport(mc) && MM.MacroVariableSupport(mc) && MM.SpeedOverrideSupport(mc));
            Assert.Equal(10, MM.PmcAddressCount(mc));
            Assert.False(MM.IsVirtual(mc) || MM.LogNoSupport(mc));
            Assert.False(MM.ToolSupport(MachineMajorType.ArcWelder) || MM.SpeedOverrideSupport(MachineMajorType.ArcWelder));
            Assert.True(MM.LogNoSupport(MachineMajorType.ArcWelder) && MM.LogNoSupport(MachineMajorType.IotPositioner));
            // KM's mapping sends machine tools to OperationType.MachineTool and the positioner to
            // OperationType.Robot.
            Assert.Equal(OperationType.MachineTool, KM.RealWorkOperationType(mc));
            Assert.Equal(OperationType.Robot, KM.RealWorkOperationType(MachineMajorType.IotPositioner));
        }

        // The factory comparison's ratio graphs: twelve months, thirty days or one day, each in its aggregate unit.
        [Fact]
        public void RatioGraphSpans()
        {
            // With the end at 15 March 2024 10:00, the expected starts trace the span of each
            // graph.
            var end = new DateTime(2024, 3, 15, 10, 0, 0);
            Assert.False(GroupType.Factory.IsOperatingRatioType());
            Assert.Equal(AggregateType.Monthly, GroupType.Month.GetRatioAggType());
            // The month graph starts on the first of the month eleven months back, so April 2023
            // to March 2024 gives twelve months.
            Assert.Equal(new DateTime(2023, 4, 1), GroupType.Month.GetRatioSearchStartDate(end));
            Assert.Equal(AggregateType.Daily, GroupType.Day.GetRatioAggType());
            // The day graph starts one calendar month earlier on the same day, 15 February, which
            // is 29 days before the end in the leap year.
            Assert.Equal(new DateTime(2024, 2, 15), GroupType.Day.GetRatioSearchStartDate(end));
            Assert.Equal(AggregateType.Min15, GroupType.DayHour.GetRatioAggType());
            // The hour graph starts at midnight of the end's day.
            Assert.Equal(end.Date, GroupType.DayHour.GetRatioSearchStartDate(end));
            // Adding a month to 29 January lands on 29 February, which exists in 2024.
            Assert.Equal(new DateTime(2024, 2, 29), AggregateType.Monthly.NextDate(new DateTime(2024, 1, 29)));
            // A weekly step adds seven days.
            Assert.Equal(new DateTime(2024, 1, 8), AggregateType.Weekly.NextDate(new DateTime(2024, 1, 1)));
        }

        // A work is the same work by parts, process and material plus its main program; "no work" ignores the program.
        [Fact]
        public void WorkIdentity()
        {
            var src = new VolumeWarning { PartsCode = "P1", ProcessName = "OP10", MainPrgName = "O100" };
            var dst = new VolumeWarning();
            dst.CopyFromIProcessInfo(src);
            Assert.True(dst.EqualsInfo(src));
            // Changing only the main program makes the work a different work.
            dst.MainPrgName = "O200";
            Assert.False(dst.EqualsInfo(src));
            // A record with only a program set counts as having no parts and no process.
            Assert.True(new VolumeWarning { MainPrgName = "O100" }.ProcessAndPartsIsEmpty());
            // The two records differ only in McId, so the machine is not part of a work's
            // identity.
            Assert.True(GalleVio.AutomaticProductionLoads.IProcessInfoMixIn.EqualsInfo(
                new McProcessModelInfo { PartsNum = "P", ProcessName = "OP10", MainPrgNo = "O1", McId = "A" },
                new McProcessModelInfo { PartsNum = "P", ProcessName = "OP10", MainPrgNo = "O1", McId = "B" }));
        }

        // The PC registration offers departments of the chosen place and groups of the chosen department, no blanks.
        [Fact]
        public void PersonalInfoChoices()
        {
            var infos = new List<PersonalInfo>
            {
                new PersonalInfo { Company = "C", Place = "P1", Department = "D1", Group = "G1" },
                new PersonalInfo { Company = "C", Place = "P1", Department = "D1", Group = "" },
                new PersonalInfo { Company = "", Place = "P2", Department = "D2", Group = "G2" },
            };
            // The blank company of the third entry is left out.
            Assert.Equal(new[] { "C" }, infos.GetCompanies());
            // The two D1 entries under P1 give a single choice, and P2's D2 is not offered.
            Assert.Equal(new[] { "D1" }, infos.GetDepartments(new PersonalInfo { Place = "P1" }));
            // The empty group of the second entry is left out.
            Assert.Equal(new[] { "G1" }, infos.GetGroups(new PersonalInfo { Place = "P1", Department = "D1" }));
        }

        // Conversions screens and files rest on: model file extensions, filter symbols, units, single-machine searches.
        [Fact]
        public void Conversions()
        {
            Assert.Equal(".onnx", ObjectAiLearnModelFileType.Onnx.FileExt());
            Assert.Equal(".xml", ObjectAiLearnModelFileType.IrXml.FileExt());
            Assert.Equal("<", ExpressionType.LessThan.Symbol());
            Assert.Equal("<=", ExpressionType.LessThanOrEqual.Symbol());
            Assert.True(LengthUnitType.inch.IsInch());
            // Impact level 0 has an empty display name.
            Assert.Equal("", ((ImpactLevel)0).Name());
            // A search counts as single-machine only when the filter is on and exactly one id is
            // chosen. The same list with the filter off gives false.
            Assert.True(IMcIdSelectableConditionMixIn.IsSingleMc(new LatestCuttingConditionSearchCondition { McIdFilterEnabled = true, SelectedMcIdList = new List<string> { "A" } }));
            Assert.False(IMcIdSelectableConditionMixIn.IsSingleMc(new LatestCuttingConditionSearchCondition { SelectedMcIdList = new List<string> { "A" } }));
        }
    }
}
