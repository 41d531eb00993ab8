using System;
using System.Collections.Generic;
using System.IO;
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

    [Collection("WinForms")]
    public class ViewerStartTests
    {
        // The build places every viewer plug-in DLL in <viewer exe dir>/Plugins; the start makes the viewer known to
        // them and loads each one whose key is the viewer's.
        [Fact]
        public void TheStartSetsTheHostAndLoadsTheViewerPluginsOfThePluginFolder()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "kmv" + Guid.NewGuid().ToString("N")));
            var plugins = dir.CreateSubdirectory("Plugins").FullName;
            var asm = typeof(TestViewerPlugin).Assembly.Location;
            File.Copy(asm, Path.Combine(plugins, Path.GetFileName(asm)));
            var built = Path.Combine(RepoDir(), "029_RalveroVALVARIOKMV", "bin", "Debug", "Plugins");
            var dlls = Directory.GetFiles(built, "*.dll");
            foreach (var dll in dlls) File.Copy(dll, Path.Combine(plugins, Path.GetFileName(dll)));
            Program.ExePath = dir.FullName;

            Program.InitPlugins();

            Assert.IsType<ViewerHost>(Ralvero.VALVARIO.ViewerPluginBase.Program.Viewer);
            var loaded = Program.PluginMng.ViewerPlugins.Select(x => x.GetType().Assembly.GetName().Name).ToList();
            Assert.Empty(dlls.Select(Path.GetFileNameWithoutExtension).Except(loaded));
            Assert.Contains(Program.PluginMng.GetMenuItems(), x => x.Text == "test menu");
            Program.PluginMng.Term();
            dir.Delete(true);
        }

        static string RepoDir()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "Ralvero.sln"))) d = d.Parent;
            return d.FullName;
        }
    }
}
