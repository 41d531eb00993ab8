/*
 * Checks that CopyFrom on a fresh PowerTransitionConfig brings over the grouping, the aggregation,
 * the CO2 switch and coefficient, and the price switch, unit price and currency from a filled
 * source.
 */
using GalleVio.AzureDb;
using GalleVio.AzureDb.Plugin;
using Ralvero.VALVARIO.KMVL;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    public class PowerTransitionConfigTests
    {
        /// <summary>PowerTransitionResult copies the form's config: grouping, unit, CO2 and price settings must all come across.</summary>
        [Fact]
        public void CopyFromTakesConversionSettings()
        {
            var src = new PowerTransitionConfig { GroupType = TransitionGroupType.LINE, AggregateType = AggregateType.Monthly };
            // The CO2 and price values sit on the nested Co2Emission and ElectricityPrice objects,
            // so the asserts also show whether CopyFrom carries these nested settings, not only
            // the top-level ones.
            src.Co2Emission.IsEnabled = true;
            src.Co2Emission.Coefficient = 0.45;
            src.ElectricityPrice.IsEnabled = true;
            src.ElectricityPrice.PricePerUnit = 27.5;
            src.ElectricityPrice.CurrencyType = CurrencyType.USD;

            var copy = new PowerTransitionConfig();
            copy.CopyFrom(src);

            Assert.Equal(TransitionGroupType.LINE, copy.GroupType);
            Assert.Equal(AggregateType.Monthly, copy.AggregateType);
            Assert.True(copy.Co2Emission.IsEnabled);
            Assert.Equal(0.45, copy.Co2Emission.Coefficient);
            Assert.True(copy.ElectricityPrice.IsEnabled);
            Assert.Equal(27.5, copy.ElectricityPrice.PricePerUnit);
            Assert.Equal(CurrencyType.USD, copy.ElectricityPrice.CurrencyType);
        }
    }
}
