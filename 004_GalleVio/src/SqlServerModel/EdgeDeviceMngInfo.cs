using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class EdgeDeviceMngInfo
    {
        [Column] public string Id { get; set; }
        [Column] public string RunningPcName { get; set; }
        public static DateTime DbDefaultDate { get; set; }
        [Column] public string OperationWriteTime { get; set; }
        [Column] public DateTime PcRemovalDate { get; set; }
        [Column] public DateTime FirstAccessDate { get; set; }
        [Column] public string McId { get; set; }
        [Column] public int ImageCount { get; set; }
    }
}
