/*
 * States of a machine I/O test: none, completed or error.
 */
namespace GalleVio.TransferRobots
{
    public enum TransferRobotMcIoTestResultState
    {
        None,
        Completed,
        Error,
    }
}
