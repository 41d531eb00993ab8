using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ToolSubstrate
    {
        [Column] public string Tag { get; set; }
        [Column] public string JapaneseStr { get; set; }
        [Column] public string EnglishStr { get; set; }
        [Column] public string No { get; set; }
    }
}
