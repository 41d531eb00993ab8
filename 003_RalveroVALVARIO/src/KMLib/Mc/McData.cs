/*
 * Keeps its own MachineInfo, filled through CopyFrom from the one passed in. Operations reads data
 * for a date range against that copy and returns a new Operations object on each call.
 */
using Ralvero.VALVARIO.KMLib.Operation;
using System;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    class McData
    {
        public McData(MachineInfo mcInfo)
        {
            McInfo = new MachineInfo();
            McInfo.CopyFrom(mcInfo);
        }
        public MachineInfo McInfo { get; private set; }

        public Operations Operations(DateTime beginDate, DateTime endDate)
        {
            Operations operations = new Operations();
            operations.Read(McInfo, beginDate, endDate);
            return operations;
        }
    }
}
