/*
 * Stored settings of one object-detection learning project: its id and name, learning condition,
 * save flag, image and annotation counts, and the last image annotated.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ObjectAiLearnProjectConfig : PropertiesConfigBase
    {
        [Column] public string ProjectId { get; set; }
        /// <summary>
        /// Starts as a fresh, empty condition rather than null.
        /// </summary>
        [Column] public ObjectAiLearnCondition LearnCond { get; set; } = new ObjectAiLearnCondition();
        [Column] public bool IsSaved { get; set; }
        [Column] public int ImageCount { get; set; }
        [Column] public int AnnotatedCount { get; set; }
        [Column] public string LastAnnotatedImageId { get; set; }
        [Column] public string ProjectName { get; set; }
    }
}
