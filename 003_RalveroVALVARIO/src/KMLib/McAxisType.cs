/*
 * Linear axes X, Y and Z, and rotary axes A, B and C.
 */
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 軸
    /// </summary>
    public enum McAxisType
    {
        X,
        Y,
        Z,
        A,
        B,
        C,
    }
}
