namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>What the learning items are made of.</summary>
    public enum LearningSrcDataType
    {
        CutResult,
        Csv,
    }
}
