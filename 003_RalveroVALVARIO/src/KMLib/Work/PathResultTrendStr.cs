using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.Work
{
    /// <summary>
    /// 文字列トレンド (read side of TrendStrWriter): the string of a sample is the one stored at the
    /// last index at or before it.
    /// </summary>
    public class PathResultTrendStr
    {
        private List<TrendStrDb> records = new List<TrendStrDb>();

        internal void Set(IEnumerable<TrendStrDb> recs) => records = recs.OrderBy(x => x.Index).ToList();

        /// <summary>null before the first stored sample</summary>
        public string GetStr(int index) => records.LastOrDefault(x => x.Index <= index)?.Str;
    }
}
