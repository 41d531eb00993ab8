using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class DataAttributeInfo
    {
        [Column] public int ID { get; set; }
    }
}
