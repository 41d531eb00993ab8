using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.ToolRelated;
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

        /// <summary>系統番号</summary>
        int PathNo { get; }

        /// <summary>実行中のメインプログラムの情報</summary>
        McPrgInfo MainPrgInfo { get; }

        /// <summary>実行中のプログラム名</summary>
        string PrgName { get; }

        /// <summary>実行中のブロック番号</summary>
        int BlockNo { get; }

        int ToolNo { get; }

        /// <summary>使用中の工具</summary>
        Tool Tool { get; }

        /// <summary>停止時のコメント</summary>
        string PauseComment { get; }

        /// <summary>最後に取得したデータ属性</summary>
        List<int> LastDataAttribute { get; }

        void WriteMacroVariable(int macroNo, double value);
    }

    /// <summary>
    /// デバッグ用のパス
    /// </summary>
    public interface INcPathDebug
    {
    }
}
