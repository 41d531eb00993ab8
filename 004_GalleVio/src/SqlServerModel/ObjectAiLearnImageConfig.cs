using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ObjectAiLearnImageConfig : PropertiesConfigBase
    {
        [Column] public string ImageId { get; set; }
        [Column] public ObjectAiLearnAnnotInfo AnnotInfo { get; set; } = new ObjectAiLearnAnnotInfo();
        [Column] public string ProjectId { get; set; }
    }
}
