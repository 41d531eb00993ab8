/*
 * Starts the runner host as a second process, builds a sequence through the runner, runs it there
 * and reads the output object back. Term in the finally block stops the host even when an
 * assertion fails.
 */
using System;
using System.Drawing;
using System.IO;
using Ralvero.Common.IA;
using Xunit;

namespace Ralvero.Tests.IA
{
    public class IARunnerTests
    {
        [Fact]
        public void Runner_RunsSequenceInSecondProcess()
        {
            var runner = new IARunner();
            runner.Init(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IARunnerHost.exe")));
            try
            {
                // Objects only: under Mono a memory-mapped file made in one process cannot be opened
                // from another (OpenExisting: FileNotFoundException), so no images cross here.
                using var seq = runner.CreateSeq();
                seq.Input.Objects.Add("W", 60);
                // The width comes from input object W (60) and the height is 40, giving a uniform
                // white single-channel image.
                seq.Config.Tasks.Add(new IACreateTaskConfig { Key = "Img", Width = new IAIntTag { Key = "Input.W" }, Height = 40, ChCount = 1, Color = Color.White });
                seq.Config.Tasks.Add(new IAGravityTaskConfig { Key = "G", SrcImgKey = "Img" });
                var output = new IAResultCreateTaskConfig { Key = "Output" };
                output.Items.Add(new ResultCreateItem { Type = IAG_ResultCreate.Object, Key = "X", SrcKey = "G.X" });
                seq.Config.Tasks.Add(output);

                seq.Action();

                // The centroid of a uniform 60-pixel-wide image lies at (0 + 59) / 2 = 29.5 on X;
                // the Output task copied G.X into output object X.
                Assert.Equal(29.5f, (float)seq.Output.Objects["X"], 3);
            }
            finally
            {
                runner.Term();
            }
        }
    }
}
