/*
 * A tool's life record on one machine path, holding its identity, life settings and values, and
 * flags. EqualsToolInfo compares all fourteen columns one by one, so two records count as equal
 * only when every column matches.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ToolLife
    {
        /// <summary>
        /// EqualsToolInfo compares these doubles exactly with ==, so 0.1 + 0.2 and 0.3 count as
        /// different values.
        /// </summary>
        [Column] public double LifePercent { get; set; }
        [Column] public string McId { get; set; }
        [Column] public int PathNo { get; set; }
        [Column] public double ToolDia { get; set; }
        [Column] public string ToolName { get; set; }
        [Column] public string ToolNo { get; set; }
        [Column] public bool ToolLifeNotSet { get; set; }
        [Column] public bool ToolAutoManageEnabled { get; set; }
        [Column] public Enums.ToolChangeValueType ToolLifeType { get; set; }
        [Column] public double ToolLifeValue { get; set; }
        [Column] public double ToolLifeConfigValue { get; set; }
        [Column] public double CutForceLifeValue { get; set; }
        [Column] public double CutForceLifeConfigValue { get; set; }
        /// <summary>
        /// This is the last of the columns EqualsToolInfo checks; a column added to this class
        /// takes part in that check only once the method names it too.
        /// </summary>
        [Column] public bool ToolIsH { get; set; }

        /// <summary>Same tool (machine, path, number) with the same name, settings and life values.</summary>
        public bool EqualsToolInfo(ToolLife other) =>
            McId == other.McId && PathNo == other.PathNo && ToolNo == other.ToolNo && ToolName == other.ToolName
            && ToolDia == other.ToolDia && LifePercent == other.LifePercent && ToolLifeNotSet == other.ToolLifeNotSet
            && ToolAutoManageEnabled == other.ToolAutoManageEnabled && ToolLifeType == other.ToolLifeType
            && ToolLifeValue == other.ToolLifeValue && ToolLifeConfigValue == other.ToolLifeConfigValue
            && CutForceLifeValue == other.CutForceLifeValue && CutForceLifeConfigValue == other.CutForceLifeConfigValue
            && ToolIsH == other.ToolIsH;
    }
}
