using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Newtonsoft.Json.Linq;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMV.Forms;
using Xunit;

namespace Ralvero.Tests.KMV
{
    /// <summary>The viewer's own jobs, run in the started viewer against the server stand-in.</summary>
    [Collection("Viewer")]
    public class ViewerJobTests
    {
        readonly ViewerFixture _viewer;
        public ViewerJobTests(ViewerFixture viewer) { _viewer = viewer; }

        // The history search window searches the stored process ends of the condition's date range through its editor.
        [Fact]
        public void TheHistorySearchFindsTheProcessEndsOfTheDateRange()
        {
            _viewer.Server.Store.Put("ProcessEnd", "in", new JObject { ["StartDate"] = new DateTime(2026, 3, 2, 8, 0, 0), ["WorkPartsNo"] = "P-1" });
            _viewer.Server.Store.Put("ProcessEnd", "out", new JObject { ["StartDate"] = new DateTime(2026, 5, 2, 8, 0, 0), ["WorkPartsNo"] = "P-2" });
            using var form = new HistoryDataSearchForm();
            form.InitTypeAndCondition(MessageType.ProcessEnd, new ProcessEndSearchCondition { FromDate = new DateTime(2026, 3, 1), ToDate = new DateTime(2026, 3, 31) });
            form.Init(false);

            var (rows, count, _) = form.GetData(1);

            Assert.Equal(1, count);
            Assert.Equal("P-1", rows.Cast<ProcessEndColumns>().Single().WorkPartsNo);
        }

        // The machine position editor registers the pin, finds it again, and deletes it.
        [Fact]
        public void TheMachinePositionIsRegisteredReadAndDeleted()
        {
            var mc = new MachineInfo { McId = "mc-pos", Name = "M1" };
            new McPositionEditSeq(mc).Register(new LatLng { Lat = 35.1, Lng = 136.9 });

            var seq = new McPositionEditSeq(mc);
            seq.Reset();
            Assert.Equal((35.1, 136.9), (seq.LatLng.Lat, seq.LatLng.Lng));

            seq.Delete();
            seq.Reset();
            Assert.False(seq.LatLng.IsValid);
        }
    }
}
