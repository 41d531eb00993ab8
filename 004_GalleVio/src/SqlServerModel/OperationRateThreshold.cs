using System.Collections.Generic;
using GalleVio.AzureDb;

namespace GalleVio.SqlServerModel
{
    /// <summary>The rate thresholds of each value type, as the server keeps them.</summary>
    public class OperationRateThreshold
    {
        public Dictionary<OperationRateValueType, OperationRateThresholdItems> Values { get; set; } = new Dictionary<OperationRateValueType, OperationRateThresholdItems>();

        public OperationRateThresholdItems this[OperationRateValueType type] => Values[type];
    }

    /// <summary>The threshold steps of one value type.</summary>
    public class OperationRateThresholdItems
    {
        public List<OperationRateThresholdItem> Items { get; set; } = new List<OperationRateThresholdItem>();
    }

    public class OperationRateThresholdItem
    {
        public double Max { get; set; }
    }
}
