/*
 * A production schedule row holding its id, update time, schedule and CSV names, and the
 * IsAutoUploadData flag.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ProductionScheduleCsvInfo
    {
        [Column] public string Id { get; set; }
        [Column] public DateTime UpdateDate { get; set; }
        [Column] public string ScheduleName { get; set; }
        [Column] public string CsvName { get; set; }
        [Column] public bool IsAutoUploadData { get; set; }

        /// <summary>The name shown for the schedule the server makes by itself.</summary>
        public static string AutoScheduleDisplayName => PipeApp.ResStr.Get(nameof(ProductionScheduleCsvInfo), 1);

        /// <summary>
        /// MemberwiseClone copies each field, so setting a property on the copy leaves the original
        /// as it was.
        /// </summary>
        public ProductionScheduleCsvInfo Clone() => (ProductionScheduleCsvInfo)MemberwiseClone();
    }
}
