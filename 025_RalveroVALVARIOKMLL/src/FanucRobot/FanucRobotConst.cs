using System;
using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
    /// <summary>
    /// ロボットプログラムの制御当アプリのプログラムの終了方法種別を表現する
    /// </summary>
    public enum FanucRobotProcessEndType
    {
        /// <summary>
        /// コメントを用いた通知
        /// </summary>
        Comment,

        /// <summary>
        /// レジスタを用いた通知
        /// </summary>
        Register,
    }

    /// <summary>
    ///  レジスタタイプ
    /// </summary>
    public enum RobotRegisterType
    {
        /// <summary>
        /// 数値
        /// </summary>
        Number,

        /// <summary>
        /// 文字列
        /// </summary>
        String
    }

    /// <summary>
    /// ロボットコントローラ機種区分
    /// </summary>
    /// <example>
    /// ・この機能で対応する機種は、
    ///   Earlier7DA4(7DA4より前のモデル)
    ///   Equals7DA4(7DA4と同等のもの)
    ///   Later7DA4(7DA4以降のモデル)と限られている。
    /// </example>
    public enum RobotVersionType
    {
        /// <summary>
        /// 7DA4より前
        /// </summary>
        Earlier7DA4,

        /// <summary>
        /// 7DA4相当
        /// </summary>
        Equals7DA4,

        /// <summary>
        /// 7DA4以降
        /// </summary>
        Later7DA4
    }

    /// <summary>
    /// プログラムの実行状態を表現する
    /// </summary>
    public enum ProgramExecType
    {
        /// <summary>
        /// 実行完了
        /// </summary>
        ExecEnd,

        /// <summary>
        /// 実行中断
        /// </summary>
        Pause,

        /// <summary>
        /// 実行中
        /// </summary>
        Executing,
    }
}
