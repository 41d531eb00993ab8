using System.ComponentModel;
using GalleVio.AzureDb.SearchConditions.Plugin;
using Newtonsoft.Json;

namespace GalleVio.AutomaticProductionLoads
{
    /// <summary>
    /// What a planned load is for: a part's process, or a main program when no part and process are given.
    /// As a dictionary key in JSON it is its JSON text (ToString), read back by the converter; as a value, an object.
    /// </summary>
    [TypeConverter(typeof(SearchConditionInfoConverter)), JsonObject]
    public class ScheduleDataKey
    {
        public string PartsNum { get; set; } = "";
        public string ProcessName { get; set; } = "";
        public string MainProgramName { get; set; } = "";

        /// <summary>Without a parts number and a process name only the main program names the work.</summary>
        public bool UseMainProgram() => string.IsNullOrEmpty(PartsNum) || string.IsNullOrEmpty(ProcessName);

        public override bool Equals(object obj) =>
            obj is ScheduleDataKey k && k.PartsNum == PartsNum && k.ProcessName == ProcessName && k.MainProgramName == MainProgramName;

        public override int GetHashCode() => (PartsNum ?? "").GetHashCode() ^ (ProcessName ?? "").GetHashCode() * 31 ^ (MainProgramName ?? "").GetHashCode() * 17;

        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}
