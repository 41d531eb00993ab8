/*
 * Lets callers reach the search-condition settings held by any data search sequence.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.DataSearchs
{
    /// <summary> データ検索の処理(検索条件の設定を持つ) </summary>
    public interface IDataSearchSeq
    {
        ConfigBase Config { get; }
    }
}
