using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ObjectAiLearnImageConfig : PropertiesConfigBase
    {
        [Column] public string ImageId { get; set; }
        [Column] public string AnnotInfo { get; set; }
        [Column] public string ProjectId { get; set; }
    }
}
