/*
 * Tests of several utilities, each standing alone: CSV writing and reading, string and byte
 * encryption, command-line parsing, the Pipeline extension, PerformanceProfiler, Interpolation and
 * least-squares fitting. The file-based tests write under a fresh GUID name in the temp folder and
 * delete the file at the end, so runs do not share files.
 */
using System;
using System.IO;
using System.Linq;
using Ralvero.Common.CommandLine;
using Ralvero.Common.Data;
using Xunit;

namespace Ralvero.Tests.Common
{
    public class DataTests
    {
        /// <summary>
        /// A GUID name keeps tests running in parallel from writing to the same file.
        /// </summary>
        private static string TempPath(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);

        [Fact]
        public void CsvWritesShiftJisAndReadsQuotedFieldsBack()
        {
            var path = TempPath(".csv");
            var csv = new Csv();
            // The fields hold a separator, quotes and, in the next row, an empty string, so
            // reading back proves the writer quotes and escapes them.
            csv.Add("名前", "a,b", "say \"hi\"");
            csv.Add("x", "", "z");
            Assert.True(csv.Write(path));
            // Reading the file as Shift JIS and finding the text shows that Csv.Write used that
            // encoding.
            Assert.Contains("名前", File.ReadAllText(path, SJis.Encoding));

            var back = new Csv();
            Assert.True(back.Read(path));
            Assert.Equal(new[] { "名前", "a,b", "say \"hi\"" }, back[0]);
            // Get takes the zero-based row and column: row 1, column 2 is "z".
            Assert.Equal("z", back.Get(1, 2));

            // The reader below yields only these two rows, so this writer replaced the file
            // written above rather than appending to it.
            using (var writer = new CsvStreamWriter(path))
            {
                writer.WriteLine("1", "日本");
                writer.WriteLine("2", "x");
            }
            using (var reader = new CsvStreamReader(path, SJis.Encoding))
                Assert.Equal(new[] { "日本", "x" }, reader.Select(x => x[1]));
            File.Delete(path);
        }

        [Fact]
        public void CsvReadsBackAFieldThatEndsWithTheSeparator()
        {
            var path = TempPath(".csv");
            var csv = new Csv { BracketMode = CsvBracketMode.Mix };
            // "a," ends with the separator, and the reader uses the default Csv, so it must still
            // read the field back whole.
            csv.Add("a,", "b", "c");
            Assert.True(csv.Write(path));

            var back = new Csv();
            Assert.True(back.Read(path));
            Assert.Equal(new[] { "a,", "b", "c" }, back[0]);
            File.Delete(path);
        }

        [Fact]
        public void CryptoRoundTrips()
        {
            var enc = CryptoString.Encrypto("秘密 text", "key1");
            // The ciphertext differs from the plain text, and only Decrypto with the same key
            // "key1" restores it.
            Assert.NotEqual("秘密 text", enc);
            Assert.Equal("秘密 text", CryptoString.Decrypto(enc, "key1"));

            var bytes = new byte[] { 1, 2, 3, 250 };
            // The bytes include 250 to cover values above 127; CryptoBytes takes no key.
            Assert.Equal(bytes, CryptoBytes.Decrypto(CryptoBytes.Encrypto(bytes)));

            var crypto2 = new CryptoString2("key2-longer", useSyntheticIv: true);
            Assert.Equal("値", crypto2.Decrypto(crypto2.Encrypto("値")));
        }

        [Fact]
        public void CommandLineArgsSplitsKeysAndValues()
        {
            // "/mode=a=b" splits at the first '=' only, giving "a=b"; the repeated "/mode" keeps
            // both values, index 1 giving "c"; "file.txt", having no slash, is stored under the
            // empty key; "/Flag" with no value is still a key.
            var args = new CommandLineArgs(new[] { "/mode=a=b", "file.txt", "/Flag", "/mode=c" });
            Assert.Equal("a=b", args["mode"]);
            Assert.Equal("c", args["mode", 1]);
            Assert.Equal("file.txt", args[""]);
            Assert.True(args.ContainsKey("Flag"));
            Assert.Equal("d", args.ValueOrDefault("none", "d"));
        }

