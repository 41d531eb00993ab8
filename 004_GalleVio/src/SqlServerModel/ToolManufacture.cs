using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ToolManufacture
    {
        [Column] public string TagStr { get; set; }
        [Column] public string JapaneseStr { get; set; }
        [Column] public string EnglishStr { get; set; }
        [Column] public string Id { get; set; }
    }
}
