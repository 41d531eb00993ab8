/*
 * Declares the core of the plug-in service contract. It covers connection and login state,
 * progress runs the user can cancel, per-machine tool-management locks, and operation logging with
 * or without a PC name. Lists of machines valid for update, and server directory and log-file
 * access, complete it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ralvero.Valvario.KMC.Plugin
{
    /// <summary> The GalleVio web service as the plug-ins see it; WebService is the client. </summary>
    public partial interface IWebService
    {
        bool IsConnected { get; }
        string OperationUserName { get; }
        string ProcessName { get; }
        void Relogin();
        bool IsMasterId();
        void CancelableProgress(string msg, Action action);
        /// <summary>
        /// The generic overload hands back the result of func; the other runs an action with no
        /// result.
        /// </summary>
        T CancelableProgress<T>(string msg, Func<T> func);
        string GetMySecretKey();
        /// <summary>
        /// Start and End take the same machine id, and ToolManageLocked reports the lock state for
        /// that id.
        /// </summary>
        void StartToolManageLock(string mcId);
        void EndToolManageLock(string mcId);
        bool ToolManageLocked(string mcId);
        void WriteOperation(string mcId, int ope);
        void WriteOperationWithPcName(string mcId, int ope, string pcName);
        void AddUpdateValidList(List<string> mcIds);
        void RemoveUpdateValidList(List<string> mcIds);
        List<string> ReadUpdateValidList();
        List<string> GetDisableAppMenuIds(List<string> menuIds);
        /// <summary>
        /// Without allLevels only the top level of dir is searched.
        /// </summary>
        List<string> GetDirectories(string dir, string pattern, bool allLevels = false);
        Dictionary<string, List<string>> GetManyDirectories(List<string> dirs, string pattern);
        List<string> GetServerLogFiles(string fileNamePattern, string processName);
        FileInfo GetServerLogFile(string name, string processName);
    }
}
