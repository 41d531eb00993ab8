/*
 * Joins the logger host to the logger plug-ins and runs the machine read loop. Program.Start calls
 * BeforePluginInit, loads the plug-ins, then calls AfterPluginInit, which runs each plug-in's
 * start hooks and starts the loop. Each tick reads every NC path and reports alarms, loop end and
 * any ended process to each plug-in in turn. Program.End calls StopNcLoop first, and the other
 * LoggerHost members answer the NC library's ILogger from Program's config and service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Enums;
using GalleVio.ResultCollections;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC.Plugin;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Logger;
using Ralvero.VALVARIO.KMLib.SignalTowers;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.NcLib;

namespace Ralvero.VALVARIO.KMLL
{
    public static partial class Program
    {
        /// <summary>
        /// Filters the loaded plug-ins anew on each access, so every caller gets a fresh list;
        /// OneLoop takes it once per tick.
        /// </summary>
        public static List<LoggerPluginBase.LoggerPluginBase> LoggerPlugins => PluginMng.Plugins.OfType<LoggerPluginBase.LoggerPluginBase>().ToList();

        /// <summary>
        /// Runs in Start before PluginMng.Init, so the logger, the NC library's detail-log flag and
        /// the machine are in place before any plug-in is loaded; the machine key is fetched from
        /// the service for its own McId.
        /// </summary>
        static partial void BeforePluginInit(LoggerHost host)
        {
            LoggerPluginBase.Program.Logger = host;
            NcLib.Program.DetailLog = host.Config.DetailLog;
            host.InitMachine(Service.GetMcInfo(Service.McId));
        }

        /// <summary>
        /// Runs after PluginMng.Init; the loop starts only after every logger plug-in has run
        /// AfterServiceInitAction and ShowResidentForm, so no tick reaches a plug-in before its
        /// hooks. The cast holds because Start set Logger to a LoggerHost.
        /// </summary>
        static partial void AfterPluginInit()
        {
            foreach (var plugin in LoggerPlugins)
            {
                plugin.AfterServiceInitAction();
                plugin.ShowResidentForm();
            }
            ((LoggerHost)Logger).StartNcLoop();
        }
    }

    /// <summary>
    /// What the logger offers to the NC libraries and logger plug-ins.
    /// </summary>
    public partial class LoggerHost : NcLib.ILogger
    {
        /// <summary>
        /// InitMachine adds the machine path here for a machine logger; while this is empty
        /// StartNcLoop creates no timer and _ncLoop stays null.
        /// </summary>
        private readonly List<NcPath> _ncPaths = new List<NcPath>();
        private TimerWork _ncLoop;

        /// <summary>
        /// The machine the logger logs in for; a machine (CNC) logger reads its CNC at the config's address ([Mc]) as path 0.
        /// </summary>
        internal void InitMachine(MachineInfoKey mc)
        {
            Program.Config.McInfo = MachineInfo.FromInfoKey(mc);
            Program.Config.MajorType = LoggerMajorType;
            if (LoggerMajorType.IsMc())
            {
                // Path index 0 uses the IP address and port of the config's Mc section.
                _ncPaths.Add(new NcPath(0, Program.Config.Mc.IpAdr, Program.Config.Mc.Port));
            }
        }

        /// <summary>
        /// The plain read loop: once a second each path is read, then the logger plug-ins hear of its new alarms, of the loop's end and of a process that ended.
        /// </summary>
        internal void StartNcLoop()
        {
            if (_ncPaths.Count > 0)
            {
                _ncLoop = new TimerWork(1.Sec(), OneLoop);
            }
        }

        /// <summary>
        /// Macro numbers are gathered each tick as the union of what every plug-in asks for, null
        /// counting as none: [100, 101], null and [101, 102] give [100, 101, 102]. Each path is
        /// read once with them, then each plug-in in turn hears all alarms, the loop end and any
        /// ended process before the next plug-in does.
        /// </summary>
        private void OneLoop()
        {
            var plugins = Program.LoggerPlugins;
            var macroNos = plugins.SelectMany(x => x.GetRequiredMacroNos() ?? new List<int>()).Distinct().ToList();
            foreach (var path in _ncPaths)
            {
                var alarms = path.Read(macroNos);
                foreach (var plugin in plugins)
                {
                    alarms.ForEach(x => plugin.OnAlarm(path, x));
                    plugin.OnOneLoopEnd(path);
                    if (path.EndedProcess != null)
                    {
                        plugin.OnProcessEnd(path, path.EndedProcess);
                    }
                }
            }
        }

        /// <summary>
        /// The timer is cancelled and waited for, up to three seconds, before the paths are
        /// disconnected; End calls this before terminating the plug-ins.
        /// </summary>
        internal void StopNcLoop()
        {
            _ncLoop?.CancelAndWait(3.Sec());
            _ncPaths.ForEach(x => x.Disconnect());
        }

        IWebService NcLib.ILogger.Service => Program.Service;
        public string TempDir => Path.GetTempPath();
        public string ExeDir => Program.Config.ExeDir;
        public string LogPath => Path.Combine(ExeDir, "Log");
        public string ExeResourcesDir => Path.Combine(ExeDir, "Resources");
        /// <summary>
        /// Empty while Program.Service is null, before Start creates it and after End clears it.
        /// </summary>
        public string McId => Program.Service?.McId ?? "";
        public string AppDataDir => Application.UserAppDataPath;
        public string DocDir => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public OperationType OperationType => FirstNcPath?.OperationType ?? OperationType.NoWorkType;
        public SignalTowerInfo GetSignalStates(string macAddress) => new SignalTowerInfo();
        public List<string> GetSignalTowerMacAddresses() => new List<string>();
        public KeyValuePair<string, Color> GetMachineState() => new KeyValuePair<string, Color>();
        public bool UseRemote => false;
        public int RemoteNo => Config.RemoteNo;
        public double CalcWireFeedRate(int configNo, double currect) => currect * configNo;
        public MachineryAttributeType McAttribute => MachineryAttributeType.Unknown;
        public ILoggerConfig Config => Program.Config;
        public ILoggerConfig EditedConfig => Config;
        public bool WriteEditedConfig() => true;
        public void AddChildForm(Form tabForm) => tabForm.Show();
        public MachineInfo McInfo => Config.McInfo;
        public bool TelnetClientEnable() => true;
        public INcPathDebug GetNcPathDebug(int index) => null;
        /// <summary>
        /// ElementAtOrDefault gives null for an index outside the path list instead of throwing.
        /// </summary>
        public INcPath GetNcPath(int index) => _ncPaths.ElementAtOrDefault(index);
        public ToolInfos ToolInfos => null;
        public (string errMessage, bool hasDebugIp) CheckMcMacAddress(string mcIpAddress, bool mcDebug) => ("", false);
        public string LoginId => Program.Service?.OperationUserName ?? "";
        public List<string> PrgNameList => new List<string>();
        /// <summary>
        /// All three overloads log only while Config.DetailLog is on, the same flag
        /// BeforePluginInit hands to the NC library.
        /// </summary>
        public void AddDetailLog(string category, string msg) { if (Config.DetailLog) Log.Add(category, msg); }
        public void AddDetailLog(MethodBase method, string msg) { if (Config.DetailLog) Log.Add(method, msg); }
        public void AddDetailLog(MethodInfoLite method, string msg) { if (Config.DetailLog) Log.Add(method, msg); }
        public List<string> NcIps => new List<string>();
        public int NcPathCount => _ncPaths.Count;
        public void SetResultCollectionInfo(ResultCollectionInfo info) { }
        public void SendEventHub(CsvOutEventEnum type, MachineInfo mc, ResultCollectionInfo info, string workId, string personId, DateTime workStartDate) { }
        public void GetCameraState(out bool isException) { isException = false; }
        public KMLib.Plugin.IMachineInfos EmptyMachineInfos => new MachineInfos();
        public KMLib.Plugin.IMachineInfos GetMachineInfos(bool myCompanyOnly) => new MachineInfos();
        public List<string> WorkIds => new List<string>();
        public List<string> PersonIds => new List<string>();
        public void InstallDotNetAndWebView2() => KMLib.Initializations.WebView2Installer.Install();
        public bool IsMachineDiagnosis => false;
        public INcPath FirstNcPath => _ncPaths.FirstOrDefault();
        public IGeneralData CreateDwhGeneralData() => null;
        public bool IsRemoteManager => false;
        public bool IsFirstBoot => false;
        public string TermsUrl => null;
        public void RestartPc() { }
        public Consumables Consumables { get; } = new Consumables();
        public bool IsMenuInfoFileCreateOnly => false;
        public Form MainForm => null;
        public ILoggerConfig GetConfigFromServer(string mcId) => null;
        /// <summary>
        /// Concatenates each plug-in's tool IDs, null counting as none, without removing repeats:
        /// [T1] and [T1, T2] give [T1, T1, T2].
        /// </summary>
        public List<string> GetMeasuringSensingToolIds() => Program.LoggerPlugins.SelectMany(x => x.GetMeasuringSensingToolIds() ?? new List<string>()).ToList();
        /// <summary>
        /// Both notifications go straight to Program.Service, so they need a started service.
        /// </summary>
        public void NotifyRemoteCameraCapture(NotifyRemoteCameraCaptureArgs args) => Program.Service.NotifyRemoteCameraCapture(args);
        public void NotifyRemoteCameraComplete(NotifyRemoteCameraCompleteArgs args) => Program.Service.NotifyRemoteCameraComplete(args);
        public bool IsFirstLogger => GetLoggerMngNo() == 0;
        public bool ActiveMdiChild<TForm>() where TForm : Form => Application.OpenForms.OfType<TForm>().Any();
    }
}
