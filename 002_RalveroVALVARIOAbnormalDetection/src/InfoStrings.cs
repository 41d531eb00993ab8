/*
 * Builds the label/value rows that describe a learning sequence: calculation name, item count, OK
 * and NG key counts, and the threshold, with labels read from resources by number.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>The state of a learning as the learning screen lists it (label, value).</summary>
    internal static class InfoStrings
    {
        /// <summary>
        /// The threshold uses G6, so 0.123456789 is shown as 0.123457.
        /// </summary>
        public static KeyValueList<string, string> Create(LearningSeq seq) => new KeyValueList<string, string>
        {
            { ResStr(1), seq.Config.CalculationName },
            { ResStr(2), seq.Items.Count.ToString() },
            { ResStr(3), seq.Config.OkItemKeys.Count.ToString() },
            { ResStr(4), seq.Config.NgItemKeys.Count.ToString() },
            { ResStr(5), seq.Result.Threshold.ToString("G6") },
        };

        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(InfoStrings), no);
    }
}
