using System.ComponentModel;
using Newtonsoft.Json;

namespace GalleVio.AzureDb.SearchConditions.Plugin
{
    /// <summary>One filter of a search: whether it is on, and its value (empty in a new condition). Kept in settings as its JSON text; JSON and the service see it as an object.</summary>
    [TypeConverter(typeof(SearchConditionInfoConverter)), JsonObject]
    public class SearchConditionInfo<T> where T : new()
    {
        public bool Enabled { get; set; }
        public T Info { get; set; } = new T();

        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}
