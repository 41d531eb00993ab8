using System;
using System.Collections.Generic;
using System.IO;
using GalleVio;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KML.Configs;
using Ralvero.VALVARIO.NcLib;

namespace Ralvero.VALVARIO.KML
{
    /// <summary>
    /// ロガーの設定: Config.ini beside the logger's exe, read at the logger's start, and the ILoggerConfig the
    /// logger hands its plug-ins. The file gives DetailLog, [Mc] (the CNC) and [ImageJudge.&lt;type&gt;] (the
    /// macros the camera judgements are written to); the machine and its kind are set from the server.
    /// The other members are not read on the logger's paths here and keep their defaults.
    /// </summary>
    public class Config : ConfigBase, ILoggerConfig
    {
        private IniFlow<Config> Flow { get; }

        /// <summary>
        /// ロガーがあるフォルダ
        /// </summary>
        public string ExeDir { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        public bool DetailLog { get; set; }

        public McConfig Mc { get; } = new McConfig();

        public ImageJudgeConfig ImageJudge { get; } = new ImageJudgeConfig();

        public MachineInfo McInfo { get; set; }

        public MachineMajorType MajorType { get; set; }

        public List<GalleVio.SqlServerModel.InHouseAppInfo> InHouseApps { get; set; } = new List<GalleVio.SqlServerModel.InHouseAppInfo>();

        public DateTimeOffset LastResultCollectionDate { get; set; }

        public Config()
        {
            Flow = new IniFlow<Config>(this);
            Flow.Add(x => x.DetailLog, false);
            Flow.AddChildConfig(Mc, "Mc");
            Flow.AddChildConfig(ImageJudge, "ImageJudge");
        }

        protected override string DefaultFilePath => Path.Combine(ExeDir, "Config.ini");

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        IMcConfig ILoggerConfig.Mc => Mc;
        IImageJudgeConfig ILoggerConfig.ImageJudge => ImageJudge;
        bool ILoggerConfig.IsDebug => false;
        bool ILoggerConfig.DeveloperDebug => false;
        IAiAlarmConfig ILoggerConfig.AiAlarm => null;
        ConfigBase ILoggerConfig.Fanuc => null;
        FixedDictionary<GalleVio.SqlServerModel.LoggerOptionType, bool> ILoggerConfig.Options => null;
        IAppConfig ILoggerConfig.App => null;
        int ILoggerConfig.RemoteNo => 0;
        bool ILoggerConfig.CameraEnabled => false;
        IMcProcessModelConfig ILoggerConfig.McProcessModel => null;
        List<string> ILoggerConfig.DisableAppMenuIds => new List<string>();
        bool ILoggerConfig.IsResultCollectionTarget => false;
    }
}
