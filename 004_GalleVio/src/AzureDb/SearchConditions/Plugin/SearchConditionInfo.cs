using System.ComponentModel;
using Newtonsoft.Json;

namespace GalleVio.AzureDb.SearchConditions.Plugin
{
    /// <summary>One filter of a search: whether it is on, and its value. Kept in settings as its JSON text; JSON and the service see it as an object.</summary>
    [TypeConverter(typeof(SearchConditionInfoConverter)), JsonObject]
    public class SearchConditionInfo<T>
    {
        public bool Enabled { get; set; }
        public T Info { get; set; }

        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}
