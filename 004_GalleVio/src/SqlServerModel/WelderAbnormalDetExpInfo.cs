/*
 * Stores a detection experiment's statistics. The id is a LINQ to SQL column, while mean and sigma
 * per trend live in unmapped dictionaries, each starting at 0 for every trend in
 * WelderAbnormalDetData.AbnormalLvTypes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using Ralvero.VALVARIO.KMLib.Enums;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class WelderAbnormalDetExpInfo
    {
        [Column] public string Id { get; set; }
        /// <summary>Mean and standard deviation of each trend in the experiment.</summary>
        public Dictionary<CutResultTrendType, double> Mu { get; set; } = WelderAbnormalDetData.AbnormalLvTypes.ToDictionary(x => x, x => 0d);
        public Dictionary<CutResultTrendType, double> Sigma { get; set; } = WelderAbnormalDetData.AbnormalLvTypes.ToDictionary(x => x, x => 0d);

        /// <summary>
        /// Returns the Mu dictionary itself, so edits to the result change Mu.
        /// </summary>
        public Dictionary<CutResultTrendType, double> ParamsMu() => Mu;
        public Dictionary<CutResultTrendType, double> ParamsSigma() => Sigma;
    }
}
