using Ralvero.Common.Data;

namespace GalleVio.SqlServerModel
{
    /// <summary>搬送ロボットと機械の間の信号1つの設定の基本。</summary>
    public abstract class TransferRobotSignalBase : ConfigBase
    {
    }
}
