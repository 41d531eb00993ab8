/*
 * Declares TransferRobotMcIoType, an enum with no named members.
 */
namespace GalleVio.SqlServerModel
{
    public enum TransferRobotMcIoType
    {
    }
}
