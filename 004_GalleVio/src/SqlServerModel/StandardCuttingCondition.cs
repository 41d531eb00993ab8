using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>A tool's standard cutting condition (the maker's cutting speed and feeds).</summary>
    [Table]
    public class StandardCuttingCondition
    {
        [Column] public double CutSpeed { get; set; }
        [Column] public double MmPerRev { get; set; }
        [Column] public double MmPerTooth { get; set; }
    }
}
