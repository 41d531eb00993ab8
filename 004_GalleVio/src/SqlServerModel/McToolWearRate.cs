using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using GalleVio.Enums;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class McToolWearRate
    {
        [Column] public string ToolNo { get; set; }
        [Column] public string ProcessName { get; set; }
        [Column] public string PartsNum { get; set; }
        [Column] public string McId { get; set; }

        /// <summary>Without a parts number and a process name the rate belongs to a main program.</summary>
        public bool UseMainProgram() => string.IsNullOrEmpty(PartsNum) || string.IsNullOrEmpty(ProcessName);

        /// <summary>The life increase of one run of the process, per life type.</summary>
        public Dictionary<ToolChangeValueType, double> WearRateIncreaseValues { get; set; } = new Dictionary<ToolChangeValueType, double>();

        public ToolWearRateDataConfig GetToolWearRateConfig()
        {
            var config = new ToolWearRateDataConfig();
            foreach (var pair in WearRateIncreaseValues) config.WearRateIncreaseValues[pair.Key] = pair.Value;
            return config;
        }

        public void SetToolWearRateConfig(ToolWearRateDataConfig config) => WearRateIncreaseValues = new Dictionary<ToolChangeValueType, double>(config.WearRateIncreaseValues);
    }
}
