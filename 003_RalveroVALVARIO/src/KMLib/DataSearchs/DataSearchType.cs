/*
 * Kinds of history data search; DataSearchTypeMixIn gives each a display name.
 */
namespace Ralvero.VALVARIO.KMLib.DataSearchs
{
    /// <summary>
    /// 履歴データ検索の種類
    /// </summary>
    public enum DataSearchType
    {
        AlarmSearch,
        ProcessEndSearch,
        ProcessPauseSearch,
        ProcessStopSearch,
        AggregateSearch,
    }
}
