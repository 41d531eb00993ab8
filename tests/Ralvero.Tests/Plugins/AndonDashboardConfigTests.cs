/*
 * Checks that a dashboard edit made on a DashboardConfig copy survives an ini-file round trip. The
 * copy is loaded from the plug-in config, edited, and copied back with CopyFrom. The config is
 * then written to a temp file and read into a fresh config, whose dashboard values are compared
 * with the edit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Dashboards;
using Xunit;
using AndonConfig = Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Config;

namespace Ralvero.Tests.Plugins
{
    public class AndonDashboardConfigTests
    {
        /// <summary>The window's copy is written back to the plug-in config, which keeps it in its file.</summary>
        [Fact]
        public void WindowCopyIsWrittenBackAndSaved()
        {
            var config = new AndonConfig();
            var copy = new DashboardConfig();
            // The copy starts from the config's own dashboard values before the edits below are
            // applied.
            copy.CopyFrom(config.DashboardConfig);
            copy.McIds = new List<string> { "M1", "M2" };
            copy.CurrentMcId = "M2";
            copy.StartDate = new DateTime(2026, 1, 1);
            copy.EndDate = new DateTime(2026, 1, 3);
            copy.GraphValueTypes[CutResultTrendType.Current] = GraphValueType.Line;
            config.DashboardConfig.CopyFrom(copy);

            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            Assert.True(config.Write(path));
            var read = new AndonConfig();
            Assert.True(read.Read(path));
            // The temp file is deleted before the asserts, so a failing assert leaves no file
            // behind.
            File.Delete(path);
            Assert.Equal(new[] { "M1", "M2" }, read.DashboardConfig.McIds);
            Assert.Equal("M2", read.DashboardConfig.CurrentMcId);
            // StartDate 1 January to EndDate 3 January is expected to give three dates: the 1st,
            // 2nd and 3rd, both ends counted.
            Assert.Equal(3, read.DashboardConfig.DateList.Count);
            Assert.Equal(GraphValueType.Line, read.DashboardConfig.GraphValueTypes[CutResultTrendType.Current]);
        }
    }
}
