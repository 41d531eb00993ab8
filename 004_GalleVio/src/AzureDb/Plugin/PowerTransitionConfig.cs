/*
 * Settings for a power transition view: a date span, a grouping, an aggregation type, and CO2 and
 * electricity price conversions, stored through the INI hooks of PropertiesConfigBase. Each hook
 * calls the base first and then handles the five conversion keys.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMVL;

namespace GalleVio.AzureDb.Plugin
{
    public class PowerTransitionConfig : PropertiesConfigBase
    {
        public DateTime SpanStart { get; set; }
        public DateTime SpanEnd { get; set; }
        public TransitionGroupType GroupType { get; set; } = TransitionGroupType.FACTORY;
        /// <summary>The aggregate search takes it as it is.</summary>
        public AggregateType AggregateType { get; set; } = AggregateType.Daily;
        /// <summary>
        /// This is get-only, so ReadInner fills this object in place instead of replacing it.
        /// </summary>
        public Co2EmissionConfig Co2Emission { get; } = new Co2EmissionConfig();
        public ElectricityPriceConfig ElectricityPrice { get; } = new ElectricityPriceConfig();

        protected override bool ReadInner(IniBase ini)
        {
            base.ReadInner(ini);
            // The defaults passed here match the property initializers: false, 0.0 and JPY.
            Co2Emission.IsEnabled = ini.GetValue("Co2Emission.IsEnabled", false);
            Co2Emission.Coefficient = ini.GetValue("Co2Emission.Coefficient", 0.0);
            ElectricityPrice.IsEnabled = ini.GetValue("ElectricityPrice.IsEnabled", false);
            ElectricityPrice.PricePerUnit = ini.GetValue("ElectricityPrice.PricePerUnit", 0.0);
            ElectricityPrice.CurrencyType = ini.GetValue("ElectricityPrice.CurrencyType", CurrencyType.JPY);
            // The base result is not used; this override returns true.
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            base.WriteInner(ini, all);
            // These keys must match the ones in ReadInner exactly, or saved values will not load
            // back. The all flag only goes to the base.
            ini.SetValue("Co2Emission.IsEnabled", Co2Emission.IsEnabled);
            ini.SetValue("Co2Emission.Coefficient", Co2Emission.Coefficient);
            ini.SetValue("ElectricityPrice.IsEnabled", ElectricityPrice.IsEnabled);
            ini.SetValue("ElectricityPrice.PricePerUnit", ElectricityPrice.PricePerUnit);
            ini.SetValue("ElectricityPrice.CurrencyType", ElectricityPrice.CurrencyType);
            return true;
        }
    }

    /// <summary>CO2 conversion of the power sheet: value = power * Coefficient.</summary>
    public class Co2EmissionConfig
    {
        public bool IsEnabled { get; set; }
        public double Coefficient { get; set; }
    }

    /// <summary>Price conversion of the power sheet: value = power * PricePerUnit.</summary>
    public class ElectricityPriceConfig
    {
        public bool IsEnabled { get; set; }
        public double PricePerUnit { get; set; }
        public CurrencyType CurrencyType { get; set; } = CurrencyType.JPY;
    }

    /// <summary>
    /// JPY comes first, so it is also default(CurrencyType), the value 0.
    /// </summary>
    public enum CurrencyType { JPY, USD, EUR, }

    public static class CurrencyTypeMixIn
    {
        /// <summary>
        /// This is plain ToString, so the text is JPY, USD or EUR and changes with any member
        /// rename.
        /// </summary>
        public static string Name(this CurrencyType type) => type.ToString();
    }
}
