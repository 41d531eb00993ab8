using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>A machine's strokes (the X, Y, Z travel limits); null where not entered.</summary>
    [Table]
    public class McStrokes
    {
        [Column] public string McId { get; set; }
        [Column] public double? StrokeXMax { get; set; }
        [Column] public double? StrokeXMin { get; set; }
        [Column] public double? StrokeYMax { get; set; }
        [Column] public double? StrokeYMin { get; set; }
        [Column] public double? StrokeZMax { get; set; }
        [Column] public double? StrokeZMin { get; set; }
    }
}
