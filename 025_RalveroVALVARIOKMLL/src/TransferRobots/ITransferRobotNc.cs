namespace Ralvero.VALVARIO.KMLL.TransferRobots
{
    /// <summary>
    /// 搬送ロボットにアクセスするクラスが実装する
    /// </summary>
    public interface ITransferRobotNc
    {
        /// <summary>
        /// 移動を要求した値or停止値
        /// </summary>
        int CurrentStationNo { get; }

        /// <summary>
        /// 現在移動可能と推測しているステーション番号
        /// </summary>
        /// <remarks>
        /// 0:不明
        /// -1:移動中
        /// プラス値:指定ステーション番号
        /// </remarks>
        int MoveStationNo { get; }

        /// <summary>
        /// 指定ステーションに移動する
        /// </summary>
        /// <param name="targetScheduleStationNo">移動させたいステーション番号</param>
        void MoveToStation(int targetScheduleStationNo);

        /// <summary>
        /// 指定スタイルに通電とスタートを実施する
        /// </summary>
        /// <param name="targetScheduleStyleNo">スタイル番号</param>
        /// <returns></returns>
        bool SetStyleNoAndStart(int targetScheduleStyleNo);

        /// <summary>
        /// 指定タスクに通電とスタートを実施する
        /// </summary>
        /// <param name="targetScheduleTaskNo">タスク番号</param>
        /// <returns></returns>
        bool SetTaskAndStart(int targetScheduleTaskNo);

        /// <summary>
        /// 搬送ロボットが操作可能か
        /// </summary>
        bool EnableTransferRobot { get; }

        /// <summary>
        /// ロボットアームが操作可能か
        /// </summary>
        bool EnableRobotArm { get; }

        /// <summary>
        /// 三菱製ロボットでエラーが発生しているか
        /// </summary>
        /// <returns></returns>
        bool HasError();

        /// <summary>
        /// 三菱製ロボットが接続されているか
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// 実行停止を要求する
        /// </summary>
        void StopRobot();

        /// <summary>
        /// 搬送ロボットとロボットの連動異常情報を取得する
        /// </summary>
        /// <returns></returns>  
        (LinkageAlarmInfo transfer, LinkageAlarmInfo robot) GetAlarmList();

        /// <summary>
        /// 最後の実施状況を応答
        /// </summary>
        /// <returns></returns>
        LastLinkageInfo GetLastLinkageInfo();
    }
}
