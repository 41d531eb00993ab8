/*
 * Enumerates tool head kinds; here Invalid is distinct from None.
 */
namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具ヘッド種別
    /// </summary>
    public enum ToolHeadType
    {
        None,
        Solid,
        Cartridge,
        Independent,
        Invalid,
    }
}
