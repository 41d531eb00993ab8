/*
 * Holds one weld's detection record. Process start, end and parts name are LINQ to SQL columns.
 * Per-trend values and abnormal levels are kept only in memory, because those dictionaries have no
 * Column attribute. Its static trend list seeds the per-trend dictionaries of the experiment and
 * pre-detection classes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using GalleVio.Enums;
using Ralvero.VALVARIO.KMLib.Enums;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class WelderAbnormalDetData
    {
        [Column] public DateTimeOffset ProcessEndDate { get; set; }
        [Column] public DateTimeOffset ProcessStartDate { get; set; }
        [Column] public string PartsName { get; set; }
        /// <summary>The measured value of each trend.</summary>
        public Dictionary<CutResultTrendType, double> Values { get; set; } = new Dictionary<CutResultTrendType, double>();
        /// <summary>
        /// Abnormal level per trend, keyed like Values; it starts empty.
        /// </summary>
        public Dictionary<CutResultTrendType, WelderAbnormalLvType> AbnormalLv { get; set; } = new Dictionary<CutResultTrendType, WelderAbnormalLvType>();

        /// <summary>The trends a weld is judged on.</summary>
        public static List<CutResultTrendType> AbnormalLvTypes { get; } = new List<CutResultTrendType>
            { CutResultTrendType.Length, CutResultTrendType.Current, CutResultTrendType.TipDressingCount };
    }
}
