using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KML;

namespace Ralvero.VALVARIO.KMLL
{
    using Common = Ralvero.Common.Data.Err.Common;

    /// <summary>
    /// ロガー
    /// </summary>
    public static partial class Program
    {
        public const string SoftName = "Logger";

        /// <summary>
        /// ロガー
        /// </summary>
        public static ILogger Logger { get; set; }

        public static Config Config { get; } = new Config();
        public static WebService Service { get; private set; }
        public static PluginMng PluginMng { get; } = new PluginMng();
        public static string PluginPath => Path.Combine(Config.ExeDir, "Plugins");

        /// <summary>
        /// Ralvero.VALVARIO.KMLL.exe loginId password [mcId]; the server is the one the WebService setting names.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            try
            {
                Start(args.ElementAtOrDefault(0) ?? "", args.ElementAtOrDefault(1) ?? "", args.ElementAtOrDefault(2) ?? "");
                Application.Run();
            }
            catch (Exception ex)
            {
                Log.Add(ex);
                Console.Error.WriteLine(ex.Message);
            }
            finally
            {
                End();
            }
        }

        /// <summary>
        /// Reads the settings (Config.ini beside the exe), logs in, hands the service and folders to KMLib's App, then loads the logger plug-ins of the plug-in folder.
        /// </summary>
        public static void Start(string loginId, string password, string mcId)
        {
            Config.Read();
            var host = new LoggerHost();
            Logger = host;
            Service = new WebService(false, true, SoftName, mcId, host.LoggerMajorType, false);
            Service.Init(loginId, password, "");
            // KMLib's shared context (its service, folders and name), as the viewer's start gives it.
            KMLib.App.Initialize(host.AppDataDir, SoftName, host.TempDir, Service, null, Config.ExeDir, null, null, null);
            BeforePluginInit(host);
            PluginMng.Init(PluginPath, SoftName);
            host.NcPluginInitialized = true;
            AfterPluginInit();
        }

        /// <summary>
        /// Makes the logger known to the plug-ins (Program.Plugins.cs).
        /// </summary>
        static partial void BeforePluginInit(LoggerHost host);

        /// <summary>
        /// Runs the plug-ins' start hooks (Program.Plugins.cs).
        /// </summary>
        static partial void AfterPluginInit();

        public static void End()
        {
            (Logger as LoggerHost)?.StopNcLoop();
            PluginMng.Term();
            (Logger as LoggerHost)?.Term();
            Service?.Dispose();
            Service = null;
        }

        public static ResString ResStr { get; } = new ResString(Properties.Resources.ResourceManager);

        public static void AddLog(string msg, bool err = false)
            => Log.Add(msg, err);

        public static void AddLog(string category, string msg, bool err = false)
            => Log.Add(category, msg, err);

        public static void AddLog(MethodInfoLite method, string msg, bool err = false)
            => Log.Add(method, msg, err);

        public static void SetErr(Exception ex)
            => Common.SetErr(ex);

        [DoesNotReturn]
        public static void ThrowException(string msg)
            => Common.ThrowException(msg);
    }
}
