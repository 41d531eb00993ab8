using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class DataAttributeInfo
    {
        [Column] public int ID { get; set; }
        /// <summary>The attribute is this login's own (not one shared with it).</summary>
        [Column] public bool IsMyAttribute { get; set; }
    }
}
