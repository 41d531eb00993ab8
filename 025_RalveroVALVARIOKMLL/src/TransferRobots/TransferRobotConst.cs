namespace Ralvero.VALVARIO.KMLL.TransferRobots
{
    /// <summary>
    /// 搬送台車の動作種別
    /// </summary>
    public enum StationActionType
    {
        /// <summary>
        /// 不明
        /// </summary>
        None,
        /// <summary>
        /// 待機
        /// </summary>
        Wait,

        /// <summary>
        /// プログラム実行
        /// </summary>
        ExecPrg,

        /// <summary>
        /// 充電
        /// </summary>
        Charge,
    }

    /// <summary>
    /// ミッション実行ステータス
    /// </summary>
    public enum RobotMissionExecStatus
    {
        /// <summary>
        /// 無効
        /// </summary>
        Invalid,

        /// <summary>
        /// ミッションが登録済みで未開始
        /// </summary>
        MissionQueAndNotStart,

        /// <summary>
        /// 実行中
        /// </summary>
        Executing,

        /// <summary>
        /// 実行一時停止
        /// </summary>
        PauseExec,

        /// <summary>
        /// 実行終了
        /// </summary>
        EndExec,

        /// <summary>
        /// キャンセル中
        /// </summary>
        Canceling,
    }

}
