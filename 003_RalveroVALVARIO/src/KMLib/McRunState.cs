namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 運転状態 (CNC run state)
    /// </summary>
    public enum McRunState
    {
        Reset = 0,
        Stop = 1,
        Hold = 2,
        Start = 3,
        Mstr = 4,
    }
}
