namespace Ralvero.VALVARIO.KML.BigData
{
    /// <summary>
    /// 指標値算出元データ (handed to the logger plug-ins; no member is read yet)
    /// </summary>
    public class CycleTimeCalcData
    {
    }
}
