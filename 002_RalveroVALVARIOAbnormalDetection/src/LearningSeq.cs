/*
 * Shared state of the learning pages. Config, search settings and items are fixed instances
 * changed in place, while Result alone can be replaced.
 */
using System.Collections.Generic;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>学習シーケンス: the state the learning screen's pages share.</summary>
    public class LearningSeq
    {
        public LearningConfig Config { get; } = new LearningConfig();

        public SearchConfig SearchConfig { get; } = new SearchConfig();

        public List<LearningItemForViewer> Items { get; } = new List<LearningItemForViewer>();

        public LearningResult Result { get; set; } = new LearningResult();
    }
}
