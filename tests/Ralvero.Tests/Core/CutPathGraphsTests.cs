using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using GalleVioServer;
using Newtonsoft.Json.Linq;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.CutResults;
using Ralvero.VALVARIO.KMLib.CutResults.CutPaths;
using Ralvero.VALVARIO.KMLib.CutResults.CutPaths.ThreeDimension;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.Work;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class CutPathGraphsTests : IDisposable
    {
        static readonly DateTime T0 = new DateTime(2024, 1, 1, 8, 0, 0);
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly string _dir = Path.Combine(Path.GetTempPath(), "cpg" + Guid.NewGuid().ToString("N"));
        private readonly Server _server;
        private readonly WebService _service = new WebService(true, false, "Test", "", default(GalleVio.MachineMajorType), false);
        private readonly Form _form = new Form { Size = new Size(1000, 600) };
        private readonly CutPathGraphs _graphs = new CutPathGraphs { Dock = DockStyle.Fill };

        public CutPathGraphsTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            _server = new Server(Path.Combine(_dir, "server"), port);
            _server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
            // The machine's added axis W is subtracted from Z on the path.
            _server.Store.Put("MachineInfo", "mc1", new JObject { ["McId"] = "mc1", ["CutPathAddAxisName"] = "W", ["CutPathAddAxisIsPlus"] = false });
            _server.Start();
            _service.InitIgnoreException("user", "pw", _server.Url);
            App.Initialize(Path.Combine(_dir, "AppData"), "Test", Path.Combine(_dir, "Temp"), _service, null, _dir, null, null, null);
        }

        public void Dispose()
        {
            _form.Dispose();
            _service.Dispose();
            _server.Dispose();
            Directory.Delete(_dir, true);
        }

        // 8 samples 250 ms apart along X (0..7) at Z 10 with the added axis W at 2; a contour cut, then an area loop.
        static CutResult Result()
        {
            var xs = Enumerable.Range(0, 8).Select(x => (float)x).ToList();
            var path = new PathResult { BeginDate = T0, EndDate = T0.AddMilliseconds(250 * 7) };
            path.Trends[CutResultTrendType.TMachineX_D].AddRange(xs);
            path.Trends[CutResultTrendType.TMachineY_D].AddRange(xs.Select(_ => 0f));
            path.Trends[CutResultTrendType.TMachineZ_D].AddRange(xs.Select(_ => 10f));
            path.AddAxisInfos.Add(new AddAxisInfo("W1") { IsAxisPt = true, OnlyAxisName = "W" });
            path.AddAxisTrends[0] = xs.Select(_ => 2f).ToList();
            path.AddAxisCount = 1;
            var result = new CutResult(new MachineInfo { McId = "mc1" }) { BeginDate = path.BeginDate, EndDate = path.EndDate };
            result.PathResults[0] = path;
            var opes = new Operations();
            opes.AddPath(0);
            opes.PathItems[0][T0.Date] = new List<Operation>
            {
                new Operation { BeginDate = T0, EndDate = T0.AddMilliseconds(750), Type = OperationType.RouterContour },
                new Operation { BeginDate = T0.AddMilliseconds(751), EndDate = T0.AddSeconds(10), Type = OperationType.RouterAreaLoop },
            };
            typeof(CutResult).GetProperty("GetOpes", Private).SetValue(result, opes);
            return result;
        }

        T Field<T>(string name) => (T)typeof(CutPathGraphs).GetField(name, Private).GetValue(_graphs);
        CutPathGraphSeq Seq => (CutPathGraphSeq)typeof(CutPathGraphs).GetProperty("Seq", Private).GetValue(_graphs);
        void Call(string handler) => typeof(CutPathGraphs).GetMethod(handler, Private).Invoke(_graphs, new object[] { null, EventArgs.Empty });
        List<LinearPath> Lines => Field<CutPath3DGraph>("graph3D").Entities.OfType<LinearPath>().ToList();

        /// <summary> Opens the control on the result and waits until the 3D graph has drawn its path. </summary>
        void Open(Ralvero.VALVARIO.KMLib.Km3D.Parts3DEntitySource workModel = null)
        {
            var config = new CutPathGraphConfig { Coordinate = McAxisCoordinate.TOffsetMachine, DifThresholdPer = 100, AnimSpeedPer = 100, AnimRangeSec = 10 };
            config.Items[OperationType.RouterContour].Visible = true;
            config.Items[OperationType.RouterContour].Color = Color.Red;
            config.Items[OperationType.RouterAreaLoop].Visible = true;
            config.Items[OperationType.RouterAreaLoop].Color = Color.Blue;
            _form.Controls.Add(_graphs);
            _form.Show();
            var result = Result();
            result.Parts3DEntitySource = workModel;
            _graphs.Init(new CutResultSeq(result, 0, Tool.InvalidNo), config);
            var until = DateTime.Now.AddSeconds(20);
            while (Lines.Count == 0 && DateTime.Now < until) Application.DoEvents();
        }

        // The control opens on a cut result and draws one line for each run of an operation in its colour, the
        // machine axes laid on the screen axes (a machining machine lies horizontal: machine Z on screen X, machine X
        // on screen Y), Z corrected by the machine's added axis (here subtracted: 10 - 2).
        [Fact]
        public void TheControlDrawsThePathAsLinesOfTheOperations()
        {
            Open();

            Assert.Equal(new[] { Color.Red, Color.Blue }, Lines.Select(x => x.Color));
            Assert.Equal(new double[] { 0, 1, 2, 3, 4 }, Lines[0].Vertices.Select(p => p.Y));
            Assert.Equal(new double[] { 4, 5, 6, 7 }, Lines[1].Vertices.Select(p => p.Y));
            Assert.All(Lines.SelectMany(x => x.Vertices), p => Assert.Equal(8, p.X));
            Assert.True(_graphs.ToolBarEnabled);
        }

        // In movie mode playing starts over from the path's first time; each timer tick moves on by the tick at
        // AnimSpeedPer %, only the path up to there is drawn with a dot at its head, and at the last time it stops.
        [Fact]
        public void TheMovieStepsThroughThePathAndStopsAtTheEnd()
        {
            Open();
            Field<CheckBox>("chkMovieMode").Checked = true;
            Call("btnPlayPause_Click");
            for (var i = 0; i < 6; i++) Call("tmrRefreshForMovie_Tick");

            Assert.True(Seq.Moving);
            Assert.Equal(new double[] { 0, 1, 2 }, Assert.Single(Lines).Vertices.Select(p => p.Y));
            Assert.Equal(2, Field<CutPath3DGraph>("graph3D").Entities.OfType<devDept.Eyeshot.Entities.Point>().Single().Vertices[0].Y);

            for (var i = 0; i < 30; i++) Call("tmrRefreshForMovie_Tick");

            Assert.False(Seq.Moving);
            Assert.Equal(T0.AddMilliseconds(1750).TimeOfDay.TotalSeconds, Seq.EndSec, 6);
            Assert.Equal(2, Lines.Count);
        }

        // The result's work model is editable by numbers: a move goes along the machine axis (machine X on screen Y
        // here), and cancelling puts the model back where editing began and leaves editing.
        [Fact]
        public void CancellingTheWorkEditPutsTheModelBack()
        {
            var obj = new MemoryStream(System.Text.Encoding.ASCII.GetBytes("v 0 0 0\nv 10 0 0\nv 0 20 0\nf 1 2 3\n"));
            Open(new Ralvero.VALVARIO.KMLib.Km3D.Parts3DEntitySource(Ralvero.VALVARIO.KMLib.Controls.FileType.OBJ, obj));
            var model = Field<CutPath3DGraph>("graph3D").WorkModel.Single();

            Call("BtnStartEditingWorkPosition_Click");
            Field<NumericUpDown>("numAdjustMoveX").Value = 5;
            Call("btnAdjustMoveXp_Click");

            Assert.True(_graphs.IsWorkEditingMode);
            Assert.Equal(new double[] { 5, 5, 25 }, model.Vertices.Select(p => p.Y));

            Call("BtnCancelEditingWorkPosition_Click");

            Assert.False(_graphs.IsWorkEditingMode);
            Assert.Equal(new double[] { 0, 0, 20 }, model.Vertices.Select(p => p.Y));
        }
    }
}
