namespace Ralvero.VALVARIO.KMLL.TransferRobots
{
    /// <summary>
    /// ロボットが持つConfigが実装する
    /// </summary>
    public interface ITransferRobotConfig
    {
        /// <summary>
        /// デバッグか
        /// </summary>
        bool IsDebug { get; }

        /// <summary>
        /// 三菱製ロボットのIPアドレス
        /// </summary>
        string ConnectIp { get; }

        /// <summary>
        /// 三菱製ロボットのPort
        /// </summary>
        int ConnectPort { get; }

        /// <summary>
        /// 充電ステーション番号
        /// </summary>
        int ChargeStationNo { get; }

        /// <summary>
        /// 充電可能遷移バッテリー残量
        /// </summary>
        double CanOperationChargePercent { get; }

    }
}
