using System.Linq;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;
using Ralvero.Tests.KMV;
using Ralvero.VALVARIO.EdgeDeviceStatusPlugin;
using Ralvero.VALVARIO.KMLib.ManageEdgeDevices;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    /// <summary>
    /// The edge-device status plug-in's part that runs without WPF. Its andon (AndonSeq.Show) builds a form with a WPF
    /// list and per-device infos with a WPF brush, which Mono lacks: Show stops with a TypeLoadException before it
    /// loads a device, so the andon's device loading, its cap of 200 and the board are not tested.
    /// </summary>
    [Collection("Viewer")]
    public class EdgeDeviceStatusTests
    {
        readonly ViewerFixture _viewer;
        public EdgeDeviceStatusTests(ViewerFixture viewer) => _viewer = viewer;

        // The plug-in's menu item opens 003's edge-device list in the viewer, with the stand-in's devices and the andon
        // as the list's device action.
        [Fact]
        public void MenuItemOpensTheEdgeDeviceListWithTheAndonAction()
        {
            _viewer.Server.Store.Put(nameof(EdgeDeviceMngInfo), "eds1", JObject.FromObject(new EdgeDeviceMngInfo { Id = "eds1", RunningPcName = "PC-1" }));

            new ViewerPlugin().GetMenuItems().Single().Action();

            var form = Application.OpenForms.OfType<ManageEdgeForm>().Last();
            try
            {
                Application.DoEvents();
                Assert.Same(VALVARIO.KMV.Program.MainForm, form.MdiParent);
                Assert.NotNull(form.Seq.ShowAndonAction);
                Assert.True(form.Seq.HasData);
                Assert.Contains(form.Seq.GetDisplayData(""), x => x.Id == "eds1");
            }
            finally
            {
                form.Close();
            }
        }
    }
}
