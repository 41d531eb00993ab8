using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ToolCategory
    {
        [Column] public string StandardFeedRateExpression { get; set; }
        [Column] public bool IsMillingCutter { get; set; }
        [Column] public string StandardConditionPriorityExpression { get; set; }
        [Column] public bool IsLatch { get; set; }
        [Column] public string No { get; set; }
    }
}
