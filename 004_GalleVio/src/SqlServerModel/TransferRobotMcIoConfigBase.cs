using Ralvero.Common.Data;

namespace GalleVio.SqlServerModel
{
    /// <summary>搬送ロボットと機械の IO 設定の基本 (信号の型を問わない部分)。</summary>
    public abstract class TransferRobotMcIoConfigBase : ConfigBase
    {
    }
}
