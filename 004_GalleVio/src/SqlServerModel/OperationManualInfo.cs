using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class OperationManualInfo
    {
        [Column] public string McId { get; set; }
    }
}
