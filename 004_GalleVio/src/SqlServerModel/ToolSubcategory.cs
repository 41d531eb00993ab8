using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ToolSubcategory
    {
        [Column] public string ParentCategoryNo { get; set; }
        [Column] public string Tag { get; set; }
        [Column] public string No { get; set; }
    }
}
