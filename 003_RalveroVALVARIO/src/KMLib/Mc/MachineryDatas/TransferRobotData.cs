namespace Ralvero.VALVARIO.KMLib.Mc.MachineryDatas
{
    /// <summary>移載ロボット情報</summary>
    public class TransferRobotData
    {
        /// <summary>R_PR020_SystemSta</summary>
        public float SystemStatus { get; set; }

        /// <summary>R_PR020_PotioningSta</summary>
        public float PositioningStatus { get; set; }

        /// <summary>R_PR020_OperationSta</summary>
        public float OperationStatus { get; set; }

        /// <summary>R_PR020_CurrentStationNo</summary>
        public float CurrentStationNo { get; set; }

        /// <summary>R_PR020_BatteryChargeSta</summary>
        public float IsCharging { get; set; }

        /// <summary>R_PR020_BatteryProp</summary>
        public float CurrentBatteryRatio { get; set; }

        /// <summary>R_PR020_BatterySoC</summary>
        public float BatteryStatus { get; set; }
    }
}
