using System;
using System.Collections.Generic;
using System.Globalization;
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

        /// <summary>The logger's file of the day, begun afresh.</summary>
        static OperationFile NewDayFile()
        {
            File.Delete(OperationFile.CuttingFilePath(Day).Replace('\\', '/'));
            return new OperationFile(false);
        }

        /// <summary>Puts a file the logger wrote on the server stand-in under its remote path.</summary>
        void Upload(string remotePath, string localPath) => _viewer.Server.Store.Put("File", remotePath.Replace('/', '\\'),
            new JObject { ["Path"] = remotePath, ["LastWriteDate"] = DateTime.Now, ["Data"] = File.ReadAllBytes(localPath) });

        /// <summary>The machine's program settings (path 0: O1000's part) on the server, as the logger keeps them.</summary>
        void UploadPrgInfos(string mcId)
        {
            var prgInfos = new McPrgInfos();
            prgInfos.AddPath(0);
            prgInfos.GetPathInfos(0).Items.Add("O1000", new McPrgInfo { Name = "O1000", PartCode = "P-1", PartName = "Shaft", Material = "S45C" });
            var prgInfosPath = Path.Combine(App.TempDir, mcId + McPrgInfos.FileName);
            Assert.True(prgInfos.Write(prgInfosPath));
            Upload(mcId + @"\Data\" + McPrgInfos.FileName, prgInfosPath);
        }

        // The load-result screen's operations: the logger's day file (operations, a process and a potential) and the
        // machine's program settings go to the server; the viewer reads the day back with the program, process and
        // part data decrypted or filled in, the gaps before, between and after the records as hourly power-off.
        [Fact]
        public void TheLoadResultReadsTheLoggersOperationFileWithItsProgramSettings()
        {
            var mc = new MachineInfo { McId = "opemc1", Name = "M1" };
            using (var file = NewDayFile())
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
            UploadPrgInfos(mc.McId);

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

        // The load result's operation spans: the day read back is cut into spans (one an operation, the gaps as
        // hourly power-off) and joined by kind, program and hour; the path's spans cover the whole day.
        [Fact]
        public void TheLoadResultsOperationSpansCoverTheDay()
        {
            var mc = new MachineInfo { McId = "opemc2", Name = "M2" };
            using (var file = NewDayFile())
            {
                Assert.True(file.Write(Ope(OperationType.Cutting, 8, 9), 0, false, mc.McId));
                Assert.True(file.Write(Ope(OperationType.Pause, 9, 9.5, comment: "(KKN)"), 0, false, mc.McId));
            }
            Upload(RemoteFiles.Operation(mc.McId, Day), OperationFile.CuttingFilePath(Day));
            UploadPrgInfos(mc.McId);
            var load = new LoadResult();
            load.Config.TargetMc = mc;
            load.Config.BeginDate = Day;
            load.Config.EndDate = Day;

            var spans = load.GetOperationSpans();

            Assert.Equal(TimeSpan.FromDays(1), spans.CalcSum(0));
            var cut = Assert.Single(spans.PathItems[0], x => x.Type == OperationType.Cutting);
            Assert.Equal((Day.AddHours(8), TimeSpan.FromHours(1), "O1000"), (cut.BeginDate, cut.Value, cut.MainPrgName));
            Assert.Equal(TimeSpan.FromMinutes(30), Assert.Single(spans.PathItems[0], x => x.Type == OperationType.Pause).Value);
        }

        // Past a path's first 50 new rows a name list or crypto text equal to the row before is stored empty, and the
        // reader fills it from that row; an update replaces the last row; quotes in a comment survive.
        [Fact]
        public void RepeatedValuesAreStoredOnceAndReadBackFromTheRowBefore()
        {
            var path = Path.Combine(App.TempDir, "carry", "Operation.db");
            using (var file = new OperationFile(false))
            {
                file.Open(path, Day, false);
                for (var i = 0; i < 52; i++)
                {
                    var op = Ope(OperationType.Cutting, 8 + i / 60.0, 8 + (i + 1) / 60.0, comment: "it's");
                    op.ProcessName = "OP10";
                    op.TemperaturesStr = "20.5";
                    op.ThermometerNamesStr = "T1";
                    Assert.True(file.Write(op, 0, false, "mc9", true));
                }
                var last = Ope(OperationType.Cutting, 8 + 51 / 60.0, 10);
                last.ProcessName = "OP10";
                Assert.True(file.Write(last, 0, true, "mc9", true));
            }
            using (var db = new Ralvero.Common.Data.SimpleSQLite(path))
            using (var reader = db.ExecReader("SELECT [ThermometerNames], [CryptoInfo] FROM [Operation] ORDER BY [No]"))
            {
                var raw = new List<(string, string)>();
                while (reader.Read()) raw.Add((reader.GetString(0), reader.GetString(1)));
                Assert.Equal(52, raw.Count);
                Assert.True(raw.Take(49).All(x => x.Item1 == "T1" && x.Item2 != ""));
                Assert.Equal(("", ""), raw[49]);
            }

            List<Operation> read;
            using (var file = new OperationFile(false)) read = file.Read(path, Day, 0, "mc9");
            Assert.True(read.Take(51).All(x => x.ThermometerNamesStr == "T1" && x.ProcessName == "OP10" && x.PauseComment == "it's"));
            Assert.Equal((Day.AddHours(10), "OP10", ""), (read[51].EndDate, read[51].ProcessName, read[51].PauseComment));
            using (var file = new OperationFile(false)) Assert.Empty(file.Read(path, Day, 1, "mc9"));
        }

        // A pause's time is shared out evenly over the reasons its comment names (a repeated reason gets two shares);
        // a pause with no reason is charged to the reason of its type. Cut into minute spans, each span shares its own
        // time and shares of 10 s or less are dropped.
        [Fact]
        public void PauseTimeIsSharedOverTheReasonsOfTheComment()
        {
            var pause = new Operation { Type = OperationType.Pause, BeginDate = Day.AddSeconds(40), EndDate = Day.AddSeconds(130), PauseComment = "(KKN+TST)" };
            var split = pause.SplitPauseReason();
            Assert.Equal(new[] { (PauseReasons.ToolChange, 45.0), (PauseReasons.Test, 45.0) }, split.Select(x => (x.Key.Reason, x.Value.TotalSeconds)).ToArray());
            pause.PauseComment = "(KKN+TST+KKN)";
            Assert.Equal(60.0, pause.SplitPauseReason()[new PauseReasonKey { Reason = PauseReasons.ToolChange }].TotalSeconds);
            pause.PauseComment = "";
            Assert.Equal(PauseReasons.Unknown, Assert.Single(pause.SplitPauseReason()).Key.Reason);
            Assert.Empty(new Operation { Type = OperationType.Cutting, BeginDate = Day, EndDate = Day.AddHours(1) }.SplitPauseReason());

            pause.PauseComment = "(KKN+TST)";
            var spans = pause.ToSpanList(true);
            Assert.Equal(new[] { 20.0, 60.0, 10.0 }, spans.Select(x => x.Value.TotalSeconds).ToArray());
            var bySpan = new Dictionary<PauseReasonKey, TimeSpan>();
            spans.ForEach(x => x.SplitPauseReason(bySpan));
            Assert.Equal(new[] { 30.0, 30.0 }, bySpan.Values.Select(x => x.TotalSeconds).ToArray());
        }

        // Pause keys: a key without details stands for an unknown M code; an auto-run change compares M codes only in
        // memory mode and otherwise the mode.
        [Fact]
        public void PauseKeysCompareByReasonAndTheDetailsThatMatter()
        {
            PauseReasonKey Key(PauseReasons r, int m, McAutoRunMode mode = McAutoRunMode.Memory) => new PauseReasonKey { Reason = r, Details = new PauseFactorDetails { MCode = m, AutoMode = mode } };
            var none = new PauseReasonKey { Reason = PauseReasons.ToolChange };

            Assert.Equal(none, Key(PauseReasons.ToolChange, int.MinValue));
            Assert.NotEqual(none, Key(PauseReasons.ToolChange, 0));
            Assert.NotEqual(Key(PauseReasons.ToolChange, 0), Key(PauseReasons.ToolChange, 1));
            Assert.Equal(Key(PauseReasons.AUTORUNCHANGED, 0, McAutoRunMode.MDI), Key(PauseReasons.AUTORUNCHANGED, 1, McAutoRunMode.MDI));
            Assert.NotEqual(Key(PauseReasons.AUTORUNCHANGED, 0), Key(PauseReasons.AUTORUNCHANGED, 1));
            var sums = new[] { none, Key(PauseReasons.ToolChange, int.MinValue), Key(PauseReasons.ToolChange, 5) }.GroupBy(x => x).Select(x => x.Count()).ToArray();
            Assert.Equal(new[] { 2, 1 }, sums);
        }

        // An auto-run change outside memory mode with an unset M code is counted with the key without details it
        // equals.
        [Fact]
        public void AnAutoRunChangeWithAnUnsetMCodeCountsWithTheKeyWithoutDetails()
        {
            var mdi = new PauseReasonKey { Reason = PauseReasons.AUTORUNCHANGED, Details = new PauseFactorDetails { AutoMode = McAutoRunMode.MDI } };
            Assert.Single(new[] { new PauseReasonKey { Reason = PauseReasons.AUTORUNCHANGED }, mdi }.GroupBy(x => x));
        }

        // Operation spans: neighbours of one run (same type, program and tool, touching) merge; a program change
        // starts a new one; a run's part gathers the records of its cut start; only program runs with a valid main
        // program give process names.
        [Fact]
        public void NeighboursOfOneRunMergeIntoOneOperation()
        {
            var a = Ope(OperationType.Cutting, 8, 8.5);
            var b = Ope(OperationType.Cutting, 8.5, 9);
            var c = Ope(OperationType.Cutting, 9, 9.5, "O2000");
            var d = Ope(OperationType.Cutting, 10, 11, McPrgCode.InvalidPrgName);
            d.CutBeginDate = Day.AddHours(10);
            var joined = Operations.Join(new[] { a, b, c });
            Assert.Equal(new[] { (Day.AddHours(8), Day.AddHours(9)), (Day.AddHours(9), Day.AddHours(9.5)) }, joined.Select(x => (x.BeginDate, x.EndDate)).ToArray());
            Assert.Equal(Day.AddHours(8.5), a.EndDate);

            var opes = new Operations();
            opes.AddPath(0);
            opes.PathItems[0][Day] = new List<Operation> { a, b, c, d };
            Assert.Equal(new[] { Day.AddHours(9), Day.AddHours(9.5) }, opes.GetPart(Day.AddHours(8), 0).Select(x => x.EndDate).ToArray());
            Assert.Equal(new[] { "O1000", "O2000" }, opes.GetProcessNames());
            Assert.Equal(TimeSpan.FromHours(1.5), opes.GetOperationTimes(0, new Operation { BeginDate = Day, EndDate = Day.AddHours(9.9) })[OperationType.Cutting]);
        }

        // Written where the decimal mark is a comma, an operation's, a process's and a potential's fractional values
        // are stored and read back.
        [Fact]
        public void FractionalValuesAreStoredWhereTheDecimalMarkIsAComma()
        {
            var path = Path.Combine(App.TempDir, "culture", "Operation.db");
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var file = new OperationFile(false))
                {
                    file.Open(path, Day, false);
                    var cut = Ope(OperationType.Cutting, 8, 9);
                    cut.SetCurrent = 1.5;
                    cut.TotalPower = 2.5;
                    Assert.True(file.Write(cut, 0, false, "mc9", true));
                    Assert.True(file.WriteOneDayProcess(new OneDayProcessInfo { ProcessEndDt = Day.AddHours(12), AirCutPotential = 0.5 }, "mc9", true));
                    Assert.True(file.WritePotential(new ProcessPotentialInfo { BeginDate = Day.AddHours(8), EndDate = Day.AddHours(11), ImpPotential = 0.25f }, true));
                }
                using (var file = new OperationFile(false))
                {
                    var op = Assert.Single(file.Read(path, Day, 0, "mc9"));
                    Assert.Equal((1.5, 2.5), (op.SetCurrent, op.TotalPower));
                    Assert.Equal(0.5, Assert.Single(file.ReadAllProcess(path, Day, "mc9")).AirCutPotential);
                    Assert.Equal(0.25f, Assert.Single(file.ReadAllPotential(path, Day)).ImpPotential);
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        // A tool span's sample times that fall on no record, in a gap of a stored day or on a day not stored, are
        // without data.
        [Fact]
        public void ToolSpanTimesWithoutARecordAreNoData()
        {
            var opes = new Operations();
            opes.AddPath(0);
            opes.PathItems[0][Day] = new List<Operation> { Ope(OperationType.Cutting, 8, 9) };
            var span = new ToolSpan { BeginDate = Day.AddHours(8.5), EndDate = Day.AddHours(33) };
            Assert.Equal(new[] { OperationType.Cutting, OperationType.Nodata, OperationType.Nodata },
                opes.GetToolSpanTypes(span, (int)TimeSpan.FromHours(12).TotalMilliseconds, 0).ToArray());
        }

        // Reading the same operations again gives the read's potentials once, not once more for each read.
        [Fact]
        public void ReadingAgainReplacesWhatTheLastReadGave()
        {
            var mc = new MachineInfo { McId = "opemc3", Name = "M3" };
            using (var file = NewDayFile())
            {
                Assert.True(file.Write(Ope(OperationType.Cutting, 8, 9), 0, false, mc.McId));
                Assert.True(file.WritePotential(new ProcessPotentialInfo { BeginDate = Day.AddHours(8), EndDate = Day.AddHours(9), ImpPotential = 0.25f }));
            }
            Upload(RemoteFiles.Operation(mc.McId, Day), OperationFile.CuttingFilePath(Day));

            var opes = new Operations();
            opes.Read(mc, Day, Day);
            opes.Read(mc, Day, Day);
            Assert.Equal(0.25f, Assert.Single(opes.GetPotentialList()).ImpPotential);
        }

        // A cut running past midnight has the next day read as well; that day's records take the process that ends
        // on it.
        [Fact]
        public void TheNextDayReadForACutPastMidnightTakesItsProcess()
        {
            var mc = new MachineInfo { McId = "opemc4", Name = "M4" };
            var next = Day.AddDays(1);
            File.Delete(OperationFile.CuttingFilePath(next).Replace('\\', '/'));
            using (var file = NewDayFile())
            {
                var before = Ope(OperationType.Cutting, 20, 24, "O2000");
                before.CutBeginDate = Day.AddHours(20);
                Assert.True(file.Write(before, 0, false, mc.McId));
                var after = Ope(OperationType.Cutting, 24, 25, "O2000");
                after.CutBeginDate = Day.AddHours(20);
                Assert.True(file.Write(after, 0, false, mc.McId));
                Assert.True(file.WriteOneDayProcess(new OneDayProcessInfo { ProcessEndDt = next.AddHours(2), PrgName = "O2000", ProcessName = "OP20" }, mc.McId));
            }
            Upload(RemoteFiles.Operation(mc.McId, Day), OperationFile.CuttingFilePath(Day));
            Upload(RemoteFiles.Operation(mc.McId, next), OperationFile.CuttingFilePath(next));

            var opes = new Operations();
            opes.Read(mc, Day, Day);
            Assert.Equal("OP20", opes.PathItems[0][next].First(x => x.Type == OperationType.Cutting).ProcessName);
        }
    }
}
