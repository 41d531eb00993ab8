/*
 * Maps each CalcRangeForProcessAll value to a display name from string resources. Any value
 * without a case falls back to its enum name.
 */
namespace Ralvero.VALVARIO.KMLib.McIndicators
{
    ///<summary>全件切削処理決定区間拡張</summary>
    public static class CalcRangeForProcessAllMixIn
    {
        ///<summary>表示名取得</summary>
        public static string Name(this CalcRangeForProcessAll type)
        {
            switch (type)
            {
                case CalcRangeForProcessAll.All:
                    return ResStr(1);

                case CalcRangeForProcessAll.End:
                    return ResStr(2);

                default:
                    return type.ToString();
            }
        }

        /// <summary>文字列リソース取得</summary>
        private static string ResStr(int no)
        {
            // Resources are looked up under McIndicatorInfoMixIn's section name, not this class's,
            // so entries 1 and 2 live in that section.
            return App.ResStr.Get(nameof(McIndicatorInfoMixIn), no);
        }
    }
}
