using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class WelderAbnormalPreDetConfig : PropertiesConfigBase
    {
        [Column] public bool AbnormalDetEnabled { get; set; }
        [Column] public string McId { get; set; }
        [Column] public string AbnormalDetExpId { get; set; }
    }
}
