/*
 * Tests how a task configuration is saved, reloaded and run. Tasks added out of order must run in
 * dependency order, and a bare file path must resolve against the config file's folder. Input
 * objects feed tag values, and a private intermediate image is disposed. A source key that no task
 * gives makes the sequence constructor throw.
 */
using System;
using System.Drawing;
using System.IO;
using OpenCvSharp;
using Ralvero.Common.IA;
using Xunit;

namespace Ralvero.Tests.IA
{
    public class IAConfigTests
    {
        [Fact]
        public void ConfigFile_RunsInKeyOrderWithPathsFromItsFolder()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "IAConfigTests"));
            // A uniform gray of 200 on every channel; with the threshold of 210 fed in below,
            // every pixel falls under it, so the binary value at (5,5) is expected to be 0.
            using (var img = IACreateTask.Action(new Size(20, 10), BitDepth.U8, 3, Color.FromArgb(200, 200, 200)))
                IAFileWriteTask.Action(img, Path.Combine(dir.FullName, "src.png"));
            var config = new IAConfig();
            // Bin is listed before Read although it consumes Read's image; its threshold is not a
            // literal but a tag that takes input object "T".
            config.Tasks.Add(new IABinaryTaskConfig { Key = "Bin", SrcImgKey = "Read", Threshold = new IAIntTag { Key = "Input.T" } });
            // A bare file name: the test expects it to be found after the reload, from the folder
            // that holds seq.ini.
            config.Tasks.Add(new IAFileReadTaskConfig { Key = "Read", FilePath = "src.png" });
            var file = Path.Combine(dir.FullName, "seq.ini");
            Assert.True(config.Write(file));

            var read = new IAConfig();
            Assert.True(read.Read(file));
            var input = new IATaskResult();
            input.Objects.Add("T", 210);
            using var seq = new IASeq(read, input);
            seq.Action();

            // The order string shows Read running before Bin from their key dependency, not in the
            // order the tasks were added.
            Assert.Equal("Read > Bin", seq.Result.GetTaskOrdersStr());
            Assert.Equal(0, seq.Result.GetImage("Bin").Get2D(5, 5).Val0);
        }

        [Fact]
        public void Seq_FreesPrivateImagesNoWaitingTaskUses()
        {
            var input = new IATaskResult();
            input.Images.Add("", IACreateTask.Action(new Size(4, 4), BitDepth.U8, 1, Color.Black));
            var config = new IAConfig();
            // A is private and B is its only reader; once B has run nothing waits on A, so A's
            // image is expected to be disposed while B's stays.
            config.Tasks.Add(new IANotTaskConfig { Key = "A", SrcImgKey = "Input", IsPrivate = true });
            config.Tasks.Add(new IANotTaskConfig { Key = "B", SrcImgKey = "A" });
            using var seq = new IASeq(config, input);
            seq.Action();

            Assert.True(seq.Result["A"].Disposed);
            Assert.False(seq.Result["B"].Disposed);
            // Inverting the all-black image twice, in A and then in B, gives 0 again.
            Assert.Equal(0, seq.Result.GetImage("B").Get2D(0, 0).Val0);
        }

        [Fact]
        public void Check_RefusesKeyNoTaskGives()
        {
            var config = new IAConfig();
            config.Tasks.Add(new IANotTaskConfig { Key = "Not", SrcImgKey = "Nothing" });
            // "Nothing" is neither a task key nor an input, so the check in the constructor throws
            // before any task runs.
            Assert.Throws<Exception>(() => new IASeq(config, new IATaskResult()));
        }
    }
}
