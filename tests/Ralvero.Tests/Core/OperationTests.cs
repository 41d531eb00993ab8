using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalleVio.KaizenApps;
using GalleVio.LoadViews;
using Newtonsoft.Json.Linq;
using Ralvero.Tests.KMV;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("Viewer")]
    public class OperationTests
    {
        static readonly DateTime Day = new DateTime(2024, 3, 4);
        readonly ViewerFixture _viewer;
        public OperationTests(ViewerFixture viewer) { _viewer = viewer; }

        static Operation Ope(OperationType type, double beginH, double endH, string mainPrg = "O1000", string comment = "") => new Operation
        {
            Type = type, BeginDate = Day.AddHours(beginH), EndDate = Day.AddHours(endH), CutBeginDate = Day.AddHours(8),
            MainPrgName = mainPrg, PrgName = mainPrg, PauseComment = comment, ToolNo = 3,
        };

        /// <summary>Puts a file the logger wrote on the server stand-in under its remote path.</summary>
        void Upload(string remotePath, string localPath) => _viewer.Server.Store.Put("File", remotePath.Replace('/', '\\'),
            new JObject { ["Path"] = remotePath, ["LastWriteDate"] = DateTime.Now, ["Data"] = File.ReadAllBytes(localPath) });

        // The load-result screen's operations: the logger's day file (operations, a process and a potential) and the
        // machine's program settings go to the server; the viewer reads the day back with the program, process and
        // part data decrypted or filled in, the gaps before, between and after the records as hourly power-off.
        [Fact]
        public void TheLoadResultReadsTheLoggersOperationFileWithItsProgramSettings()
        {
            var mc = new MachineInfo { McId = "opemc1", Name = "M1" };
            using (var file = new OperationFile(false))
            {
                var cut = Ope(OperationType.Cutting, 8, 9);
                cut.ProcessName = "OP10";
                Assert.True(file.Write(cut, 0, false, mc.McId));
                Assert.True(file.Write(Ope(OperationType.Pause, 9, 9.5, comment: "(KKN)"), 0, false, mc.McId));
                Assert.True(file.Write(Ope(OperationType.Cutting, 10, 11, "O2000"), 0, false, mc.McId));
                Assert.True(file.WriteOneDayProcess(new OneDayProcessInfo { ProcessEndDt = Day.AddHours(12), PrgName = "O2000", ProcessName = "OP20", PartsNum = "P-2", PartsName = "Gear", Material = "SCM" }, mc.McId));
                Assert.True(file.WritePotential(new ProcessPotentialInfo { BeginDate = Day.AddHours(8), EndDate = Day.AddHours(11), ImpPotential = 0.25f }));
            }
            Upload(RemoteFiles.Operation(mc.McId, Day), OperationFile.CuttingFilePath(Day));
            var prgInfos = new McPrgInfos();
            prgInfos.AddPath(0);
            prgInfos.GetPathInfos(0).Items.Add("O1000", new McPrgInfo { Name = "O1000", PartCode = "P-1", PartName = "Shaft", Material = "S45C" });
            var prgInfosPath = Path.Combine(App.TempDir, McPrgInfos.FileName);
            Assert.True(prgInfos.Write(prgInfosPath));
            Upload(mc.McId + @"\Data\" + McPrgInfos.FileName, prgInfosPath);

            var load = new LoadResult();
            load.Config.TargetMc = mc;
            load.Config.GraphType = LoadGraphType.LoadFactor;
            load.Config.BeginDate = Day;
            load.Config.EndDate = Day;
            var opes = load.GetOperations();

            var day = opes[0][Day].Where(x => x.EndDate > x.BeginDate).ToList();
            Assert.Equal(Enumerable.Range(1, 8).Select(x => Day.AddHours(x)), day.TakeWhile(x => x.Type == OperationType.PowerOff).Select(x => x.EndDate));
            var work = day.Where(x => x.Type != OperationType.PowerOff).ToList();
            Assert.Equal(new[] { OperationType.Cutting, OperationType.Pause, OperationType.PowerOff, OperationType.Cutting },
                day.SkipWhile(x => x.Type == OperationType.PowerOff).Take(4).Select(x => x.Type).ToArray());
            Assert.Equal(("OP10", "P-1", "Shaft", "S45C"), (work[0].ProcessName, work[0].PartsCode, work[0].PartsName, work[0].Material));
            Assert.Equal(("OP20", "P-2", "Gear", "SCM"), (work[2].ProcessName, work[2].PartsCode, work[2].PartsName, work[2].Material));
            Assert.Equal(("O1000", "(KKN)", "opemc1"), (work[1].MainPrgName, work[1].PauseComment, work[1].McInfo.McId));
            Assert.Equal(Day.AddDays(1), day.Last().EndDate);
            Assert.Equal(0.25f, Assert.Single(opes.GetPotentialList()).ImpPotential);
            Assert.Equal(new[] { "P-1\nShaft\nOP10", "P-2\nGear\nOP20" }, opes.GetProcessNames());
        }
    }
}
