/*
 * Logger settings, nearly all read-only: debug switches, machine info and major type, the AI
 * alarm, Fanuc and machine configs, option flags, app, process model and image judge configs, and
 * result collection state. Only InHouseApps and LastResultCollectionDate have setters.
 */
using GalleVio;
using GalleVio.SqlServerModel;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.NcLib
{

    public interface ILoggerConfig
    {
        bool IsDebug { get; }
        bool DetailLog { get; }
        bool DeveloperDebug { get; }
        MachineInfo McInfo { get; }
        IAiAlarmConfig AiAlarm { get; }
        ConfigBase Fanuc { get; }
        IMcConfig Mc { get; }

        /// <summary>
        /// Holds one bool per LoggerOptionType.
        /// </summary>
        FixedDictionary<LoggerOptionType, bool> Options { get; }
        IAppConfig App { get; }
        string ExeDir { get; }
        int RemoteNo { get; }
        bool CameraEnabled { get; }
        MachineMajorType MajorType { get; }

        List<InHouseAppInfo> InHouseApps { get; set; }
        IMcProcessModelConfig McProcessModel { get; }
        List<string> DisableAppMenuIds { get;}

        IImageJudgeConfig ImageJudge { get; }

        System.DateTimeOffset LastResultCollectionDate { get; set; }
        bool IsResultCollectionTarget { get; }
    }
}
