/*
 * Maps a floor plan by Id. Image has no Column attribute, so it is not mapped.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class FloorPlanInfo
    {
        public System.Drawing.Image Image { get; set; }
        [Column] public string Id { get; set; }
    }
}
