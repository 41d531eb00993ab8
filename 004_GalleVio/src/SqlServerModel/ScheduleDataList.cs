using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ScheduleDataList
    {
        [Column] public string CompValues { get; set; }
        [Column] public string Values { get; set; }
        public Dictionary<string, string> PartsNumNameSet { get; set; } = new Dictionary<string, string>();
    }
}
