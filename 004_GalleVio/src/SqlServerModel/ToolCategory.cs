/*
 * A tool category row with its number, Japanese and English names, feed-rate and
 * condition-priority expressions kept as text, and milling-cutter and latch flags.
 */
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ToolCategory : PropertiesConfigBase, IToolInfo
    {
        [Column] public int No { get; set; }
        /// <summary>
        /// Names and expressions start empty, so GetNone yields all-empty text with No 0.
        /// </summary>
        [Column] public string JapaneseStr { get; set; } = "";
        [Column] public string EnglishStr { get; set; } = "";
        [Column] public string StandardFeedRateExpression { get; set; } = "";
        [Column] public string StandardConditionPriorityExpression { get; set; } = "";
        [Column] public bool IsMillingCutter { get; set; }
        [Column] public bool IsLatch { get; set; }

        /// <summary>The entry for a tool with no category (No 0).</summary>
        public static ToolCategory GetNone() => new ToolCategory();
    }
}
