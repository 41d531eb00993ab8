/*
 * One labelled box on a learning image: the tag it marks and its rectangle.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ObjectAiLearnLabelInfo
    {
        [Column] public string TagId { get; set; }
        public System.Drawing.Rectangle Rect { get; set; }
    }
}
