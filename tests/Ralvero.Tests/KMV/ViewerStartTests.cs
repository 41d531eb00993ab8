using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

        // The built viewer's folder holds what the plug-ins it loads need (the tests' own folder holds everything): each
        // assembly they reference, and those assemblies' references, is beside the exe, in Plugins or in Mono's framework
        // (which has no WPF).
        [Fact]
        public void TheBuiltViewerHoldsWhatItsPluginsReference()
        {
            var bin = Path.Combine(ViewerFixture.RepoDir(), "029_RalveroVALVARIOKMV", "bin", "Debug");
            var framework = Path.GetDirectoryName(typeof(object).Assembly.Location);
            var dirs = new[] { bin, Path.Combine(bin, "Plugins"), framework, Path.Combine(framework, "Facades") };
            string Find(string name) => dirs.SelectMany(d => new[] { ".dll", ".exe" }.Select(x => Path.Combine(d, name + x))).FirstOrDefault(File.Exists);
            var todo = new Queue<string>(Program.PluginMng.ViewerPlugins.Select(x => Find(x.GetType().Assembly.GetName().Name)).Where(x => x?.StartsWith(bin) == true));
            var seen = new HashSet<string> { "PresentationCore", "PresentationFramework", "WindowsFormsIntegration" };
            var missing = new List<string>();
            while (todo.Count > 0)
                foreach (var name in Assembly.ReflectionOnlyLoadFrom(todo.Dequeue()).GetReferencedAssemblies().Select(x => x.Name).Where(seen.Add))
                    if (Find(name) is { } file) todo.Enqueue(file); else missing.Add(name);
            Assert.Empty(missing);
        }
    }
}
