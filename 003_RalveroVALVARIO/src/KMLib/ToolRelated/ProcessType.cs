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
        /// <summary>種別が未設定 (the same value as None: a tool without a process type)</summary>
        Invalid = None,
    }
}
