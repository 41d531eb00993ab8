namespace Ralvero.VALVARIO.KMLib.McIndicators
{
    /// <summary>
    /// インジケータ通知条件タイプ. Only the member the tree names; the others are keys of stored settings.
    /// </summary>
    public enum IndicatorNotifyCondType
    {
        OrMore,
    }
}
