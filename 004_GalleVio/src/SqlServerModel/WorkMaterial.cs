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
        [Column] public string Standard { get; set; } = "";
        [Column] public string Group { get; set; } = "";
        [Column] public string Category { get; set; } = "";
        [Column] public string MaterialCode { get; set; } = "";

        /// <summary>The none entry has no id.</summary>
        public bool IsNone => string.IsNullOrEmpty(Id);

        /// <summary>The same material: the same name under the same standard, group and category.</summary>
        public bool EqualsMaterial(WorkMaterial other) =>
            other != null && Name == other.Name && Standard == other.Standard && Group == other.Group && Category == other.Category;
    }
}
