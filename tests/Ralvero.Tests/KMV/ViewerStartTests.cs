using System;
using System.Collections.Generic;
using System.IO;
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

    public class ViewerStartTests
    {
        [Fact]
        public void TheStartSetsTheHostAndLoadsTheViewerPluginsOfThePluginFolder()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "kmv" + Guid.NewGuid().ToString("N")));
            var asm = typeof(TestViewerPlugin).Assembly.Location;
            File.Copy(asm, Path.Combine(dir.CreateSubdirectory("Plugins").FullName, Path.GetFileName(asm)));
            Program.ExePath = dir.FullName;

            Program.InitPlugins();

            Assert.IsType<ViewerHost>(Ralvero.VALVARIO.ViewerPluginBase.Program.Viewer);
            Assert.Equal(typeof(TestViewerPlugin).FullName, Assert.Single(Program.PluginMng.ViewerPlugins).GetType().FullName);
            Assert.Equal("test menu", Assert.Single(Program.PluginMng.GetMenuItems()).Text);
            Program.PluginMng.Term();
            dir.Delete(true);
        }
    }
}
