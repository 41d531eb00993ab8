/*
 * Maps one EnOcean sensor row: its name, its ids, its machine, the stored image count and the
 * sensor kind. WBGT_ANDON is the only kind EnOceanSensorType declares.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class EnOceanSensorInfo
    {
        [Column] public string Name { get; set; }
        [Column] public string Id { get; set; }
        [Column] public string DeviceId { get; set; }
        [Column] public string McId { get; set; }
        [Column] public int ImageCount { get; set; }
        [Column] public EnOceanSensorType Type { get; set; }
    }
}
