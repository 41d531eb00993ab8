/*
 * Maps one machine indicator row: its settings held as bytes in ConfigBinary, the machine and its
 * place, the target and aggregate types with their target value, and the part, process and main
 * program it concerns.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class McIndicatorInfo
    {
        [Column] public byte[] ConfigBinary { get; set; }
        [Column] public string IndicatorName { get; set; }
        [Column] public string Id { get; set; }
        [Column] public string McId { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Company { get; set; }
        [Column] public string Factory { get; set; }
        [Column] public string Building { get; set; }
        [Column] public string LineName { get; set; }
        [Column] public string MachineryName { get; set; }
        [Column] public DateTime UpdateDate { get; set; }
        [Column] public McIndicators.IndicatorTargetType TargetType { get; set; }
        [Column] public string TargetValue { get; set; }
        [Column] public McIndicators.IndicatorAggregateType AggregateType { get; set; }
        [Column] public string PartsNum { get; set; }
        [Column] public string PartsName { get; set; }
        [Column] public string ProcessName { get; set; }
        [Column] public string MainPrgName { get; set; }

        /// <summary>A fresh id for a new indicator.</summary>
        public static string NewId => Guid.NewGuid().ToString();

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same ConfigBinary array.
        /// Changing a byte in one changes the other, while assigning new values to the string
        /// fields does not.
        /// </summary>
        public McIndicatorInfo Clone() => (McIndicatorInfo)MemberwiseClone();
    }
}
