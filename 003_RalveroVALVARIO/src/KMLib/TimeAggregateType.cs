namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 時間集計種別
    /// </summary>
    public enum TimeAggregateType
    {
        Cut,
        NotCut,
    }
}
