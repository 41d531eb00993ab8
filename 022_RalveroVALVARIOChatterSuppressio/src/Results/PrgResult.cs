/*
 * Result data for one spindle speed variation run, with no logic of its own. BaseCodes and
 * AfterCodes hold the program code before and after the change, keyed by string. PtPrgInfos lists
 * the new sub-programs. DisplayResults holds the speed graphs per axis combination. ChangeBlockNos
 * lists the block sets that were altered. The macro numbers are kept as strings here, unlike the
 * integer fields of PrgCondition.
 */
using System.Collections.Generic;
using GalleVio.ChipFragmentationPrgs;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.CreateChipFrags;

namespace Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Results
{
    /// <summary>The programs made for one condition: the changed programs before and after, and the new sub-programs.</summary>
    public class PrgResult
    {
        public OutFormatType OutFormatType { get; set; }
        public bool IsLatch { get; set; }
        public bool IsOm { get; set; }
        /// <summary>
        /// Get-only, so callers fill this same dictionary instead of replacing it; the same holds
        /// for AfterCodes and ChangeBlockNos.
        /// </summary>
        public Dictionary<string, McPrgCode> BaseCodes { get; } = new Dictionary<string, McPrgCode>();
        public Dictionary<string, McPrgCode> AfterCodes { get; } = new Dictionary<string, McPrgCode>();
        public List<PtPrgInfo> PtPrgInfos { get; set; } = new List<PtPrgInfo>();
        /// <summary>
        /// Keyed by axis combination, so there is at most one drawn result for each PrgAxisType.
        /// </summary>
        public Dictionary<PrgAxisType, DisplayResult> DisplayResults { get; set; } = new Dictionary<PrgAxisType, DisplayResult>();
        public List<PrgBlockSet> ChangeBlockNos { get; } = new List<PrgBlockSet>();
        public string MacroNo { get; set; } = "";
        public string FixedCycleMacroNo { get; set; } = "";
    }

    /// <summary>A generated sub-program.</summary>
    public class PtPrgInfo
    {
        public string PrgName { get; set; } = "";
        /// <summary>
        /// No initializer: this is null until it is set.
        /// </summary>
        public McPrgCode PrgCode { get; set; }
    }

    /// <summary>What is drawn for one axis.</summary>
    public class DisplayResult
    {
        public GraphValues GraphValues { get; set; }
        public bool SpeedIsRpm { get; set; }
        public PtPrgInfo FragPrg { get; set; }
    }

    /// <summary>Spindle speed over time, with and without the variation.</summary>
    public class GraphValues
    {
        /// <summary>
        /// Both graphs start null; GraphBefo is the curve without the variation.
        /// </summary>
        public XyList<double> GraphAfter { get; set; }
        public XyList<double> GraphBefo { get; set; }
    }

    /// <summary>The axes a block moves, as one value.</summary>
    public enum PrgAxisType
    {
        /// <summary>
        /// Each member lists the McAxisType values it covers in its KeyValue attribute (XZ carries
        /// X and Z). Every member shares the same "GraphAxisLabel" key value.
        /// </summary>
        [KeyValue("Name", 1), KeyValue("GraphAxisLabel", 8), KeyValue(nameof(McAxisType), new[] { McAxisType.X })] X,
        [KeyValue("Name", 2), KeyValue("GraphAxisLabel", 8), KeyValue(nameof(McAxisType), new[] { McAxisType.Y })] Y,
        [KeyValue("Name", 3), KeyValue("GraphAxisLabel", 8), KeyValue(nameof(McAxisType), new[] { McAxisType.Z })] Z,
        [KeyValue("Name", 4), KeyValue("GraphAxisLabel", 8), KeyValue(nameof(McAxisType), new[] { McAxisType.X, McAxisType.Y })] XY,
        [KeyValue("Name", 5), KeyValue("GraphAxisLabel", 8), KeyValue(nameof(McAxisType), new[] { McAxisType.X, McAxisType.Z })] XZ,
        [KeyValue("Name", 6), KeyValue("GraphAxisLabel", 8), KeyValue(nameof(McAxisType), new[] { McAxisType.Y, McAxisType.Z })] YZ,
        [KeyValue("Name", 7), KeyValue("GraphAxisLabel", 8), KeyValue(nameof(McAxisType), new[] { McAxisType.X, McAxisType.Y, McAxisType.Z })] XYZ,
    }
}
