using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>学習結果: the config it was learnt with and the abnormal value above which an item is NG.</summary>
    public class LearningResult
    {
        public LearningConfig Config { get; set; } = new LearningConfig();

        public double Threshold { get; set; }

        /// <summary>The first cut result learnt from (cut-result items).</summary>
        public IDateTimeRange FirstCutResult { get; set; } = new DateTimeRange();
    }
}
