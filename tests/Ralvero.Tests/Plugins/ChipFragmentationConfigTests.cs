/*
 * Writes a chip-fragmentation config's program condition to a temp ini file and reads it into a
 * new config, checking that each value set on the condition comes back.
 */
using System.IO;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs;
using Xunit;
using ChipConfig = Ralvero.VALVARIO.ChipFragmentationPrgPlugin.Config;

namespace Ralvero.Tests.Plugins
{
    public class ChipFragmentationConfigTests
    {
        [Fact]
        public void ConditionReadsBackFromTheIniFile()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            var config = new ChipConfig();
            config.PrgCondition.MtType = MtType.TT;
            config.PrgCondition.FreqRate = 1.5;
            config.PrgCondition.FeedUnit = FeedUnitType.PerMin;
            config.PrgCondition.SubProgramNo = "5000";
            Assert.True(config.Write(path));

            var read = new ChipConfig();
            Assert.True(read.Read(path));
            // Deleted right after reading, so the asserts below never leave the temp file behind.
            File.Delete(path);
            // The TT machine type set above is checked through IsLathe rather than by comparing
            // the enum value.
            Assert.True(read.PrgCondition.IsLathe());
            Assert.Equal(1.5, read.PrgCondition.FreqRate);
            Assert.Equal(FeedUnitType.PerMin, read.PrgCondition.FeedUnit);
            Assert.Equal("5000", read.PrgCondition.SubProgramNo);
        }
    }
}
