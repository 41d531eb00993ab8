using System;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    ///-------------------------------------------------------------------------
    /// <summary>
    /// GraphDisplayAttribute
    /// </summary>
    ///--------------------------------------------------------------------------
    public class GraphDisplayAttribute : Attribute
    {
        /// <summary>
        /// Resource number
        /// <para>対応言語ファイルの ini セクション名は DataSources.ColumnsBase </para>
        /// <para>例： ToolNo=工具番号, 対応言語ファイルの [DataSources.ColumnsBase] ToolNo=工具番号 </para>
        /// </summary>
        public int Resource { get; set; }

        /// <summary>
        /// グラフ表示時の単位文字列記述
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// グラフ表示時の単位
        /// <para>-1 Unit property</para>
        /// <para> 0 吸着力 AccountForceUnitType.N or  (AccountForceUnitType.mN</para>
        /// <para> 1 電流、負荷 CurrentUnitType.kA or A</para>
        /// <para> 2 寸法 LengthUnitType.mm or  LengthUnitType.inch</para>
        /// <para> 3 送り速度 LengthPerTimeUnitType.mm_min or LengthPerTimeUnitType.inch_min</para>
        /// <para> 4 パーセント float</para>
        /// <para> 5 角度 AngleUnitType.A1 or  AngleUnitType.deg</para>
        /// <para> 6 線径 utm材表示にインチ使用用</para>
        /// </summary>
        public int UnitNo { get; set; }

        /// <summary>
        /// 折れ線グラフのX軸に使用可能か
        /// </summary>
        public bool IsPointX { get; set; } = false;

        /// <summary>
        /// 折れ線グラフのY軸に使用可能か
        /// </summary>
        public bool IsPointY { get; set; } = false;

        /// <summary>
        /// 直線グラフのX軸に使用可能か
        /// </summary>
        public bool IsLineX { get; set; } = false;

        /// <summary>
        /// 直線グラフのY軸に使用可能か
        /// </summary>
        public bool IsLineY { get; set; } = false;

        /// <summary>
        /// グループ円グラフの値に使用可能か
        /// </summary>
        public bool IsCircleGroup { get; set; } = false;
        /// <summary>
        /// 集計円グラフの値に集計値として使用可能か
        /// </summary>
        public bool IsCircleAggregate { get; set; } = false;

        /// <summary>
        /// 集計円グラフの凡例名または円の上部表示のラベルとして使用可能か
        /// </summary>
        public bool IsLabel { get; set; } = false;

        /// <summary>
        /// 表示プロパティ順序
        /// </summary>
        public int Order { get; set; } = 0;

        /// <summary>
        /// 負の符号なし記号除外
        /// </summary>
        public bool IsMinusIgnore { get; set; } = false;
        /// <summary>
        /// 純粋な負の数字として扱う場合はtrue
        /// </summary>
        public bool IsSupportedMinusScale { get; set; } = false;
    }

}
