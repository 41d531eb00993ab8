using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class WelderAbnormalDetData
    {
        [Column] public DateTimeOffset ProcessEndDate { get; set; }
        [Column] public DateTimeOffset ProcessStartDate { get; set; }
        [Column] public string PartsName { get; set; }
    }
}
