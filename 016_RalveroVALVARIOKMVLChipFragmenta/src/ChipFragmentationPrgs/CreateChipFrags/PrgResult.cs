/*
 * Holds what making programs for one condition produces, as plain settable data: the condition and
 * the settings copied from it, the block configs that were calculated, the program codes before
 * and after the change, the generated sub-programs, and the graph data for each axis. None of
 * these types computes anything. A caller fills a PrgResult and readers take its collections as
 * they are. The get-only dictionaries and block list are created with the object, so they are
 * never null and are filled in place rather than replaced.
 */
using System.Collections.Generic;
using GalleVio.ChipFragmentationPrgs;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;

namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.CreateChipFrags
{
    /// <summary>The programs made for one condition: the changed programs before and after, and the new sub-programs.</summary>
    public class PrgResult
    {
        public List<ChipFragPrgConfig> CalcConfigs { get; set; } = new List<ChipFragPrgConfig>();
        public PrgCondition BaseCondition { get; set; }
        /// <summary>
        /// Both code maps are get-only, so callers add entries by key. A second Add with the same
        /// key throws, while the indexer overwrites the entry.
        /// </summary>
        public Dictionary<string, McPrgCode> BaseCodes { get; } = new Dictionary<string, McPrgCode>();
        public Dictionary<string, McPrgCode> AfterCodes { get; } = new Dictionary<string, McPrgCode>();
        public OutFormatType OutFormatType { get; set; }
        public RotationType RotationType { get; set; }
        public double FreqRate { get; set; }
        public FeedUnitType FeedUnit { get; set; }
        public int TuneMacroNo { get; set; }
        public int AutoTuneMacroVarNo1ForEndTune { get; set; }
        public int AutoTuneMacroVarNo2ForEndWait { get; set; }
        public List<ChipFragPrgInfo> ChipFragPrgInfos { get; set; } = new List<ChipFragPrgInfo>();
        public List<ModalInfo> ModalInfos { get; set; } = new List<ModalInfo>();
        /// <summary>
        /// There is one entry for each vibration axis shown. Because it is keyed by axis, an axis
        /// holds at most one graph set and one sub-program.
        /// </summary>
        public Dictionary<ChipFragAxisType, DisplayTargetInfo> DispTargetInfos { get; } = new Dictionary<ChipFragAxisType, DisplayTargetInfo>();
        public List<PrgBlockSet> ChangeBlockNos { get; } = new List<PrgBlockSet>();
        /// <summary>
        /// Both macro numbers start as empty strings, not null, so they can be joined or compared
        /// without a null check.
        /// </summary>
        public string MacroNo { get; set; } = "";
        public string FixedCycleMacroNo { get; set; } = "";
        public double MaxFeedSpeed { get; set; }
    }

    /// <summary>A generated sub-program.</summary>
    public class ChipFragPrgInfo
    {
        public string PrgName { get; set; } = "";
        public McPrgCode PrgCode { get; set; }
    }

    public class ModalInfo
    {
        public double F { get; set; }
        public double S { get; set; }
    }

    /// <summary>What is drawn for one vibration axis.</summary>
    public class DisplayTargetInfo
    {
        public GraphValues GraphValues { get; set; }
        public ChipFragPrgInfo FragPrg { get; set; }
    }

    public class GraphValues
    {
        /// <summary>Position over time with the vibration.</summary>
        public XyList<double> PointGraphAfter { get; set; }
        /// <summary>Position over time of the original block.</summary>
        public XyList<double> PointGraphBefo { get; set; }
        /// <summary>Position over spindle angle, one curve a revolution.</summary>
        public List<XyList<double>> RotateGraphValue { get; set; }
    }

    /// <summary>A block of a program.</summary>
    public class PrgBlockSet
    {
        public string PrgName { get; }
        public int BlockNo { get; }

        /// <summary>
        /// Both values are set only here, so a block's program name and number cannot change after
        /// it is made.
        /// </summary>
        public PrgBlockSet(string prgName, int blockNo)
        {
            PrgName = prgName;
            BlockNo = blockNo;
        }
    }
}
