/*
 * Exposes the logging host to its callers: directories, machine id and info, web service, signal
 * tower and machine states, NC paths, tool infos, live and edited configs, detail logging, event
 * sending, camera and remote notices, and host actions such as adding child forms or restarting
 * the PC.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Logger;
using Ralvero.VALVARIO.KMLib.SignalTowers;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Enums;
using GalleVio.ResultCollections;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


using Ralvero.Valvario.KMC.Plugin;
namespace Ralvero.VALVARIO.NcLib
{
    public interface ILogger
    {
        IWebService Service { get; }
        string TempDir { get; }
        string ExeDir { get; }
        string LogPath { get; }
        string ExeResourcesDir { get; }
        string McId { get; }
        string AppDataDir { get; }
        string DocDir { get; }
        OperationType OperationType { get; }
        SignalTowerInfo GetSignalStates(string macAddress);
        List<string> GetSignalTowerMacAddresses();
        /// <summary>
        /// Returns the state as a string key paired with a display Color.
        /// </summary>
        KeyValuePair<string, Color> GetMachineState();

        bool UseRemote { get; }
        int RemoteNo { get; }
        double CalcWireFeedRate(int configNo, double currect);
        MachineryAttributeType McAttribute { get; }
        ILoggerConfig Config { get; }
        /// <summary>
        /// EditedConfig is kept apart from Config; WriteEditedConfig returns a bool for the write.
        /// </summary>
        ILoggerConfig EditedConfig { get; }
        bool WriteEditedConfig();
        void AddChildForm(Form tabForm);
        MachineInfo McInfo { get; }
        bool TelnetClientEnable();
        /// <summary>
        /// GetNcPathDebug and GetNcPath take a path index; NcPathCount and FirstNcPath are exposed
        /// alongside them.
        /// </summary>
        INcPathDebug GetNcPathDebug(int index);
        INcPath GetNcPath(int index);
        ToolInfos ToolInfos { get; }
        (string errMessage, bool hasDebugIp) CheckMcMacAddress(string mcIpAddress, bool mcDebug);
        string LoginId { get; }
        List<string> PrgNameList { get; }
        /// <summary>
        /// Three AddDetailLog overloads tag a message by a category string, a reflected MethodBase
        /// or a MethodInfoLite.
        /// </summary>
        void AddDetailLog(string category, string msg);
        void AddDetailLog(MethodBase method, string msg);
        void AddDetailLog(MethodInfoLite method, string msg);
        List<string> NcIps { get; }
        void IgnoreFormClose(System.Action act);
        int NcPathCount { get; }
        void SetResultCollectionInfo(ResultCollectionInfo info);
        /// <summary>
        /// Sends one event of the given CSV type with the machine, result info, work and person ids
        /// and work start time; SetResultCollectionInfo sets result info through a separate call.
        /// </summary>
        void SendEventHub(CsvOutEventEnum type, MachineInfo mc, ResultCollectionInfo info, string workId, string personId,
            System.DateTime workStartDate);
        /// <summary>
        /// Reports only through an out flag, so callers read isException after the call returns.
        /// </summary>
        void GetCameraState(out bool isException);
        KMLib.Plugin.IMachineInfos EmptyMachineInfos { get; }
        /// <summary>
        /// Returns machine infos, limited to the caller's own company when myCompanyOnly is true;
        /// EmptyMachineInfos is exposed as its own property.
        /// </summary>
        KMLib.Plugin.IMachineInfos GetMachineInfos(bool myCompanyOnly);

        List<string> WorkIds { get; }

        List<string> PersonIds { get; }
        void InstallDotNetAndWebView2();
        bool IsMachineDiagnosis { get; }
        INcPath FirstNcPath { get; }
        IGeneralData CreateDwhGeneralData();
        bool IsRemoteManager { get; }
        bool IsFirstBoot { get; }
        string TermsUrl { get; }
        void RestartPc();
        Consumables Consumables { get; }
        bool IsMenuInfoFileCreateOnly { get; }
        Form MainForm { get; }
        ILoggerConfig GetConfigFromServer(string mcId);

        List<string> GetMeasuringSensingToolIds();
        void NotifyRemoteCameraCapture(NotifyRemoteCameraCaptureArgs args);
        void NotifyRemoteCameraComplete(NotifyRemoteCameraCompleteArgs args);
        bool IsFirstLogger { get; }
        /// <summary>
        /// Generic over any Form subtype; returns a bool for the given form type.
        /// </summary>
        bool ActiveMdiChild<TForm>() where TForm : Form;

    }
}
