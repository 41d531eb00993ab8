using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.Enums;

namespace GalleVio.SqlServerModel
{
    /// <summary>The life increase of one run per life type; every type has an entry (0 unless set).</summary>
    public class ToolWearRateDataConfig
    {
        public Dictionary<ToolChangeValueType, double> WearRateIncreaseValues { get; } =
            Enum.GetValues(typeof(ToolChangeValueType)).Cast<ToolChangeValueType>().ToDictionary(x => x, _ => 0.0);
    }
}
