using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin
{
    /// <summary>
    /// Heat-stress levels from Danger (0) to Caution (3), with Unknown last; each carries a numeric
    /// Name key.
    /// </summary>
    internal enum WbgtLevel
    {
        [KeyValue("Name", 2)]
        Danger = 0,
        [KeyValue("Name", 3)]
        HighAlert = 1,
        [KeyValue("Name", 4)]
        Alert = 2,
        [KeyValue("Name", 5)]
        Caution = 3,
        [KeyValue("Name", 6)]
        Unknown = 4,
    }
}
