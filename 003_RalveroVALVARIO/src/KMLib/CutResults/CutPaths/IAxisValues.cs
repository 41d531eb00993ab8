namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    /// <summary> 軸ごとの値の列を持つもの(CutPathTimeSeries) </summary>
    public interface IAxisValues
    {
    }
}
