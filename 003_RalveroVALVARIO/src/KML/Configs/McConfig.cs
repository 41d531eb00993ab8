/*
 * Holds the [Mc] settings; only IpAdr and Port are registered with the IniFlow, so only they are
 * read from and written to the ini, Port defaulting to 8193 both here and in the flow. The
 * explicitly implemented IMcConfig members return fixed values (false, 0, empty or null), so
 * callers through the interface never see a configured value for them.
 */
using System.Collections.Generic;
using GalleVio;
using GalleVio.Enums;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.NcLib;

namespace Ralvero.VALVARIO.KML.Configs
{
    /// <summary>
    /// 工作機械の設定 ([Mc]): the CNC's address and FOCAS port, where the logger reads it. The other members
    /// are not read on the logger's paths here and keep their defaults.
    /// </summary>
    public class McConfig : ConfigBase, IMcConfig
    {
        private IniFlow<McConfig> Flow { get; }

        public string IpAdr { get; set; } = "";

        public int Port { get; set; } = 8193;

        /// <summary>
        /// Not added to Flow, so it is neither read nor written and stays false unless set in code.
        /// </summary>
        public bool EnableTcodeAtc { get; set; }

        public McConfig()
        {
            Flow = new IniFlow<McConfig>(this);
            Flow.Add(x => x.IpAdr, "");
            Flow.Add(x => x.Port, 8193);
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        int IMcConfig.BlockProcessType => 0;
        bool IMcConfig.Debug => false;
        /// <summary>
        /// Each access returns a new empty list, so a caller's additions are not kept.
        /// </summary>
        List<AxisTorqueChara> IMcConfig.AxisCharas => new List<AxisTorqueChara>();
        List<string> IMcConfig.AtcTypes => new List<string>();
        string IMcConfig.ProcessEndMacroNum => "";
        IMcPowerConfig IMcConfig.McPower => null;
        CutTorqueSrc IMcConfig.CutTorqueSrc => default;
        bool IMcConfig.TorqueChara2Enabled => false;
        string IMcConfig.McId => "";
        bool IMcConfig.IsMultiMc => false;
        bool IMcConfig.NewMultiMcEnabled => false;
        int IMcConfig.TargetMcSystemNo => 0;
        bool IMcConfig.CsvAlarmEnabled => false;
        FanucLoadTorqueType IMcConfig.FanucLoadTorqueType => default;
        IPmcValueAlarmConfig IMcConfig.PmcValueAlarm => null;
        IPmcValueWorkIdConfig IMcConfig.PmcValueWorkId => null;
    }
}
