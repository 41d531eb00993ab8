/*
 * Sends a transfer robot's schedule infos with the robot id, its link info and a notification date
 * with offset.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SendTransferRobotScheduleArgs
    {
        public DateTimeOffset NotificationDate { get; set; }
        public string TransferRobotId { get; set; }
        public SqlServerModel.TransferLinkInfo LinkInfo { get; set; }
        public TransferRobots.TransferRobotScheduleInfos ScheduleInfos { get; set; }
    }
}
