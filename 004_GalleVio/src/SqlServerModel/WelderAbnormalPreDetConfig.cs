/*
 * Configures abnormal-weld pre-detection for one machine: whether it runs, which experiment
 * supplies the statistics, the daily warning count, and a Caution coefficient per trend that
 * defaults to 3 for every judged trend. AbnormalCoeffDict reshapes those coefficients into a
 * level-keyed form.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using GalleVio.Enums;
using Ralvero.VALVARIO.KMLib.Enums;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class WelderAbnormalPreDetConfig : PropertiesConfigBase
    {
        [Column] public bool AbnormalDetEnabled { get; set; }
        [Column] public string McId { get; set; }
        [Column] public string AbnormalDetExpId { get; set; }
        /// <summary>Abnormal welds in a day from which the day warns.</summary>
        [Column] public int WarningCount { get; set; } = 1;
        /// <summary>Width of the Caution band in sigmas, per trend.</summary>
        public Dictionary<CutResultTrendType, double> CautionCoeffs { get; set; } = WelderAbnormalDetData.AbnormalLvTypes.ToDictionary(x => x, x => 3d);

        /// <summary>
        /// Builds new dictionaries on each call, with only the Caution level filled: {Length: 3}
        /// becomes {Length: {Caution: 3}}.
        /// </summary>
        public Dictionary<CutResultTrendType, Dictionary<WelderAbnormalLvType, double>> AbnormalCoeffDict() =>
            CautionCoeffs.ToDictionary(x => x.Key, x => new Dictionary<WelderAbnormalLvType, double> { [WelderAbnormalLvType.Caution] = x.Value });
    }
}
