using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class CycleTimeAnalysisHistoryData
    {
        [Column] public string McId { get; set; }
    }
}
