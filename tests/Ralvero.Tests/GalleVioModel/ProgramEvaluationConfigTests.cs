using System.Linq;
using System.Text.RegularExpressions;
using GalleVio;
using GalleVio.ProgramEvaluations;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Welders;
using Xunit;

namespace Ralvero.Tests.GalleVioModel
{
    public class ProgramEvaluationConfigTests
    {
        static double WeightOf(ProgramEvaluationConfig c, ProgramEvaluationCategory category) =>
            c.Items.Where(x => x.Category == category).Sum(x => x.Weight);

        // The welder's default evaluation: each category's items weigh 1.0 in all, and each feature item
        // finds its own function rows in a welder program and no others.
        [Fact]
        public void WelderDefaultFindsFeatureRows()
        {
            var c = ProgramEvaluationConfig.CreateDefault(MachineMajorType.ArcWelder, false);
            Assert.Equal(0.5, c.Weights[ProgramEvaluationCategory.CycleTime]);
            foreach (var category in ProgramEvaluationCategoryMixIn.GetAll())
            {
                Assert.Equal(1.0, WeightOf(c, category), 9);
            }
            var program = new[] { "直線 P1 速度 F1 ", "KOM-MICS 機能[WireCut]", "KOM-MICS 機能[Retry662]", "KOM-MICS 機能[Retry666]" };
            var features = c.Items.OfType<ProgramEvaluationConfigItemOfJobCount>().Where(x => x.Category == ProgramEvaluationCategory.Feature).ToList();
            Assert.Equal(5, features.Select(x => x.Id).Distinct().Count());
            int Count(ProgramEvaluationFeature f) => program.Count(row => Regex.IsMatch(row, features.Single(x => x.Feature == f).Items.Single().Pattern.RemoveWPipe()));
            Assert.Equal(1, Count(ProgramEvaluationFeature.WireCut));
            Assert.Equal(2, Count(ProgramEvaluationFeature.InterruptRetry));
            Assert.Equal(0, Count(ProgramEvaluationFeature.Cleaner));
            // The tip-change registration item names its feature ChipChange and reads the welder's tip-change count.
            var tipChange = c.Items.Single(x => x.Category == ProgramEvaluationCategory.Comment && x.Feature == ProgramEvaluationFeature.ChipChange);
            Assert.Equal(3, new WelderConfigNull { TipChangeCount = 3 }.GetCount(tipChange.Feature.Value));
        }

        // A saved config comes back item by item from its modes; a file without weights takes 0.25 each.
        [Fact]
        public void SavedConfigReadsBack()
        {
            var src = ProgramEvaluationConfig.CreateDefault(MachineMajorType.ArcWelder, false);
            var ini = new IniOnMemory();
            src.Write(ini, true);
            var dst = new ProgramEvaluationConfig();
            dst.Read(ini);
            Assert.Equal(src.Items.Select(x => x.Mode), dst.Items.Select(x => x.Mode));
            var feature = Assert.IsType<ProgramEvaluationConfigItemOfJobCount>(dst.Items.First(x => x.Feature == ProgramEvaluationFeature.GasCheck && x.Category == ProgramEvaluationCategory.Feature));
            Assert.Equal(src.Items.OfType<ProgramEvaluationConfigItemOfJobCount>().First(x => x.Feature == ProgramEvaluationFeature.GasCheck).Items[0].Pattern, feature.Items[0].Pattern);
            Assert.Equal(0.1, dst.Weights[ProgramEvaluationCategory.Comment]);

            var empty = new ProgramEvaluationConfig();
            empty.Read(new IniOnMemory());
            Assert.Empty(empty.Items);
            Assert.All(ProgramEvaluationCategoryMixIn.GetAll(), x => Assert.Equal(0.25, empty.Weights[x]));
        }

        // Machining centres reach a feature weight of 1.0 only with the FANUC macro item; other machines get no items.
        [Fact]
        public void McDefaultDependsOnFanuc()
        {
            Assert.Equal(0.9, WeightOf(ProgramEvaluationConfig.CreateDefault(MachineMajorType.Machine, false), ProgramEvaluationCategory.Feature), 9);
            Assert.Equal(1.0, WeightOf(ProgramEvaluationConfig.CreateDefault(MachineMajorType.Machine, true), ProgramEvaluationCategory.Feature), 9);
            var other = ProgramEvaluationConfig.CreateDefault(MachineMajorType.IotPositioner, false);
            Assert.Empty(other.Items);
            Assert.Equal(4, other.Weights.Count);
        }
    }
}
