using System.Data.Linq;
using GalleVio.CutResults;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Work
{
    /// <summary>
    /// 文字列トレンドの書き込み: one call per sample; a row (Type, Index, Str) is stored only
    /// where the string changes, so PathResultTrendStr reads each sample as the last row at or
    /// before it.
    /// </summary>
    public class TrendStrWriter
    {
        private readonly CutResultTrendStrType type;
        private readonly SimpleSQLite sqlite;
        private int index;
        private string last;

        public TrendStrWriter(CutResultTrendStrType type, SimpleSQLite sqlite)
        {
            this.type = type;
            this.sqlite = sqlite;
        }

        public void Write(string str)
        {
            str = str ?? "";
            if (index == 0 || str != last)
            {
                using (var context = sqlite.CreateContext())
                {
                    context.GetTable<TrendStrDb>().InsertOnSubmit(new TrendStrDb { Id = $"{(int)type}_{index}", Type = type, Index = index, Str = str });
                    context.SubmitChanges();
                }
                last = str;
            }
            index++;
        }
    }
}
