using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class HighSpeedSamplingSetting : PropertiesConfigBase
    {
        [Column] public string Id { get; set; }
        [Column] public string SettingName { get; set; }
    }
}
