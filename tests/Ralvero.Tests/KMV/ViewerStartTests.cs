using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV;
using Xunit;

namespace Ralvero.Tests.KMV
{
    /// <summary>A viewer plug-in as a plug-in DLL carries one (this test assembly, copied into the plug-in folder).</summary>
    public class TestViewerPlugin : Ralvero.VALVARIO.ViewerPluginBase.ViewerPluginBase
    {
        public override IList<MenuItem> GetMenuItems() => new List<MenuItem> { new MenuItem("test menu", () => { }) };
    }

    [Collection("Viewer")]
    public class ViewerStartTests
    {
        readonly ViewerFixture _viewer;
        public ViewerStartTests(ViewerFixture viewer) { _viewer = viewer; }

        // The viewer's start (ViewerFixture): the login given on the command line is saved and a second start without it
        // logs in with the saved one, the PC is authenticated (a master on the company network needs no token), the DB
        // manager starts and the plug-ins of <exe dir>/Plugins are loaded, where the build places every viewer plug-in DLL. (005, 021 and 032 hold WPF controls, which Mono lacks; 001
        // is a settings library.)
        [Fact]
        public void TheStartLogsInAuthenticatesThePcAndLoadsTheViewerPlugins()
        {
            Assert.True(_viewer.Started);
            Assert.True(Program.Service.IsConnected);
            Assert.IsType<ViewerHost>(Ralvero.VALVARIO.ViewerPluginBase.Program.Viewer);
            var loaded = Program.PluginMng.ViewerPlugins.Select(x => x.GetType().Assembly.GetName().Name).ToList();
            var expected = new[] { "AbnormalDetectionAiPlugin", "AndonPlugin", "AutomaticProductionLoadForecastPlugin", "ChatterSuppressionPrgPlugin", "EnOceanSensorDataPlugin",
                "McAccidentStatusPlugin", "McIndicatorMakePlugin", "McMaintenanceHistoryPlanPlugin", "ObjectAiLearnPlugin", "PowerTransitionPlugin", "ProductionPlanPlugin", "RemoteCameraPlugin",
                "ToolLifeMonitor", "WelderAbnormalAndonPlugin", "WelderProductivityPlugin", "WorkerLinkagePlugin" };
            Assert.Equal(new string[0], expected.Select(x => "Ralvero.VALVARIO." + x).Except(loaded).ToArray());
            Assert.Contains(Program.PluginMng.GetMenuItems(), x => x.Text == "test menu");
        }
    }
}
