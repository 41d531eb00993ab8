/*
 * Tests the abnormal-detection plug-in's multi-machine auto learning and its value filter against
 * a local GalleVio server. Each test gets its own server under a fresh temp folder. Its store is
 * seeded with an account and two enabled machines, and the web service logs in to it before the
 * app is initialized, so the sequences under test read and write through that server. The learning
 * tests call Learn and then check the stored result, either on the same sequence or on a new one
 * loaded with the same key. The filter test uses no server data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Sockets;
using GalleVio;
using GalleVio.Ai;
using Newtonsoft.Json.Linq;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.AbnormalDetectionAiPlugin;
using Ralvero.VALVARIO.KMLib;
using Xunit;
using Server = GalleVioServer.Server;

namespace Ralvero.Tests.Plugins
{
    [Collection("WinForms")]
    public class AbnormalDetectionTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps each test's server store and app folders apart.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ad" + Guid.NewGuid().ToString("N"));
        private readonly Server _server;
        private readonly WebService _service = new WebService(true, false, "Test", "", default(MachineMajorType), false);

        public AbnormalDetectionTests()
        {
            // Binding port 0 lets the OS choose a free port; the listener is stopped at once so
            // the server can bind that port itself.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            _server = new Server(Path.Combine(_dir, "server"), port);
            // The store is filled before Start, and this account must match the user and password
            // passed to InitIgnoreException below.
            _server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
            foreach (var mc in new[] { "mc1", "mc2" })
                _server.Store.Put("MachineInfo", mc, new JObject { ["McId"] = mc, ["Name"] = mc, ["Enabled"] = true });
            _server.Start();
            _service.InitIgnoreException("user", "pw", _server.Url);
            // App.Initialize receives the service only after it has logged in to the server's URL.
            App.Initialize(Path.Combine(_dir, "AppData"), "Test", Path.Combine(_dir, "Temp"), _service, null, _dir, null, null, null);
        }

        public void Dispose() { _service.Dispose(); _server.Dispose(); }

        // The auto learning sent for a learning result: the config goes to the server and each learning machine gets
        // a learning state; a new sequence on the same result finds both again.
        [Fact]
        public void SentAutoLearningStartsTheLearningMachinesAndIsFoundAgain()
        {
            var seq = new MultiAutoLearningSeq();
            seq.Load(new LearningResultKey { Id = "r1", Name = "spindle" });
            seq.Config.McIds = new List<string> { "mc1", "mc2" };
            seq.Config.LearningMcIds = new List<string> { "mc1" };
            seq.Config.ValueFilter.Enabled = true;
            seq.Learn();

            // Only mc1 is in LearningMcIds, so the info holds a single item, and it is in the
            // Learning state.
            var info = Assert.Single(seq.Info.Items);
            Assert.Equal(("mc1", AutoLearningState.Learning), (info.McId, info.State));
            var again = new MultiAutoLearningSeq();
            again.Load(new LearningResultKey { Id = "r1", Name = "spindle" });
            // The second sequence returns McIds through PrevConfig, while LearningMcIds and the
            // filter flag come back in Config.
            Assert.Equal(new[] { "mc1", "mc2" }, again.PrevConfig.McIds);
            Assert.Equal(new[] { "mc1" }, again.Config.LearningMcIds);
            Assert.True(again.Config.ValueFilter.Enabled);
            Assert.Equal(new[] { "mc1", "mc2" }, again.McDic.Keys.OrderBy(x => x));
        }

        // A machine that goes on learning keeps its state unless it is to learn again; one no longer learning drops out.
        [Fact]
        public void ResendingKeepsRelearnsAndDropsMachineStates()
        {
            var seq = new MultiAutoLearningSeq();
            seq.Load(new LearningResultKey { Id = "r1" });
            seq.Config.McIds = new List<string> { "mc1", "mc2" };
            seq.Config.LearningMcIds = new List<string> { "mc1", "mc2" };
            seq.Learn();
            var done = new DateTime(2024, 5, 1);
            // Writing the stored info with every item Completed makes the next Learn see finished
            // machines, and it keeps their state.
            _server.Store.Put("MultiAutoLearningInfo", "r1", JObject.FromObject(new MultiAutoLearningInfo
            {
                Id = "r1",
                Items = seq.Info.Items.Select(x => new AutoLearningInfo { McId = x.McId, State = AutoLearningState.Completed, EndDate = done }).ToList(),
            }));

            seq.Learn();
            Assert.All(seq.Info.Items, x => Assert.Equal(AutoLearningState.Completed, x.State));

            // mc1 is dropped from learning and mc2 is named for relearning. As a result, mc1's
            // item disappears, mc2 returns to Learning, and ReLearningMcIds is emptied by the
            // send.
            seq.Config.LearningMcIds = new List<string> { "mc2" };
            seq.ReLearningMcIds = new List<string> { "mc2" };
            seq.Learn();
            var info = Assert.Single(seq.Info.Items);
            Assert.Equal(("mc2", AutoLearningState.Learning), (info.McId, info.State));
            Assert.Empty(seq.ReLearningMcIds);
        }

        // Value1 op1 x op2 Value2 for each trend value, joined by the logical operator; a disabled filter passes all.
        [Fact]
        public void ValueFilterJoinsBothConditions()
        {
            var filter = new ValueFilterConfig
            {
                Item1 = new ValueFilterItem { Value1 = 10, Value2 = 20, ComparisonOp1 = ExpressionType.LessThan, ComparisonOp2 = ExpressionType.LessThanOrEqual },
                Item2 = new ValueFilterItem { Value1 = 0, Value2 = 1 },
            };
            // While the filter is disabled, IsMatch is true even for values outside both ranges.
            Assert.True(filter.IsMatch(-5, -5));

            filter.Enabled = true;
            // (20,1) passes both items. (10,1) fails because 10 < 10 is false. (15,2) passes item
            // one but still fails, so the default join needs both items.
            Assert.True(filter.IsMatch(20, 1));
            Assert.False(filter.IsMatch(10, 1));
            Assert.False(filter.IsMatch(15, 2));

            filter.LogicalOp = ExpressionType.OrElse;
            // With OrElse, 15 satisfies item one, so (15,2) matches. 25 fails item one and 2 fails
            // item two, so (25,2) does not.
            Assert.True(filter.IsMatch(15, 2));
            Assert.False(filter.IsMatch(25, 2));
        }
    }
}
