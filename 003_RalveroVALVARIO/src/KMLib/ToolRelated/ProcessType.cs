namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 加工種別
    /// </summary>
    public enum ProcessType
    {
        None,
        Rough,
        SemiFinish,
        Finish,
        Invalid,
    }
}
