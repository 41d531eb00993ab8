/*
 * Turns a pipe-separated pause factor into comma-separated display names. Each part is matched
 * against the comments of every PauseReasons value except None. A part in "code:text" form whose
 * segments resolve to SmallCategory shows its text. Blank input, and any part that matches
 * nothing, give the UnPublished name.
 */
using Ralvero.Common.Data;
using GalleVio.KaizenApps;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.OperationForecasts
{
    /// <summary>
    /// 稼働予測で使う停止要因の簡易名
    /// </summary>
    public static class PauseFactorForOpeForecast
    {
        /// <summary>
        /// 文字列に変換する
        /// </summary>
        /// <param name="pauseFactor">Xxx|Xxx|Xxx</param>
        /// <returns>表示用</returns>
        public static string GetStr(string pauseFactor)
        {
            if (pauseFactor.IsNullOrWhiteSpace())
            {
                return PauseReasons.UnPublished.Name();
            }

            // Example: "A|B" becomes the display name for A, a comma, then the display name for B;
            // empty parts between pipes are still looked up.
            return pauseFactor.Split("|".ToCharArray()).Select(x => GetStrInner(x)).JoinStr(",");
        }

        private static string GetStrInner(string comment)
        {
            foreach (var item in PauseReasonsMixin.GetAllwithoutNone())
            {
                //一般的な名前
                if (item.Comments().Any(comment.Contains))
                {
                    // The first reason, in GetAllwithoutNone order, that has a comment contained
                    // in the part wins.
                    return item.Name();
                }

                //0010:fdsfs のような場合は
                var ary = comment.Split(":".ToCharArray());
                // This test does not depend on item, so it takes effect for the first reason whose
                // comments did not match; it returns the text between the first and second colon.
                if (ary.Length >= 2 && ary.Select(x => x.FromComment()).Any(x => x == PauseReasons.SmallCategory))
                {
                    return ary[1];
                }
            }
            // No reason and no "code:text" form matched this part.
            return PauseReasons.UnPublished.Name();
        }
    }
}
