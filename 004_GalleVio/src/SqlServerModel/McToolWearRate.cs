using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class McToolWearRate
    {
        [Column] public string ToolNo { get; set; }
        [Column] public string ProcessName { get; set; }
        [Column] public int PartsNum { get; set; }
        [Column] public string McId { get; set; }
    }
}
