using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class WorkMaterial
    {
        [Column] public string Id { get; set; }
        [Column] public bool SetAutoMaterialCodeDisable { get; set; }
        [Column] public string Name { get; set; }

        /// <summary>The none entry has no id.</summary>
        public bool IsNone => string.IsNullOrEmpty(Id);
    }
}
