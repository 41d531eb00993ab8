using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class PartsNoFormat
    {
        [Column] public string NoFormat { get; set; }
        [Column] public bool IsAllData { get; set; }
    }
}
