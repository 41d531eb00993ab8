namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>
    /// GraphAxisType
    /// </summary>
    public static class GraphAxisTypeMixIn
    {
        /// <summary>
        /// 折れ線グラフのX軸に使用できるか
        /// </summary>
        /// <param name="type">GraphAxisType</param>
        /// <param name="attr">GraphDisplayAttribute</param>
        /// <returns>使用できるか</returns>
        public static bool IsPointX(this GraphAxisType type, GraphDisplayAttribute attr)
        {
            // True only when the requested axis is PointX and the property has opted in. Because
            // of the && short-circuit, attr is dereferenced only when the type matches.
            return type == GraphAxisType.PointX && attr.IsPointX;
        }

        /// <summary>
        /// 折れ線グラフのY軸に使用できるか
        /// </summary>
        /// <param name="type">GraphAxisType</param>
        /// <param name="attr">GraphDisplayAttribute</param>
        /// <returns>使用できるか</returns>
        public static bool IsPointY(this GraphAxisType type, GraphDisplayAttribute attr)
        {
            // Same rule for PointY: any other axis type gives false whatever the attribute says.
            return type == GraphAxisType.PointY && attr.IsPointY;
        }

        /// <summary>
        /// 直線グラフのX軸に使用できるか
        /// </summary>
        /// <param name="type">GraphAxisType</param>
        /// <param name="attr">GraphDisplayAttribute</param>
        /// <returns>使用できるか</returns>
        public static bool IsLineX(this GraphAxisType type, GraphDisplayAttribute attr)
        {
            // Same rule for LineX.
            return type == GraphAxisType.LineX && attr.IsLineX;
        }

        /// <summary>
        /// 直線グラフのY軸に使用できるか
        /// </summary>
        /// <param name="type">GraphAxisType</param>
        /// <param name="attr">GraphDisplayAttribute</param>
        /// <returns>使用できるか</returns>
        public static bool IsLineY(this GraphAxisType type, GraphDisplayAttribute attr)
        {
            // Same rule for LineY.
            return type == GraphAxisType.LineY && attr.IsLineY;
        }

        /// <summary>
        /// グループ円グラフの値に使用できるか
        /// </summary>
        /// <param name="type">GraphAxisType</param>
        /// <param name="attr">GraphDisplayAttribute</param>
        /// <returns>使用できるか</returns>
        public static bool IsCircleGroup(this GraphAxisType type, GraphDisplayAttribute attr)
        {
            // Same rule for CircleGroup.
            return type == GraphAxisType.CircleGroup && attr.IsCircleGroup;
        }

        /// <summary>
        /// 集計円グラフの值に使用できるか
        /// </summary>
        /// <param name="type">GraphAxisType</param>
        /// <param name="attr">GraphDisplayAttribute</param>
        /// <returns>使用できるか</returns>
        public static bool IsCircleAggregate(this GraphAxisType type, GraphDisplayAttribute attr)
        {
            // Same rule for CircleAggregate.
            return type == GraphAxisType.CircleAggregate && attr.IsCircleAggregate;
        }

        /// <summary>
        /// 集計円グラフのラベルに使用できるか
        /// </summary>
        /// <param name="type">GraphAxisType</param>
        /// <param name="attr">GraphDisplayAttribute</param>
        /// <returns>使用できるか</returns>
        public static bool IsLabel(this GraphAxisType type, GraphDisplayAttribute attr)
        {
            // Same rule for Label.
            return type == GraphAxisType.Label && attr.IsLabel;
        }
    }
}
