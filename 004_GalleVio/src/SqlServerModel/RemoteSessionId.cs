using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class RemoteSessionId
    {
        [Column] public string Id { get; set; }
        [Column] public bool IsDefault { get; set; }
    }
}
