using GalleVio.Ai;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    public static class LearningItemMixIn
    {
        /// <summary>True (OK) when the item's abnormal value does not pass the result's threshold.</summary>
        public static bool Judge(this LearningItem item, LearningResult result) => item.MaxY <= result.Threshold;
    }
}
