/*
 * Maps UserUsageMaterial rows, each carrying a WorkMaterialId, through LINQ to SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class UserUsageMaterial
    {
        [Column] public string WorkMaterialId { get; set; }
    }
}
