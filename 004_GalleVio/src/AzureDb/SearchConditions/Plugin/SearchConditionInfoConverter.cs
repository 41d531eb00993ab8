/*
 * Turns a search condition's stored JSON text back into an object of the type given to the
 * constructor; any source that is not a string is left to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;

namespace GalleVio.AzureDb.SearchConditions.Plugin
{
    /// <summary>Reads a <see cref="SearchConditionInfo{T}"/> (or a <see cref="AutomaticProductionLoads.ScheduleDataKey"/>) back from its JSON text.</summary>
    public class SearchConditionInfoConverter : TypeConverter
    {
        readonly Type type;

        /// <summary>
        /// TypeDescriptor passes the attributed type here, so one converter class serves each
        /// closed SearchConditionInfo type.
        /// </summary>
        public SearchConditionInfoConverter(Type type)
        {
            this.type = type;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            value is string json ? JsonConvert.DeserializeObject(json, type) : base.ConvertFrom(context, culture, value);
    }
}
