using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ObjectAiLearnImageConfig : PropertiesConfigBase
    {
        [Column] public string ImageId { get; set; }
        [Column] public ObjectAiLearnAnnotInfo AnnotInfo { get; set; } = new ObjectAiLearnAnnotInfo();
        [Column] public string ProjectId { get; set; }
        /// <summary>Where the image (or the video it was taken from) was on the uploading PC.</summary>
        [Column] public string LocalFilePath { get; set; }
        [Column] public DateTime UploadDate { get; set; }

        /// <summary>Drops the labels whose tag the learning condition no longer has.</summary>
        public void ValidateAll(ObjectAiLearnCondition cond)
        {
            AnnotInfo ??= new ObjectAiLearnAnnotInfo();
            AnnotInfo.Labels.RemoveAll(x => cond.Tags.Any(t => t.TagId == x.TagId) == false);
        }
    }
}
