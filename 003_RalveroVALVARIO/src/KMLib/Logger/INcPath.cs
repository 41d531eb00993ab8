using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.Logger
{
    /// <summary>
    /// ロガーのパス (one NC path the logger reads), as the plug-ins see it
    /// </summary>
    public interface INcPath
    {
        bool IsConnect { get; }

        OperationType OperationType { get; }

        /// <summary>
        /// 取得したマクロ変数値 (by macro number)
        /// </summary>
        Dictionary<int, double> MacroValues { get; }

        /// <summary>
        /// 最後に書き込んだトレンド値 (NaN when there is none)
        /// </summary>
        double GetLastWriteTrendValue(CutResultTrendInfo info);
    }

    /// <summary>
    /// デバッグ用のパス
    /// </summary>
    public interface INcPathDebug
    {
    }
}
