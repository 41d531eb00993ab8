using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class CycleTimeAnalysisInfo
    {
        [Column] public string McId { get; set; }
        [Column] public string PartsName { get; set; }
    }
}
