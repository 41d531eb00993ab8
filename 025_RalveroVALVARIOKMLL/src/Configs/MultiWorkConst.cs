using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLL.Configs
{
    /// <summary>
    /// マルチパレットの判定種別
    /// </summary>
    public enum MultiWorkPaletteJudgeType
    {
        /// <summary>
        /// タイプA
        /// </summary>
        [KeyValue("Name", 3)]
        TypeA,

        /// <summary>
        /// タイプB
        /// </summary>
        [KeyValue("Name", 4)]
        TypeB,

        /// <summary>
        /// タイプC
        /// </summary>
        [KeyValue("Name", 5)]
        TypeC,
    }

    /// <summary>
    /// 複数ワークの種別
    /// </summary>
    public enum MultiWorkType
    {
        /// <summary>
        /// 大型テーブル
        /// </summary>
        [KeyValue("Name", 1)]
        LargeTable,

        /// <summary>
        /// マルチパレット
        /// </summary>
        [KeyValue("Name", 2)]
        MultiPalette,
    }
}
