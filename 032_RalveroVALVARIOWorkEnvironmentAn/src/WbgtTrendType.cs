using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin
{
    /// <summary>
    /// Quantity a trend shows; WBGT's Name key is literal text, the others are numbers.
    /// </summary>
    internal enum WbgtTrendType
    {
        [KeyValue("Name", "WBGT")]
        Wbgt = 0,
        [KeyValue("Name", 1)]
        Temperature = 1,
        [KeyValue("Name", 2)]
        Humidity = 2,
    }
}
