using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class TransferLinkInfo
    {
        [Column] public string Id { get; set; }
        public List<string> TargetMcIds { get; set; }
        [Column] public string TransferRobotId { get; set; }
    }
}
