/*
 * Runs a full image pipeline over a synthetic picture holding a disc and an L shape. CreateImage
 * draws the scene, and the test writes it to a PNG and reads it back. The image then passes
 * through gray, smoothing, threshold, erosion, a crop that keeps only the disc side, centroid,
 * contours, ellipse fitting, center detection and template matching, and a marker is drawn at the
 * fitted center. The second test checks that ellipse fitting passes over a tiny extra contour.
 */
using System.Drawing;
using System.IO;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.IA;
using Xunit;

namespace Ralvero.Tests.IA
{
    public class IASeqTests
    {
        /// <summary>
        /// 120x100 black: a white disc r15 at (40,50) and a white "L" whose 24x24 box starts at (80,22).
        /// </summary>
        internal static IplImage CreateImage()
        {
            // Black three-channel base with white shapes, so any threshold between the two levels
            // separates them.
            var img = IACreateTask.Action(new Size(120, 100), BitDepth.U8, 3, Color.Black);
            img.DrawCircle(new CvPoint(40, 50), 15, CvColor.White, -1);
            // Drawing the L at (84,26) puts it 4 pixels into the 24x24 box that starts at (80,22),
            // the same offset the pattern uses with DrawL(pattern, 4, 4), so a match lines up with
            // that box.
            DrawL(img, 84, 26);
            return img;
        }

        static void DrawL(IplImage img, int x, int y)
        {
            // A filled vertical bar spanning x to x+5 and y to y+15, both corners included.
            img.Rectangle(new CvPoint(x, y), new CvPoint(x + 5, y + 15), CvColor.White, -1);
            // A filled foot across the bottom six rows of the bar, 16 pixels wide, which closes
            // the L shape.
            img.Rectangle(new CvPoint(x, y + 10), new CvPoint(x + 15, y + 15), CvColor.White, -1);
        }

        [Fact]
        public void Sequence_FindsDiscAndPattern()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "IASeqTests"));
            var file = Path.Combine(dir.FullName, "src.png");
            using (var img = CreateImage())
                IAFileWriteTask.Action(img, file);
            var pattern = IACreateTask.Action(new Size(24, 24), BitDepth.U8, 1, Color.Black);
            DrawL(pattern, 4, 4);

            var config = new IAConfig();
            config.Tasks.Add(new IAFileReadTaskConfig { Key = "Read", FilePath = file });
            config.Tasks.Add(new IAGrayTaskConfig { Key = "Gray", SrcImgKey = "Read" });
            config.Tasks.Add(new IASmooth2TaskConfig { Key = "Smooth", SrcImgKey = "Gray" });
            config.Tasks.Add(new IABinaryTaskConfig { Key = "Bin", SrcImgKey = "Smooth", Threshold = 128 });
            config.Tasks.Add(new IAErodeTaskConfig { Key = "Erode", SrcImgKey = "Bin", Iteration = 1 });
            // The expected centroid stays at (40,50) in source coordinates, so this step keeps the
            // left 70 columns without scaling; the L, from x 84 up, drops out and leaves the disc
            // as the only blob.
            config.Tasks.Add(new IAResizeTaskConfig { Key = "Crop", SrcImgKey = "Erode", Width = 70, Height = 100 });
            config.Tasks.Add(new IAGravityTaskConfig { Key = "Gravity", SrcImgKey = "Crop", IsBinary = true });
            config.Tasks.Add(new IAContourTaskConfig { Key = "Contour", SrcImgKey = "Crop" });
            // "#" stands for every contour index, so an ellipse is fitted per contour and each is
            // stored under its own index, as in "Ellipse.0.Center.X".
            config.Tasks.Add(new IAEllipseFitTaskConfig { Key = "Ellipse", ContourKey = "Contour.#.Contour" });
            // The search is centered on the guess (45,55) with size 60 over the uncropped gray
            // image; the disc center (40,50) is expected back.
            config.Tasks.Add(new IACenterDetectTaskConfig { Key = "Center", SrcImgKey = "Gray", BaseCenterX = 45, BaseCenterY = 55, Size = 60 });
            config.Tasks.Add(new IATemplateMatchTaskConfig { Key = "Match", SrcImgKey = "Gray", PatternImgKey = "Input.Pattern" });
            config.Tasks.Add(new IAEllipseDrawTaskConfig
            {
                Key = "Draw", SrcImgKey = "Read", XyIsCenter = true, Color = Color.Red,
                X = new IAIntTag { Key = "Ellipse.0.Center.X" }, Y = new IAIntTag { Key = "Ellipse.0.Center.Y" }, Width = 6, Height = 6,
            });
            var input = new IATaskResult();
            input.Images.Add("Pattern", pattern);

            using var seq = new IASeq(config, input);
            seq.Action();
            var r = seq.Result;

            Assert.Empty(r.FailedKeys);
            Assert.Equal(40, r.GetObject<float>("Gravity.X"), 1);
            Assert.Equal(50, r.GetObject<float>("Gravity.Y"), 1);
            Assert.Equal(1, r.GetObject<int>("Contour.Count"));
            Assert.Equal(40, r.GetObject<float>("Ellipse.0.Center.X"), 0);
            Assert.Equal(50, r.GetObject<float>("Ellipse.0.Center.Y"), 0);
            Assert.True(r.GetObject<bool>("Center.Detected"));
            Assert.Equal(40, r.GetObject<int>("Center.CenterX"));
            Assert.Equal(50, r.GetObject<int>("Center.CenterY"));
            Assert.Equal(1, r.GetObject<int>("Match.Count"));
            // The matched box starts at (80,22) and is 24 pixels wide, so its center is 80 + 12 =
            // 92 and 22 + 12 = 34.
            Assert.Equal(92, r.GetObject<int>("Match.0.Center.X"));
            Assert.Equal(34, r.GetObject<int>("Match.0.Center.Y"));
            // Get2D takes the row first, so this reads x 40, y 50, the disc center; in BGR order
            // Val2 is red at 255 and Val0 is blue at 0.
            var px = r.GetImage("Draw").Get2D(50, 40);
            Assert.Equal(255, px.Val2);
            Assert.Equal(0, px.Val0);
        }

        [Fact]
        public void EllipseFit_SkipsSmallBlobAndFitsTheDisc()
        {
            var img = IACreateTask.Action(new Size(100, 100), BitDepth.U8, 1, Color.Black);
            img.DrawCircle(new CvPoint(40, 50), 15, CvColor.White, -1);
            // A 2x2 blob at (80,20) adds a second contour, yet only one fitted center, the disc's,
            // is expected.
            img.Rectangle(new CvPoint(80, 20), new CvPoint(81, 21), CvColor.White, -1);
            var config = new IAConfig();
            config.Tasks.Add(new IAContourTaskConfig { Key = "Contour", SrcImgKey = "Input.Src" });
            config.Tasks.Add(new IAEllipseFitTaskConfig { Key = "Ellipse", ContourKey = "Contour.#.Contour" });
            var input = new IATaskResult();
            input.Images.Add("Src", img);

            using var seq = new IASeq(config, input);
            seq.Action();

            Assert.Equal(2, seq.Result.GetObject<int>("Contour.Count"));
            Assert.Equal(40, Assert.Single(seq.Result.GetObjects<float>("Ellipse.#.Center.X").Values), 0);
        }
    }
}
