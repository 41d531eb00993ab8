using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class MachinerySchedule
    {
        [Column] public DateTime StartDate { get; set; }
        [Column] public string McId { get; set; }
    }
}
