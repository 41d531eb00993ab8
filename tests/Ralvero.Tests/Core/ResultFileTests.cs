/*
 * Checks that a cut run written by the logger's file writer is read back by the viewer's reader
 * once its files sit on the server, and that the load result sorts process ends into weeks. The
 * first test writes the run's database, spans and trend locally. It then uploads every file of the
 * cut folder, gzip-compressing the .bin trends, and uploads the measurement's trends. Finally it
 * reads everything through CutResultFileReader and exports the measurement to CSV. The second test
 * gives process ends straight to GetCountUpProcessEnd, with no server involved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GalleVio;
using GalleVio.HighSampling;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;
using Ralvero.Common.Data;
using Ralvero.Tests.KMV;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.Work;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("Viewer")]
    public class ResultFileTests
    {
        /// <summary>
        /// The fixture whose server store receives every upload below.
        /// </summary>
        readonly ViewerFixture _viewer;
        public ResultFileTests(ViewerFixture viewer) { _viewer = viewer; }

        /// <summary>Puts every file of the logger's cut folder on the server stand-in, the trends gzip-compressed as the logger sends them.</summary>
        void UploadCut(string mcId, DateTime begin)
        {
            var local = PathResultFile.CuttingDirectoryPath(begin).Replace('\\', '/');
            foreach (var file in Directory.GetFiles(local, "*", SearchOption.AllDirectories))
            {
                // Substring drops the folder and the separator after it: local "a/b" with file
                // "a/b/x/t.bin" gives "x/t.bin", which becomes "x\t.bin" for the remote name.
                var name = file.Substring(local.Length + 1).Replace('/', '\\');
                var path = file;
                // Only .bin files are compressed; the copy is written beside the original, and
                // both the uploaded path and the remote name take the .bingzip extension, while
                // other files go up unchanged.
                if (Path.GetExtension(file) == ".bin")
                {
                    path = Path.ChangeExtension(file, ".bingzip");
                    Assert.True(BinGZip.Compress(file, path, false));
                    name = Path.ChangeExtension(name, ".bingzip");
                }
                Upload(RemoteFolders.McProcess(mcId, begin) + @"\" + name, path);
            }
        }

        /// <summary>
        /// Each stored entry carries the remote path, the current time as its last write date and
        /// the whole file's bytes.
        /// </summary>
        void Upload(string remotePath, string localPath) => _viewer.Server.Store.Put("File", remotePath,
            new JObject { ["Path"] = remotePath, ["LastWriteDate"] = DateTime.Now, ["Data"] = File.ReadAllBytes(localPath) });

        static void WriteTrend(PathResultFile file, CutResultTrendType type, params float[] values)
        {
            using (var w = new BinaryWriter(File.Create(file.TrendFilePath(type).Replace('\\', '/'))))
            {
                // The writer sits in TrendWriters only while the values go through
                // file.WriteTrend; it is removed before the using block disposes it, so the
                // dictionary keeps no closed writer.
                file.TrendWriters[type] = w;
                foreach (var v in values) file.WriteTrend(type, v);
                file.TrendWriters.Remove(type);
            }
        }

        // The cut-result screen and its high-sampling export: the logger's run (general settings with a high-sampling
        // measurement, program codes, program and tool spans, a trend) and the measurement's trends go to the server;
        // the viewer's reader brings back the header, the program codes, the spans and the trend, then the measured
        // axis, its judge threshold and its noise-filtered trend, which the CSV export writes a row a sample.
        [Fact]
        public void TheReaderReadsBackTheRunTheLoggerWrote()
        {
            var mc = new MachineInfo { McId = "cutmc1", Name = "M1", MajorType = MachineMajorType.Machine };
            var begin = new DateTime(2024, 3, 5, 9, 0, 0);
            var written = new CutResult(mc) { BeginDate = begin, EndDate = begin.AddSeconds(90), MachineMajorType = MachineMajorType.Machine };
            written.PathResults[0] = new PathResult { PathNo = 0, TrendInterval = 500 };
            written.MainPrgName = "O1000";
            written.MainPgInfo.PartCode = "P-1";
            // Loads of 40 and 60 are what the reader must give back as an average of 50 and a
            // maximum of 60.
            written.PathResults[0].Load.Add(40);
            written.PathResults[0].Load.Add(60);
            written.PrgCodes.AddPath(0);
            var setting = new HighSpeedSamplingSetting { Id = "S1", SettingName = "s" };
            setting.Detail.MeasDevice.ChannelCount = 1;
            // One channel with a single enabled, noise-filtered axis on channel 0, so the
            // measurement's files carry index 0: Trend0, Judge0 and TrendNoiseFilter0.
            setting.Detail.AxisDetails.Add(new HighSpeedSamplingAxisDetail { Name = "X", IsEnabled = true, Channel = 0, NoiseFilterEnabled = true });
            var meas = new HighSamplingMeasInfo { HighSamplingConfigId = "S1", TrendInterval = 0.5, MeasStartDate = begin.AddSeconds(5) };
            written.HighSamplingMeasInfos.MeasInfos.Add(meas);
            written.HighSamplingMeasInfos.HighSpeedSamplingSettings.Add(setting);
            written.PrgCodes[0].Items["O1000"] = new McPrgCode(new[] { "O1000(PRC@OP10)", "N10G01X10.F100", "M30" });

            var file = new PathResultFile(begin, 0, MachineMajorType.Machine);
            file.DbOpen(file.CuttingDataFilePath, false);
            WriteTrend(file, CutResultTrendType.Spmeter, 10, 20, 30);
            file.WritePrgSpan(new PrgSpan { PrgName = "O1000", BlockNo = 1, BeginDate = begin, EndDate = begin.AddSeconds(60) });
            var tool = new ToolSpan { ToolNo = 5, BeginDate = begin, EndDate = begin.AddSeconds(60) };
            // The cut span runs from 10 s to 40 s after the start, which the reader must report as
            // a 30 s CutSpan.
            tool.CutSpans.Add(new CutSpan { BeginDate = begin.AddSeconds(10), EndDate = begin.AddSeconds(40) });
            tool.Load.Add(55);
            file.WriteToolSpan(0, tool);
            file.WriteGeneral(written);
            file.WriteUsedTools(new Tools());
            // The program codes go into a General.db in the same folder as the cutting data file,
            // so UploadCut sends it up with the rest of the run.
            using (var ini = new IniOnSQLite(Path.Combine(Path.GetDirectoryName(file.CuttingDataFilePath), "General.db")))
                Assert.True(written.PrgCodes.Write(ini, false));
            file.Close();
            // Uploading follows file.Close(), once every file of the run exists on disk.
            UploadCut(mc.McId, begin);
            var measDir = RemoteFolders.HighSamplingDataFolder(mc.McId, begin, meas.MeasStartDate);
            // Each measurement series is written as raw floats, compressed to .bingzip and put in
            // the measurement's folder, found by machine, run start and measurement start.
            foreach (var (name, values) in new[] { ("Trend0", new[] { 1.5f, 2.5f }), ("Judge0", new[] { 2f, -1f }), ("TrendNoiseFilter0", new[] { 1f, 2f }) })
            {
                var bin = Path.Combine(App.TempDir, name + ".bin");
                using (var w = new BinaryWriter(File.Create(bin))) values.ToList().ForEach(w.Write);
                Assert.True(BinGZip.Compress(bin, Path.ChangeExtension(bin, ".bingzip")));
                Upload(measDir + @"\" + name + ".bingzip", Path.ChangeExtension(bin, ".bingzip"));
            }

            var result = new CutResult(mc);
            // A separate reader is used for each read; ReadAll with true must bring back the
            // header, codes, spans and trend checked below.
            using (var reader = new CutResultFileReader(begin))
                Assert.True(reader.ReadAll(result, mc.McId, true));

            Assert.Equal(("O1000", "P-1", begin, begin.AddSeconds(90)), (result.MainPrgName, result.MainPgInfo.PartCode, result.BeginDate, result.EndDate));
            Assert.Equal(new[] { "O1000(PRC@OP10)", "N10G01X10.F100", "M30" }, result.PrgCodes[0]["O1000"].ToArray());
            var path = result.PathResults[0];
            Assert.Equal((500, 50.0, 60.0), (path.TrendInterval, path.Load.Ave, path.Load.Max));
            Assert.Equal(new float[] { 10, 20, 30 }, path.Trends[CutResultTrendType.Spmeter]);
            var span = Assert.Single(path.PrgSpans);
            Assert.Equal(("O1000", 1, begin.AddSeconds(60)), (span.PrgName, span.BlockNo, span.EndDate));
            var toolSpan = Assert.Single(path.ToolSpans);
            Assert.Equal((5, 55.0), (toolSpan.ToolNo, toolSpan.Load.Max));
            Assert.Equal(TimeSpan.FromSeconds(30), toolSpan.CutSpan);

            // The high-sampling data are read for the single measurement info that ReadAll
            // restored.
            using (var reader = new CutResultFileReader(begin))
                Assert.True(reader.ReadHighSamplingData(result, Assert.Single(result.HighSamplingMeasInfos.MeasInfos)));
            var csv = new FileInfo(Path.Combine(App.TempDir, "hs.csv"));
            new HighSpeedSamplingResultCsv().Output(result, csv);
            // The first three lines are skipped and the first two columns of each row dropped;
            // each remaining row is one sample, with its trend, judge and filtered values, and the
            // second sample's judge of -1 comes out as an empty cell.
            var rows = File.ReadAllLines(csv.FullName).Skip(3).Select(x => x.Split(',').Skip(2).Select(y => y.Trim('"')).ToArray()).ToArray();
            Assert.Equal(new[] { new[] { "5", "0", "1.5", "2", "1" }, new[] { "5", "1", "2.5", "", "2" } }, rows);
        }

        // The load result's count of finished processes: each end falls into the week its day lies in (the last
        // week cut at the end date), ordered by start; other graphs count none.
        [Fact]
        public void ProcessEndsAreCountedInTheWeekOfTheirEnd()
        {
            var load = new LoadResult();
            load.Config.GraphType = GalleVio.LoadViews.LoadGraphType.NcOperationInfo;
            load.Config.AggregateType = GalleVio.LoadViews.LoadAggregateType.Week;
            load.Config.BeginDate = new DateTime(2024, 3, 4);
            load.Config.EndDate = new DateTime(2024, 3, 13);
            GalleVio.AzureDb.ProcessEnd End(int day, int hour, string name) => new GalleVio.AzureDb.ProcessEnd
                { StartDate = new DateTime(2024, 3, day, hour, 0, 0), EndDate = new DateTime(2024, 3, day, hour, 30, 0), ProcessName = name };
            // With weeks from the begin date, End(4, 8) and End(10, 23) fall in the first week and
            // must be listed by start, so "first" comes before "late"; End(11, 1) falls in the
            // second week, which the end date cuts short; End(14, 1) lies past the end date and is
            // not counted.
            var ends = new List<GalleVio.AzureDb.ProcessEnd> { End(10, 23, "late"), End(4, 8, "first"), End(11, 1, "next"), End(14, 1, "after") };

            var weeks = load.GetCountUpProcessEnd(ends);

            Assert.Equal(new[] { new DateTime(2024, 3, 4), new DateTime(2024, 3, 11) }, weeks.Keys.ToArray());
            Assert.Equal(new[] { "first", "late" }, weeks[new DateTime(2024, 3, 4)].Select(x => x.ProcessName).ToArray());
            Assert.Equal(new[] { "next" }, weeks[new DateTime(2024, 3, 11)].Select(x => x.ProcessName).ToArray());
            // With any graph type other than the operation-info one, the same ends give an empty
            // result.
            load.Config.GraphType = GalleVio.LoadViews.LoadGraphType.LoadFactor;
            Assert.Empty(load.GetCountUpProcessEnd(ends));
        }
    }
}
