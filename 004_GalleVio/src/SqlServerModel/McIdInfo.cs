/*
 * Maps a machine id to its system number and name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class McIdInfo
    {
        [Column] public string McId { get; set; }
        [Column] public int SystemNo { get; set; }
        [Column] public string Name { get; set; }
    }
}
