using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GalleVio;
using GalleVio.Enums;
using GalleVio.SqlServerModel;
using Ralvero.Tests.KMV;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("Viewer")]
    public class McPrgTests
    {
        public McPrgTests(ViewerFixture viewer) { }

        static string TempFile(string name) => Path.Combine(App.TempDir, Guid.NewGuid().ToString("N"), name);

        // Registering a program: its comments give the part, its number, the process and the material (the heat
        // treatment split off), the volume comment the count a run makes; the program codes saved and read back keep
        // the lines and what the comments gave.
        [Fact]
        public void AProgramsCommentsGiveItsProcessInfoAndSurviveTheCodesFile()
        {
            var code = new McPrgCode(new[] { "O1234(BUHIN@SHAFT)(BANGO@P-100)", "(KOUTEI@OP10)(SOZAI@S45C-QT)", "(COUNT@3)", "N10G01X10.F100", "N20M00(KKN+TST)", "M30" });
            Assert.True(code.SetPrgCodeInfos(MachineMajorType.Machine, new List<PartsNoFormat>()));

            var infos = code.PrgCodeInfos;
            Assert.Equal(("SHAFT", "P-100", "OP10", "S45C", "QT"), (infos[PrgCodeInfoType.PartsName], infos[PrgCodeInfoType.PartCode], infos[PrgCodeInfoType.ProcessName], infos[PrgCodeInfoType.Material], infos[PrgCodeInfoType.HeatTreatmentSymbol]));
            Assert.Equal((0, 1), (code.PrgCodeInfoRows[PrgCodeInfoType.PartCode], code.PrgCodeInfoRows[PrgCodeInfoType.ProcessName]));
            Assert.Equal((true, 3), (code.VolumeCommentEnabled, code.VolumeCount));
            Assert.Equal("O1234", code.GetPrgName());
            Assert.Equal((20, 4, 0), (code.GetBlockSeqNo(4), code.GetBlockNo(20), code.GetBlockSeqNo(99)));
            Assert.Equal(new[] { "KKN", "TST" }, code.GetPauseComment(4));
            Assert.True(code.HasM0(4));

            var codes = new McPrgCodes();
            codes.AddPath(0);
            codes[0].Items["O1234"] = code;
            var path = TempFile(McPrgCodes.FileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Assert.True(codes.Write(path));
            var read = new McPrgCodes();
            Assert.True(read.Read(path));
            Assert.Equal(code.ToArray(), read[0]["O1234"].ToArray());
            Assert.Equal(("SHAFT", "P-100", "OP10"), (read[0]["O1234"].PrgCodeInfos[PrgCodeInfoType.PartsName], read[0]["O1234"].PrgCodeInfos[PrgCodeInfoType.PartCode], read[0]["O1234"].PrgCodeInfos[PrgCodeInfoType.ProcessName]));
            Assert.Empty(read[0]["O9999"]);
        }

        // Comment parsing: a tag's value runs to its own closing bracket, a tag without value is seen but gives none,
        // the spaces of a keyword are allowed, a welder's labels take the bracketed form and its process a prefix;
        // pause comments split on '+' without brackets and quotes.
        [Fact]
        public void CommentsAreReadByTheirTags()
        {
            Assert.Equal(("ABC(1)", true), McPrgCode.RegexCodeInfo(PrgCodeInfoType.PartCode, "(BANGO@ABC(1))(NOTE@X)", MachineMajorType.Machine));
            Assert.Equal(((string)null, true), McPrgCode.RegexCodeInfo(PrgCodeInfoType.PartCode, "(BANGO@  )", MachineMajorType.Machine));
            Assert.Equal(((string)null, false), McPrgCode.RegexCodeInfo(PrgCodeInfoType.PartCode, "(PART@ABC)", MachineMajorType.Machine));
            Assert.Equal(("P1", true), McPrgCode.RegexCodeInfo(PrgCodeInfoType.PartCode, "(BAN GO+AT+P1)", MachineMajorType.Machine));
            Assert.Equal(("OP1", true), McPrgCode.RegexCodeInfo(PrgCodeInfoType.ProcessName, "KOUTEI@OP1", MachineMajorType.Machine, true));
            Assert.Equal(new[] { "A", "B" }, McPrgFuncs.CommentToPauseComment("(\"A\"+B;)"));
            Assert.Empty(McPrgFuncs.CommentToPauseComment(null));

            Assert.Equal((1234, 1234, -1), (McPrgFuncs.PrgNameToNo("O1234"), McPrgFuncs.PrgNameToNo("1234"), McPrgFuncs.PrgNameToNo("ABC")));
            Assert.Equal((true, false), (McPrgFuncs.LineIsPgLine(" O1234"), McPrgFuncs.LineIsPgLine("O1234 ABC")));
            var code = new McPrgCode(new[] { "G1(A)X1(B)", "M3M0", "(UPDATE2@ME)" });
            Assert.Equal(new[] { "(A)X1(B)" }, code.GetComment(0));
            Assert.Equal(new[] { "(A)", "(B)" }, code.GetComment(0, true));
            Assert.False(code.HasM0(1));
            Assert.Equal((true, 2, 2), McPrgFuncs.SearchEditUserComment(code));
        }

        // The program settings of a machine's paths are saved under their path numbers, which need not run from 0
        // (the program codes name the same layout), and read back by them.
        [Fact]
        public void ProgramSettingsKeepThePathNumbers()
        {
            var infos = new McPrgInfos();
            infos.AddPath(0);
            infos.AddPath(2);
            infos.GetPathInfos(2).Items.Add("O2000", new McPrgInfo { Name = "O2000", PartCode = "P-2", ProcessName = "OP20" });
            var path = TempFile(McPrgInfos.FileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Assert.True(infos.Write(path));

            var read = new McPrgInfos();
            Assert.True(read.Read(path));
            Assert.Equal(new[] { 0, 2 }, read.Paths.Keys.ToArray());
            Assert.Equal(("P-2", "OP20"), (read.GetPathInfos(2)["O2000"].PartCode, read.GetPathInfos(2)["O2000"].ProcessName));
            Assert.Same(read.GetPathInfos(0), read.GetPathInfos(5));
        }

        // A program's work length and diameter are read back with their fractions.
        [Fact]
        public void ProgramSettingsKeepTheWorkSizesFractions()
        {
            var infos = new McPrgInfos();
            infos.AddPath(0);
            infos.GetPathInfos(0).Items.Add("O1000", new McPrgInfo { Name = "O1000", PartCode = "P-1", WorkLength = 120.5, WorkDiameter = 32.25 });
            var path = TempFile(McPrgInfos.FileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Assert.True(infos.Write(path));

            var read = new McPrgInfos();
            Assert.True(read.Read(path));
            Assert.Equal((120.5, 32.25), (read.GetPathInfos(0)["O1000"].WorkLength, read.GetPathInfos(0)["O1000"].WorkDiameter));
        }

        // The time-interval averages: values are gathered for the interval, and the average of the last full interval
        // is the result from the first value after it.
        [Fact]
        public void TheAverageOfAnIntervalIsTakenAfterItEnds()
        {
            var avg = new TimeIntervaldAvg { Interval = TimeSpan.FromMilliseconds(50) };
            var avgs = new TimeIntervaldAvgs { Interval = TimeSpan.FromMilliseconds(50) };
            avg.Add(1);
            avg.Add(3);
            avgs.Add(new double[] { 1, 10 });
            avgs.Add(new double[] { 3, 20 });
            Assert.Equal((0.0, 3.0), (avg.Result, avg.LastValue));
            Assert.True(double.IsNaN(avgs.GetResult(0)));
            Thread.Sleep(80);
            avg.Add(10);
            avgs.Add(new double[] { 100, 100 });
            Assert.Equal(2.0, avg.Result);
            Assert.Equal(new[] { 2.0, 15.0 }, avgs.GetResults());
        }
    }
}
