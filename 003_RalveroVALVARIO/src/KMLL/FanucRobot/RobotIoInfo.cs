/*
 * Holds one robot I/O signal reference: its transfer I/O type and a signal number that starts at
 * 1.
 */
using Ralvero.Common.Data;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
    public class RobotIoInfo
    {
        public TransferRobotIoType RobotIoType { get; set; }

        /// <summary>
        /// ロボット信号番号
        /// </summary>
        public int RobotIoNo { get; set; } = 1;
    }
}
