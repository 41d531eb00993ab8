namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 処理時間計算書の行種別 (stop row or tool row)
    /// </summary>
    public enum WriteType
    {
        Stop,
        Tool,
    }
}
