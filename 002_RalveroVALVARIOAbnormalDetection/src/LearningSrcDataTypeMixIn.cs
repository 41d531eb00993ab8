/*
 * Shorthand tests for which source a learning config uses: cut results or CSV files.
 */
namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    public static class LearningSrcDataTypeMixIn
    {
        public static bool IsCutResult(this LearningSrcDataType type) => type == LearningSrcDataType.CutResult;

        public static bool IsCsv(this LearningSrcDataType type) => type == LearningSrcDataType.Csv;
    }
}
