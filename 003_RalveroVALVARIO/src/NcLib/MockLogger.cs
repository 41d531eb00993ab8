/*
 * Provides an ILogger that returns fixed or empty values and does no work, plus a matching
 * ILoggerConfig. This lets code that needs a logger run without a machine, server or files. Paths
 * are empty strings, and list-returning members build a new empty list on each read. Object
 * members return null or a new default instance, and most void methods ignore their arguments. The
 * exceptions are IgnoreFormClose, which runs the given action, and CalcWireFeedRate, which returns
 * a product. IMcProcessModelConfigMixIn is a separate helper that filters G-code values by a
 * config's cut codes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvero.Common.Data;
using GalleVio.ResultCollections;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Logger;
using Ralvero.VALVARIO.KMLib.Plugin;
using Ralvero.VALVARIO.KMLib.SignalTowers;
using GalleVio.Enums;
using System.Linq;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio.AzureDb;
using Ralvero.Valvario.KMC.Plugin;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using System.Drawing;

namespace Ralvero.VALVARIO.NcLib
{
    //共通モデル向けにモック化しているのもあるのでご注意を
    public class MockLogger : ILogger
    {
        /// <summary>
        /// There is no setter, and no constructor assigns this property, so it stays null.
        /// </summary>
        public IWebService Service { get; }

        public string TempDir => "";
        /// <summary>
        /// ロガーがあるフォルダ
        /// </summary>
        public string ExeDir => "";

        /// <summary>
        /// アプリのログパス
        /// </summary>
        public string LogPath => "";

        /// <summary>
        /// 実行フォルダ上の「Resources」フォルダ
        /// </summary>
        public string ExeResourcesDir => "";

        /// <summary>
        /// The same fixed machine ID is returned to every caller.
        /// </summary>
        public string McId => "ABCDEFG";

        public string AppDataDir => "";

        public string DocDir => "";

        public OperationType OperationType => OperationType.NoWorkType;

        public SignalTowerInfo GetSignalStates(string macAddress)
        {
            return new SignalTowerInfo();
        }

        public List<string> GetSignalTowerMacAddresses()
        {
            return new List<string>();
        }

        public KeyValuePair<string, Color> GetMachineState()
        {
            // Returns the default pair, with a null key and a default Color value.
            return new KeyValuePair<string, Color>();
        }

        public bool UseRemote => false;
        public int RemoteNo => default(int);

        public double CalcWireFeedRate(int configNo, double currect)
        {
            // Returns the current multiplied by the config number. For example, configNo 2 and
            // currect 1.5 give 3.0.
            return currect * configNo;
        }

        public MachineryAttributeType McAttribute => MachineryAttributeType.Unknown;

        /// <summary>
        /// Config and EditedConfig return null through the interface, while the separate MockConfig
        /// and EditedMockConfig properties hold MockLoggerConfig instances.
        /// </summary>
        public ILoggerConfig Config => null;
        /// <summary>
        /// 保存はせず、ロガー上の値を更新のみ行う。
        /// 保存するには催し「WriteEditConfig()」
        /// </summary>
        public ILoggerConfig EditedConfig => null;

        /// <summary>
        /// Reports success without saving anything.
        /// </summary>
        public bool WriteEditedConfig()
        {
            return true;
        }

        public void AddChildForm(Form tabForm) { }

        /// <summary>
        /// A new MachineInfo is built on each read, so changes to the returned object are not kept.
        /// </summary>
        public MachineInfo McInfo => new MachineInfo();

        public bool TelnetClientEnable()
        {
            return true;
        }

        /// <summary>
        /// GetNcPathDebug, GetNcPath and FirstNcPath all return null, even though NcPathCount
        /// reports one path.
        /// </summary>
        public INcPathDebug GetNcPathDebug(int index)
        {
            return null;
        }

        public INcPath GetNcPath(int index)
        {
            return null;
        }

        public ToolInfos ToolInfos { get { return null; } }

        public (string, bool) CheckMcMacAddress(string mcIpAddress, bool mcDebug)
        {
            return ("", false);
        }

        /// <summary>
        /// ワーク管理用のログインID
        /// </summary>
        public string LoginId => "";

        public void AddDetailLog(string category, string msg) { }

        /// <summary>
        /// 詳細ログ
        /// </summary>
        public void AddDetailLog(System.Reflection.MethodBase method, string msg) { }

        public void AddDetailLog(MethodInfoLite method, string msg) { }

        /// <summary>
        /// NcIps, PrgNameList, WorkIds and PersonIds each build a new list per read. Items added by
        /// a caller are lost on the next read.
        /// </summary>
        public List<string> NcIps => new List<string>();

        public List<string> PrgNameList => new List<string>();

        /// <summary>
        /// The action runs right away on the calling thread, with no form-close handling around it.
        /// </summary>
        public void IgnoreFormClose(Action act) { act(); }

        public int NcPathCount => 1;

        public void SetResultCollectionInfo(ResultCollectionInfo info) { }

        public void SendEventHub(CsvOutEventEnum type, MachineInfo mc, ResultCollectionInfo info, string workId, string personId, DateTime workStartDate) { }

        /// <summary>
        /// Always reports that no camera exception occurred.
        /// </summary>
        public void GetCameraState(out bool isException) { isException = false; }

        public IMachineInfos EmptyMachineInfos => new MachineInfos();

        public IMachineInfos GetMachineInfos(bool myCompanyOnly)
        {
            return new MachineInfos();
        }

        public List<string> WorkIds => new List<string>();

        public List<string> PersonIds => new List<string>();

        public void InstallDotNetAndWebView2() { }

        public bool IsMachineDiagnosis => false;

        public INcPath FirstNcPath => null;

        public IGeneralData CreateDwhGeneralData()
        {
            return null;
        }

        public bool IsRemoteManager => false;

        public bool IsFirstBoot => false;

        public string TermsUrl => null;

        public void RestartPc() { }

        /// <summary>
        /// Consumables and EditedConsumables each return a new instance on every read, so edits
        /// through one are not seen through the other.
        /// </summary>
        public Consumables Consumables => new Consumables();

        public Consumables EditedConsumables => new Consumables();
        public MockLoggerConfig MockConfig { get; set; } = new MockLoggerConfig();

        public bool IsMenuInfoFileCreateOnly => false;

        public Form MainForm => null;

        public ILoggerConfig GetConfigFromServer(string mcId)
        {
            return null;
        }

        public List<string> GetMeasuringSensingToolIds()
        {
            return new List<string>();
        }

        public void NotifyRemoteCameraCapture(NotifyRemoteCameraCaptureArgs args) { }

        public void NotifyRemoteCameraComplete(NotifyRemoteCameraCompleteArgs args) { }

        public bool IsFirstLogger => true;

        /// <summary>
        /// Returns true for any form type without looking for an open child form.
        /// </summary>
        public bool ActiveMdiChild<TForm>() where TForm : Form { return true; }
        /// <summary>
        /// Starts with its own MockLoggerConfig, which is a separate instance from MockConfig.
        /// </summary>
        public ILoggerConfig EditedMockConfig { get; set; } = new MockLoggerConfig();
    }

    /// <summary>
    /// Settable auto-properties start at their type defaults, so McInfo, Mc, Options, App and
    /// ExeDir stay null until assigned. McProcessModel has no setter and no initializer, so it is
    /// always null. IsResultCollectionTarget is always false.
    /// </summary>
    public class MockLoggerConfig : ILoggerConfig
    {
        public MockLoggerConfig()
        {
        }

        public bool IsDebug { get; set; }

        public List<GalleVio.SqlServerModel.InHouseAppInfo> InHouseApps { get; set; } = new List<GalleVio.SqlServerModel.InHouseAppInfo>();

        public bool DetailLog { get; set; }

        public bool DeveloperDebug { get; set; }

        /// <summary>
        /// Returns a new empty list on each read.
        /// </summary>
        public List<string> DisableAppMenuIds => new List<string>();

        public IImageJudgeConfig ImageJudge => null;

        public DateTimeOffset LastResultCollectionDate { get; set; }
        public MachineInfo McInfo { get; set; }
        public IAiAlarmConfig AiAlarm { get; set; }
        public ConfigBase Fanuc { get; set; }
        public IMcConfig Mc { get; set; }
        public FixedDictionary<LoggerOptionType, bool> Options { get; set; }
        public IAppConfig App { get; set; }
        public string ExeDir { get; set; }
        public int RemoteNo { get; set; }
        public bool CameraEnabled { get; set; }
        public GalleVio.MachineMajorType MajorType { get; set; }
        public IMcProcessModelConfig McProcessModel { get; }
        public bool IsResultCollectionTarget => false;
    }

    public static class IMcProcessModelConfigMixIn
    {
        /// <summary>
        /// ワーク切断に関わる工作指令のコードだけを返す
        /// </summary>
        /// <param name="config"></param>
        /// <param name="gCodes"></param>
        /// <returns></returns>
        public static List<double> ToValidGCodes(this IMcProcessModelConfig config, List<double> gCodes)
        {
            // CutGs is read once. A null config or null gCodes list throws here or in the loop.
            var cutGs = config.CutGs;
            List<double> ret = new List<double>();
            // Keeps the input order and any duplicates. For example, gCodes [1, 0, 1] with CutGs
            // containing only 1 gives [1, 1].
            foreach (var gCode in gCodes)
            {
                if (cutGs.Contains(gCode))
                {
                    ret.Add(gCode);
                }
            }
            return ret;
        }
    }

}
