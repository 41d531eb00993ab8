/*
 * Coordinate systems in which an axis position can be read.
 */
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 軸座標系
    /// </summary>
    public enum McAxisCoordinate
    {
        Absolute,
        Machine,
        MC,
        TOffsetMachine,
    }
}