        [Fact]
        public void PipelineRunsStagesInOrder()
        {
            // Each stage sees the value and its position: for input 1 the first stage gives 2, the
            // second turns Index 0 and 2 + 1 into "0:3"; input 5 gives "4:11".
            var result = Enumerable.Range(1, 5).Pipeline()
                .Task(x => x.Value * 2)
                .Task(x => x.Index + ":" + (x.Value + 1))
                .Invoke();
            Assert.Equal(new[] { "0:3", "1:5", "2:7", "3:9", "4:11" }, result);
        }

        [Fact]
        public void PipelineStageFailureReachesTheCaller()
        {
            // The stage's exception comes out of Invoke with its own type and message, not
            // wrapped.
            var pipeline = new[] { 1, 2 }.Pipeline().Task<int>(x => throw new InvalidOperationException("stage"));
            Assert.Equal("stage", Assert.Throws<InvalidOperationException>(() => pipeline.Invoke()).Message);
        }

        [Fact]
        public void PerformanceProfilerCountsUsesAndExceptions()
        {
            var profiler = new PerformanceProfiler();
            // Exec returns the delegate's result; a throwing call rethrows, and both calls count
            // as uses under key "k", the second also as an exception.
            Assert.Equal(3, profiler.Exec("k", () => 3));
            Assert.Throws<Exception>(() => profiler.Exec("k", () => throw new Exception()));
            var result = profiler.GetResults().Single(x => x.Key == "k");
            Assert.Equal(2, result.UseCount);
            Assert.Equal(1, result.ExceptionCount);
        }

        [Fact]
        public void InterpolationFindsSegmentsAndEnds()
        {
            var xs = new[] { 0.0, 10.0, 20.0 };
            var ys = new[] { 0.0, 100.0, 400.0 };
            // 15 lies between 10 and 20: 100 + (400 - 100) × (15 - 10) / 10 = 250.
            Assert.Equal(250.0, Interpolation.Find(xs, ys, 15.0));
            // Beyond the last point the plain call gives the last y, 400.
            Assert.Equal(400.0, Interpolation.Find(xs, ys, 30.0));
            // This call, ending in true, extends the last segment instead: slope 30 per unit, so
            // 400 + 30 × 10 = 700.
            Assert.Equal(700.0, Interpolation.Find(xs, ys, 30.0, 0, 2, true));
            // Below the first x, FindOrDefault gives the fallback -1.
            Assert.Equal(-1.0, Interpolation.FindOrDefault(xs, ys, -5.0, -1.0));
            var index = 1;
            // The search starts at segment 1 (10 to 20); 5 lies below it, so it moves down to
            // segment 0, writes 0 back to index and gives 100 × 5 / 10 = 50.
            Assert.Equal(50.0, Interpolation.Find2Way(xs, ys, 5.0, ref index));
            Assert.Equal(0, index);
        }

        [Fact]
        public void NthOrderCoeFitsAQuadratic()
        {
            var xs = new[] { -2.0, -1.0, 0.0, 1.0, 2.0, 3.0 };
            // The samples are exact values of y = 1 + 2x + 3x², so a second-order fit gives 3 for
            // coefficient 2 and Calc(4) = 1 + 8 + 48 = 57, up to six digits.
            var coe = NthOrderCoe.CalcLeastSquare(xs, xs.Select(x => 1 + 2 * x + 3 * x * x).ToList(), 2);
            Assert.Equal(2, coe.OrderMax);
            Assert.Equal(3.0, (double)coe[2], 6);
            Assert.Equal(1 + 2 * 4.0 + 3 * 16.0, coe.Calc(4.0), 6);
        }
    }
}
