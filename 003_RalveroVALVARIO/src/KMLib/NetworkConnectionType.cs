/*
 * Two connection kinds without explicit numbers, so In is 0 and Out is 1.
 */
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// ネットワーク接続種別
    /// </summary>
    public enum NetworkConnectionType
    {
        In,
        Out,
    }
}
