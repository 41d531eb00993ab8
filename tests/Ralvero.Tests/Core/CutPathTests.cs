using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.CutResults.CutPaths;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using Xunit;

namespace Ralvero.Tests.Core
{
    public class CutPathTests
    {
        static readonly DateTime T0 = new DateTime(2024, 1, 1, 8, 0, 0);

        // A cut result of 8 samples (250 ms) in tool-offset machine coordinates; the first 4 samples are a contour
        // cut, the rest an area loop. The added axis "W" is kept in the machine's added data.
        static CutResult Result(float[] xs, float[] ws)
        {
            var path = new PathResult { BeginDate = T0, EndDate = T0.AddMilliseconds(250 * (xs.Length - 1)) };
            path.Trends[CutResultTrendType.TMachineX_D].AddRange(xs);
            path.Trends[CutResultTrendType.TMachineY_D].AddRange(xs.Select(_ => 0f));
            path.Trends[CutResultTrendType.TMachineZ_D].AddRange(xs.Select(_ => 10f));
            path.Trends[CutResultTrendType.Spmeter].AddRange(xs.Select(_ => 8192f));
            path.AddAxisInfos.Add(new AddAxisInfo("W1") { IsAxisPt = true, OnlyAxisName = "W" });
            path.AddAxisTrends[0] = ws.ToList();
            path.AddAxisCount = 1;
            var result = new CutResult { BeginDate = path.BeginDate, EndDate = path.EndDate };
            result.PathResults[0] = path;

            var opes = new Operations();
            opes.AddPath(0);
            opes.PathItems[0][T0.Date] = new List<Operation>
            {
                new Operation { BeginDate = T0, EndDate = T0.AddMilliseconds(750), Type = OperationType.RouterContour },
                new Operation { BeginDate = T0.AddMilliseconds(751), EndDate = T0.AddSeconds(10), Type = OperationType.RouterAreaLoop },
            };
            typeof(CutResult).GetProperty("GetOpes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(result, opes);
            return result;
        }

        static CutPathGraphConfig Config(bool addIsPlus, int difThresholdPer = 100) => new CutPathGraphConfig
        {
            Coordinate = McAxisCoordinate.TOffsetMachine,
            DifThresholdPer = difThresholdPer,
            AddValueInfo = { TargetAxis = "W", ValueIsPlus = addIsPlus },
        };

        // The path view of a cut result: one segment for each run of one operation (the closing segment ends on the
        // next one's first point), Z corrected by the added axis with the machine's sign, the spindle load meter
        // read as percent, and the X/Y/Z ranges over the kept points (a flat axis widened by 1 on each side).
        [Fact]
        public void SegmentsFollowTheOperationsWithTheAddedAxisCorrection()
        {
            var values = new CutPathValues(Result(new float[] { 0, 1, 2, 3, 4, 5, 6, 7 }, new float[] { 2, 2, 2, 2, 2, 2, 2, 2 }), 0, Config(false));

            Assert.Equal(new[] { OperationType.RouterContour, OperationType.RouterAreaLoop }, values.Select(x => x.OperationType).ToArray());
            Assert.Equal(new float[] { 0, 1, 2, 3, 4 }, values[0].Xs);
            Assert.Equal(new float[] { 4, 5, 6, 7 }, values[1].Xs);
            Assert.All(values.SelectMany(x => x.Zs), z => Assert.Equal(8f, z));
            Assert.Equal(50f, values.TimeSeries.LoadPercentData[0]);
            Assert.Equal((0f, 7f, -1f, 1f, 7f, 9f), (values.XMin, values.XMax, values.YMin, values.YMax, values.ZMin, values.ZMax));

            var plus = new CutPathValues(Result(new float[] { 0, 1, 2, 3, 4, 5, 6, 7 }, new float[] { 2, 2, 2, 2, 2, 2, 2, 2 }), 0, Config(true));
            Assert.Equal(12f, plus[0].Zs[0]);
        }

        // A step longer than DifThresholdPer percent of the largest step is not drawn: the path is cut there.
        [Fact]
        public void AJumpBeyondTheThresholdCutsTheSegment()
        {
            var values = new CutPathValues(Result(new float[] { 0, 1, 2, 3, 50, 51, 52, 53 }, new float[8]), 0, Config(true, 50));

            Assert.Equal(new[] { 4, 4 }, values.Select(x => x.Xs.Count));
            Assert.Equal(50f, values[1].Xs[0]);
        }
    
        // The work box of the 3D path view: each side the larger of the default size and the model's extent plus 1%,
        // turned by the current transformation, centred on the model, hidden, and the one box in the view.
        [Fact]
        public void TheWorkBoxEnclosesTheModelAroundItsCentre()
        {
            using (var view = View3DMixin.Create3dView())
            {
                var model = new EntityList { Mesh.CreateBox(10, 20, 4) };
                var identity = new Transformation(new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } });
                var first = View3DMixin.CreateWorkBox(view, model, new Point3D(5, 30, 1), identity, null);
                var box = View3DMixin.CreateWorkBox(view, model, new Point3D(5, 30, 1), identity, first);

                Assert.Equal(new[] { box }, view.Entities);
                Assert.False(box.Visible);
                var size = new EntityList { box }.GetSize();
                Assert.Equal((10.1, 30.3, 4.04), (Math.Round(size.X, 6), Math.Round(size.Y, 6), Math.Round(size.Z, 6)));
                var center = new EntityList { box }.GetCenter();
                Assert.Equal((5.0, 10.0, 2.0), (Math.Round(center.X, 6), Math.Round(center.Y, 6), Math.Round(center.Z, 6)));
            }
        }
    }
}
