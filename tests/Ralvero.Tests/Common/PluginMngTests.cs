/*
 * Tests that PluginMng scans a folder holding a copy of this test assembly, keeps only the
 * plug-ins whose AuthenticationKey matches the key given to Init, and writes the class names it
 * found into a hint file. FlakyTestPlugin throws on construction while an AppDomain flag is set,
 * which lets a test make one scan fail and then check that the next Init scans the file again.
 */
using System;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;
using Xunit;

namespace Ralvero.Tests.Common
{
    // Declared first, so a failing scan stops before the plugins below.
    public class FlakyTestPlugin : PluginBase
    {
        public FlakyTestPlugin()
        {
            // The flag lives in the AppDomain's data slots, so a test can switch the failure on
            // and off without changing the copied assembly.
            if (AppDomain.CurrentDomain.GetData("FlakyTestPluginFails") != null)
                throw new FileNotFoundException("dependency missing");
        }
    }

    public class KeyedTestPlugin : PluginBase
    {
        public override string AuthenticationKey => "TestKey";
    }

    public class OtherKeyTestPlugin : PluginBase
    {
        public override string AuthenticationKey => "OtherKey";
    }

    public class PluginMngTests
    {
        // A fresh folder holding a copy of this test assembly, whose test plug-ins the scans find.
        private static string PluginFolderWithThisAssembly(out FileInfo hint)
        {
            // A new GUID folder per call keeps the tests from sharing a copy or a hint file.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var self = typeof(PluginMngTests).Assembly.Location;
            File.Copy(self, Path.Combine(dir, Path.GetFileName(self)));
            hint = new FileInfo(Path.Combine(dir, "hint", "PluginInitHint.ini"));
            return dir;
        }

        [Fact]
        public void LoadsOnlyPluginsWithTheKeyAndRemembersThemInTheHint()
        {
            var dir = PluginFolderWithThisAssembly(out var hint);

            var mng = new PluginMng();
            mng.Init(dir, "TestKey", hint);
            Assert.Equal(new[] { typeof(KeyedTestPlugin).FullName }, mng.Plugins.Select(x => x.GetType().FullName));

            var read = new PluginInitHint();
            Assert.True(read.Read(hint));
            // OtherKeyTestPlugin is listed even though its key does not match, so the hint holds
            // the classes found, not just the ones loaded.
            Assert.Contains(typeof(OtherKeyTestPlugin).FullName, read.Files.Single().ClassNames);

            // The second scan takes the class names from the hint.
            mng.Init(dir, "TestKey", hint);
            // After the second Init, the matching plug-in is still loaded only once.
            Assert.Single(mng.Plugins);
            mng.Term();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AFileWhoseScanFailedIsScannedAgainNextTime()
        {
            var dir = PluginFolderWithThisAssembly(out var hint);

            var mng = new PluginMng();
            // The flag is cleared in finally, so a throwing Init cannot leave later constructions
            // failing.
            AppDomain.CurrentDomain.SetData("FlakyTestPluginFails", true);
            try { mng.Init(dir, "TestKey", hint); }
            finally { AppDomain.CurrentDomain.SetData("FlakyTestPluginFails", null); }

            mng.Init(dir, "TestKey", hint);
            var read = new PluginInitHint();
            Assert.True(read.Read(hint));
            Assert.Contains(typeof(OtherKeyTestPlugin).FullName, read.Files.Single().ClassNames);
            Assert.Equal(new[] { typeof(KeyedTestPlugin).FullName }, mng.Plugins.Select(x => x.GetType().FullName));
            mng.Term();
            Directory.Delete(dir, true);
        }
    }
}
