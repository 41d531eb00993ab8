/*
 * Machine connection and monitoring settings, with sub-configs for power, the process model, PMC
 * value alarms and PMC work ids. Most members are read-only; EnableTcodeAtc and every member of
 * IMcProcessModelConfig have setters.
 */
using Ralvero.VALVARIO.KMLib.Configs;
using GalleVio;
using GalleVio.Enums;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib.Enums;
using Newtonsoft.Json;
using System;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.NcLib
{
    public interface IMcConfig
    {
        int BlockProcessType { get; }
        bool Debug { get; }
        bool EnableTcodeAtc { get; set; }
        List<AxisTorqueChara> AxisCharas { get; } 
        string IpAdr { get; } 
        List<string> AtcTypes { get; }
        string ProcessEndMacroNum { get; }

        IMcPowerConfig McPower { get; }


        CutTorqueSrc CutTorqueSrc { get; }
        bool TorqueChara2Enabled { get; }
        string McId { get; }

        int Port { get; }
        bool IsMultiMc { get; }
        bool NewMultiMcEnabled { get; }
        int TargetMcSystemNo { get; }
        bool CsvAlarmEnabled { get; }

        FanucLoadTorqueType FanucLoadTorqueType { get; }

        IPmcValueAlarmConfig PmcValueAlarm { get; }

        IPmcValueWorkIdConfig PmcValueWorkId { get; }

    }

    public interface IMcPowerConfig
    {
        bool Enabled { get; }
        double MotorEfficiency { get; }
        double NonLoadedSpindlePower { get; }

        double GetPower(OperationType op);
    }

    public interface IMcProcessModelConfig
    {
        bool IsEnabled { get; set; }

        bool ModelGCodeEnabled { get; set; }

        List<double> CutGs { get; set; }

        /// <summary>
        /// GCodeConfigDate is a DateTime, not a DateTimeOffset like LastResultCollectionDate, so it
        /// carries no offset.
        /// </summary>
        System.DateTime GCodeConfigDate { get; set; }
    }

    public interface IPmcValueAlarmConfig
    {
        bool IsEnabled { get; }
        /// <summary>
        /// DeviceValue is a signed 16-bit short.
        /// </summary>
        short DeviceValue { get; }
        /// <summary>
        /// Each tuple holds a batch number, a bit number and a title; batchNo is an unsigned 16-bit
        /// value, so it ranges from 0 to 65535.
        /// </summary>
        List<(ushort batchNo, int bitNo, string title)> GetAlarmInfoList();
    }

    public interface IPmcValueWorkIdConfig
    {
        bool IsEnabled { get; }
        string StartAddr { get; }
        int AddrConfigNum { get; }
        McAdressUnit Unit { get; }
    }
}
