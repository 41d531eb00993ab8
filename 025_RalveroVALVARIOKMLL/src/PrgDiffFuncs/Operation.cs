namespace Ralvero.VALVARIO.KMLL.PrgDiffFuncs
{
    /// <summary>
    /// 差分検知用の編集オブジェクト
    /// </summary>
    /// <remarks>
    /// diff_match_patch.cs内Diffクラスのメンバと同じ役割
    /// </remarks>
    public enum Operation
    {
        /// <summary>1レコード分の操作が削除だった場合</summary>
        DELETE,
        /// <summary>1レコード分の操作が挿入だった場合</summary>
        INSERT,
        /// <summary>1レコード分の操作が編集なしの場合</summary>
        EQUAL
    }
}
