/*
 * Writes one task result to a fresh folder and reads it back. The task's image must appear as a
 * PNG named after the task key, with its size and color intact. Result.ini must describe the image
 * under section Image and list the object under section Object, keyed as task key dot object name.
 */
using System.Drawing;
using System.IO;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.IA;
using Xunit;

namespace Ralvero.Tests.IA
{
    public class IAResultTests
    {
        [Fact]
        public void WriteAllFiles_WritesImagesAndIni()
        {
            var dir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "IAResultTests"));
            // Deleted first so WriteAllFiles creates the folder and no file left by an earlier run
            // can satisfy the checks.
            if (dir.Exists) dir.Delete(true);
            var task = new IATaskResult();
            task.Images.Add("", IACreateTask.Action(new Size(30, 20), BitDepth.U8, 3, Color.Blue));
            task.Objects.Add("N", 3);
            using var result = new IAResult { { "A", task } };

            Assert.True(result.WriteAllFiles(dir));

            using (var bmp = new Bitmap(Path.Combine(dir.FullName, "A.png")))
            {
                Assert.Equal(new Size(30, 20), bmp.Size);
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
            }
            using var ini = new IniOnMemory(Path.Combine(dir.FullName, "Result.ini"));
            ini.Section = "Image";
            Assert.Equal("30x20 DepthU8 Ch3", ini.GetValue("A", ""));
            ini.Section = "Object";
            Assert.Equal("3", ini.GetValue("A.N", ""));
        }
    }
}
