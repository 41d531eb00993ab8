using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalleVio.AzureDb;
using GalleVio.Enums;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.ToolCategoryExpressions;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.ToolRelated.ToolUnitedSearch;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class ToolTests : ServerAppBase
    {
        /// <summary>The program's DB manager (its background work is not started).</summary>
        private class Db : DbManager
        {
            protected override void InitInner() { }
            protected override void DoWorkInner() { }
        }

        public ToolTests() : base(dbm: new Db()) { }

        private static readonly string[] Columns = { "KM_Partn", "KM_Processn", "KM_TNo", "KM_TName", "KM_TCate", "KM_TSubC", "KM_CutterNum", "KM_ToolDia",
            "KM_ToolLength", "KM_Maker", "KM_ToolModelNo", "KM_Substrate", "KM_Processt", "KM_EdgeR", "KM_HeadType", "KM_AngleHeadEnabled", "KM_LifeTime",
            "KM_LifeCount", "KM_CutterHeadMaker", "KM_CutterHeadNum", "KM_HolderNum", "KM_ArborNum", "KM_ConnectionArborDia", "KM_LifeMacroNo", "KM_ResetMacroNo" };

        private ToolInfos SeededInfos()
        {
            Server.Store.Put("ToolManufacture", "m7", new JObject { ["Id"] = 7, ["TagStr"] = "KY", ["EnglishStr"] = "Kyocera" });
            Server.Store.Put("ToolCategory", "c2", new JObject { ["No"] = 2, ["EnglishStr"] = "Drill" });
            Server.Store.Put("ToolSubcategory", "s3", new JObject { ["No"] = 3, ["ParentCategoryNo"] = 2, ["Tag"] = "DR", ["EnglishStr"] = "Solid drill" });
            Server.Store.Put("ToolSubstrate", "b4", new JObject { ["No"] = 4, ["Tag"] = "HSS", ["EnglishStr"] = "High speed steel" });
            var infos = new ToolInfos();
            infos.GetFromServer(Service);
            return infos;
        }

        /// <summary>A tool list as the tool Excel holds it: a version cell and the named first data row (row 6); rows are part, process and the tool's cells.</summary>
        private string Workbook(string version, params object[][] rows)
        {
            var path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".xlsm");
            Directory.CreateDirectory(Dir);
            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add("Tools");
                sheet.Cells[1, 1].Value = version;
                for (var c = 0; c < Columns.Length; c++) package.Workbook.Names.Add(Columns[c], sheet.Cells[6, c + 1]);
                for (var r = 0; r < rows.Length; r++)
                    for (var c = 0; c < rows[r].Length; c++) sheet.Cells[6 + r, c + 1].Value = rows[r][c];
                package.SaveAs(new FileInfo(path));
            }
            return path;
        }

        private static object[] Row(string part, string process, string no, string name, string model = "DR10") =>
            new object[] { part, process, no, name, "Drill", "Solid drill_[DR]", 2, 10.0, 50.0, "Kyocera_[KY]", model, "HSS_[HSS]" };

        // The tool editor's load (ToolsEditForm): the four tool lists come from the server, the machine's logger tools
        // become tools, and the maker shown is looked up by the tool's maker id; the lists keep through the settings.
        [Fact]
        public void TheToolEditorReadsTheToolListsAndTheMachinesToolsFromTheServer()
        {
            var infos = SeededInfos();
            Server.Store.Put("LoggerTool", "t1", JObject.FromObject(new LoggerTool { McId = "mc1", ToolNo = "12", ToolName = "Drill 10", Maker = 7, ToolCategory = 2, ToolSubCategory = 3, Dia = 10, ProcessLength = 2500 }));
            Server.Store.Put("LoggerTool", "t2", JObject.FromObject(new LoggerTool { McId = "mc2", ToolNo = "5", ToolName = "Other" }));

            var tool = Assert.Single(Service.GetLoggerTools("mc1").Select(Tool.FromDwhTool));

            Assert.Equal("T12:Drill 10", tool.ToName());
            Assert.Equal("Kyocera", infos.FindManufacture(tool.Tool_ChipMaker).EnglishStr);
            Assert.Equal("Drill", ((ToolCategory)infos.Find<ToolCategory>(tool.ToolCategory)).EnglishStr);
            Assert.Equal("DR", ((ToolSubcategory)infos.Find<ToolSubcategory>(tool.ToolSubcategory)).Tag);
            Assert.Null(infos.FindSubstrate(7));
            Assert.Equal(2.5, tool.GetToolChangeMeasValue(ToolChangeValueType.MovementDistance));
            var read = new ToolInfos();
            read.FromConfigString(infos.ToConfigString());
            Assert.Equal(new[] { 7 }, read.ToolManufacture.Select(x => x.Id));
            Assert.Equal(4, read.FindSubstrate(4).No);
        }

        // The tool file's way from the logger to the viewer: the machine's tools (a path's and a part/process's) are written to
        // the tool file and sent; the viewer downloads the machine's newest file and reads the same tools, which go to the
        // server's tool list with machine, path and part.
        [Fact]
        public void TheToolFileGoesFromTheLoggerToTheViewerThroughTheServer()
        {
            var tools = new Tools { ToolConfigVersion = 1 };
            tools.AddDefaultPath();
            tools.AddPath(1);
            tools.AddUnregisteredTools(new List<int> { 12, 3 }, 0);
            tools[0].Items[2].Name = "Drill 10";
            tools[1].OnumTools[new ToolsKey("", "OP10", "P1", DateTime.UtcNow)] = new SortedList<int, Tool> { [5] = new Tool { No = 5, Name = "Tap" } };
            var file = Path.Combine(Dir, "Tools.db");
            Assert.True(tools.Write(file));
            Assert.True(App.DbManager.SendTools("mc1", file));

            Assert.True(App.DbManager.ReadTools("mc1", out var read));

            Assert.Equal(new[] { 3, 12 }, read[0].Items.Values.Select(x => x.No));
            Assert.Equal("Drill 10", read[0].Items[2].Name);
            var dwh = read.CreateDwhTools(new GalleVio.MachineInfoKey { McId = "mc1" });
            Assert.Equal(new[] { ("3", 0, "mc1", ""), ("12", 0, "mc1", ""), ("5", 1, "mc1", "P1") }, dwh.Select(x => (x.ToolNo, x.PathNo, x.McId, x.PartsNo ?? "")));
            Assert.False(App.DbManager.ReadTools("mc2", out var none));
            Assert.Empty(none.Paths);
        }

        // The tool Excel import: rows of any part/process are the path's tools, others go under their part and process;
        // names with a [tag] are found by tag, full-width model numbers are narrowed, and the first empty tool number ends it.
        [Fact]
        public void TheToolExcelImportReadsTheRowsByTheirNamedCells()
        {
            var excel = new PathTools().Excel(SeededInfos());
            var path = Workbook("Ver3.1", Row("ANY", "ANY", "T1", "Drill 10", "ＤＲ１０"), Row("P1", "OP10", "T2", "Drill 12"),
                new object[] { "", "", "" }, Row("ANY", "ANY", "T3", "after the gap"));

            var (ok, tools) = excel.Import(path, MtType.M, false);

            Assert.True(ok, excel.ErrMsg);
            var t1 = Assert.Single(tools.Items.Values);
            Assert.Equal((1, "DR10", 2, 3, 7, 4), (t1.No, t1.ModelNo1, t1.ToolCategory, t1.ToolSubcategory, t1.Tool_ChipMaker, t1.Substrate));
            var (key, list) = Assert.Single(tools.OnumTools.Select(x => (x.Key, x.Value)));
            Assert.Equal(("P1", "OP10", 2), (key.PartsNo, key.ProcessName, list.Values.Single().No));
        }

        // The import refuses an older sheet version (so the version dialog can be shown), collects every row that fails its
        // checks (a tool number twice, a missing model number) and stops on a tool number it cannot read.
        [Fact]
        public void TheToolExcelImportRefusesOldSheetsAndBadRows()
        {
            var excel = new PathTools().Excel(SeededInfos());
            Assert.False(excel.Import(Workbook("Ver3.0", Row("ANY", "ANY", "T1", "a")), MtType.M, false).result);
            Assert.True(excel.VersionMismatch);

            excel = new PathTools().Excel(SeededInfos());
            var (ok, tools) = excel.Import(Workbook("Ver3.1", Row("ANY", "ANY", "T1", "a"), Row("ANY", "ANY", "T1", "b"), Row("P1", "OP10", "T2", "c", " ")), MtType.M, false);
            Assert.False(ok);
            Assert.Null(tools);
            Assert.Equal(2, excel.ErrMsgList.Count);

            excel = new PathTools().Excel(SeededInfos());
            Assert.False(excel.Import(Workbook("Ver3.1", Row("ANY", "ANY", "X1", "a")), MtType.M, false).result);
            Assert.Empty(excel.ErrMsgList);
        }

        // Tool life: measured against the limit of the life type (distance in m), due only past the limit, no limit gives 0 %;
        // automatic management replaces type and values except in the logger's view; maker names map to maker ids.
        [Fact]
        public void ToolLifeFollowsTheLifeTypeAndTheAutomaticManagement()
        {
            var t = new Tool { WorkNum = 75, LifeCount = 300, CutDist = 2500, WearDist = 2000, Maker = " kyocera ", ModelNo4 = "unknown" };
            Assert.Equal(25.0, t.GetToolLifePercent(ToolChangeValueType.WorkNumber));
            Assert.True(t.IsToolChange(ToolChangeValueType.MovementDistance));
            t.WorkNum = 300;
            Assert.False(t.IsToolChange(ToolChangeValueType.WorkNumber));
            t.LifeCount = 0;
            Assert.Equal(0, t.GetToolLifePercent(ToolChangeValueType.WorkNumber));

            t.AutoManageInfo = new ToolAutoManageInfo { Enabled = true, LifeValueType = ToolChangeValueType.UsedTime, LifeMeasValue = 5, ConfigLifeValue = 10 };
            Assert.Equal(50.0, t.GetToolLifePercent(ToolChangeValueType.WorkNumber));
            Assert.Equal(125.0, t.GetToolLifePercent(ToolChangeValueType.MovementDistance, true));

            t.MakerConvert();
            Assert.Equal((6, -1), (t.Tool_ChipMaker, t.CutterHeadMaker));
        }

        // A category's standard feed rate is its formula over the standard condition and the cut result's tool; a milling
        // cutter of one tooth, a blank formula and a formula that does not evaluate give NaN.
        [Fact]
        public void TheToolCategoryFormulaGivesTheStandardFeedRate()
        {
            var exp = new ToolCategoryExpression
            {
                ToolCategory = new ToolCategory { StandardFeedRateExpression = "[Standard.CutSpeed] * 1000 / ([PI] * [Result.ToolDiameter]) * [Standard.CutterFeedRate] * [Result.CutterCount]" },
                StandardCondition = new StandardCuttingCondition { CutSpeed = 100, MmPerTooth = 0.1 },
                Condition = new CuttingCondition2 { ToolDiameter = 10, CutterCount = 4 },
            };
            Assert.Equal(100 * 1000 / (Math.PI * 10) * 0.1 * 4, exp.CalcStandardFeedRate(), 6);
            Assert.True(ToolCategoryExpression.IsValid(exp.ToolCategory.StandardFeedRateExpression, ToolCategoryExpressionParameterMixIn.GetAll()));
            Assert.False(ToolCategoryExpression.IsValid(exp.ToolCategory.StandardFeedRateExpression, ToolCategoryExpressionParameterMixIn.GetAll(true)));

            exp.ToolCategory.IsMillingCutter = true;
            exp.Condition.CutterCount = 1;
            Assert.True(double.IsNaN(exp.CalcStandardFeedRate()));
            exp.ToolCategory = new ToolCategory { StandardConditionPriorityExpression = "[Unknown] + 1" };
            Assert.True(double.IsNaN(exp.CalcStandardConditionPriority()));
            Assert.True(double.IsNaN(exp.CalcStandardFeedRate()));
        }

        // The ToolsUnited search: offered only to a connected account whose location has a ToolsUnited account; a model
        // number picks the result closest to it (case and signs ignored).
        [Fact]
        public void TheUnitedSearchNeedsTheLocationsAccountAndPicksTheClosestModelNo()
        {
            Assert.False(ToolUnitedSearchSeq.CheckToolUnitedIsEnabled().Item1);
            Server.Store.Put("UserLocation", "user", new JObject { ["ToolUnitedAccountEnabled"] = true });
            Assert.Equal((true, ""), ToolUnitedSearchSeq.CheckToolUnitedIsEnabled(true));

            Server.Store.Put("ToolSpec", "a", new JObject { ["ArticleNumber"] = "DR10", ["ModelNo1"] = "DR-10-X" });
            Server.Store.Put("ToolSpec", "b", new JObject { ["ArticleNumber"] = "DR10", ["ModelNo1"] = "dr10" });
            var found = Service.GetToolSpecList(new GalleVio.ServiceArgses.GetToolSpecListArgs { ArticleNumber = "DR10" });
            Assert.Equal(2, found.Count);
            Assert.Equal("dr10", ToolsHelper.GetToolWithClosestModelNo("DR-10", found).ModelNo1);
        }
    }
}
