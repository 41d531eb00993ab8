/*
 * Resolves a trend's display name, preferring the name stored in the set for that type and
 * otherwise using the type's own name for the torque source, which defaults to Max.
 */
using Ralvero.VALVARIO.KMLib.Enums;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary>
    /// 加工結果派生クラス：加工結果トレンドの計測種類ごとのチャンネル名
    /// </summary>
    public static class CutResultTrendTypeNameSetMixIn
    {
        /// <summary>
        /// 種類値から、トレンド名称を取得します。
        /// </summary>
        public static string Get(this CutResultTrendTypeNameSet names, CutResultTrendType type, CutTorqueSrc torqueSrc = CutTorqueSrc.Max)
        {
            return names.GetOrNull(type) ??  type.Name(torqueSrc);
        }
    }
}
