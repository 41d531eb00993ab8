using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using GalleVio;
using Ralvero.Common;
using Ralvero.Common.CommandLine;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Manuals;
using Ralvero.VALVARIO.KMLib.Viewers;
using Ralvero.VALVARIO.KMV.Forms;

namespace Ralvero.VALVARIO.KMV
{
    using Common = Ralvero.Common.Data.Err.Common;

    /// <summary>
    /// The viewer's start: it reads the settings, logs in to the web service, authenticates the PC,
    /// loads the plug-ins of the Plugins folder and runs the MDI main window.
    /// </summary>
    public static partial class Program
    {
        /// <summary>The name the viewer gives itself (its folders and its plug-ins' AuthenticationKey).</summary>
        public const string SoftName = "Viewer";

        public static string Name => Application.ProductName;
        public static ResString ResStr { get; } = new ResString(new ResourceManager("Ralvero.VALVARIO.KMV.Resources.ResStr", typeof(Program).Assembly));

        public static string ExePath { get; set; } = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        public static string AppDataPath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + SoftName;
        public static string TempDir { get; set; } = Path.GetTempPath() + SoftName;
        public static string DocPath => App.DocPath;
        public static string ExeResourcesPath => App.ExeResourcesPath;
        /// <summary>The folder the plug-in DLLs are loaded from.</summary>
        public static string PluginPath => ExePath + "\\Plugins";

        public static Config Config { get; private set; } = new Config();
        public static Config EditedConfig { get; private set; } = new Config();
        public static WebService Service => App.Service;
        public static DB.DbManager DbManager { get; private set; }
        public static IFileCache Cache => App.Cache;
        public static ManualBase Manual => App.Manual;
        public static ViewerPluginMng PluginMng { get; } = new ViewerPluginMng();
        public static MainForm MainForm { get; private set; }
        /// <summary>Menu ids the server disables for this user (read when the menu is built).</summary>
        public static ReadOnlyCollection<string> DisableAppMenuIds { get; set; } = new List<string>().AsReadOnly();
        /// <summary>Started with /IsMenuInfoFileCreateOnly: only the menu information file is written.</summary>
        public static bool IsMenuInfoFileCreateOnly { get; private set; }
        /// <summary>Started through a viewer link (selsaren-mics-viewer:?MenuId=...): the menu it opens once the menu is shown.</summary>
        public static ViewerStartupUri StartupUri { get; private set; }
        public static bool IsDesignMode => App.IsDesignMode;

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var commandLine = new CommandLineArgs(args);
            IsMenuInfoFileCreateOnly = commandLine.ContainsKey(nameof(IsMenuInfoFileCreateOnly));
            StartupUri = args.Select(ViewerStartupUri.Parse).FirstOrDefault(x => x != null);
            try
            {
                if (Start(commandLine) == false) return;
                MainForm = new MainForm();
                // The developer's debug screen opens minimized beside the main window when the settings ask for it.
                if (Config.DeveloperDebug) MainForm.Load += (s, e) => new DebugForm().Show();
                Application.Run(MainForm);
            }
            catch (Exception ex)
            {
                ShowErrMsgBox(ex);
            }
            finally
            {
                End();
            }
        }

        /// <summary>
        /// Settings, login, PC authentication, DB and plug-ins; false when the user gives up. A login given on the command
        /// line (/LoginId=... /LoginPassword=...) takes the place of the saved one and is saved once it has logged in.
        /// </summary>
        public static bool Start(CommandLineArgs commandLine)
        {
            Directory.CreateDirectory(AppDataPath);
            Config.Read();
            EditedConfig = Config.CloneAndCast();

            var webApi = Config.App.WebApi;
            var loginGiven = commandLine.ContainsKey(nameof(webApi.LoginId));
            if (loginGiven)
            {
                webApi.LoginId = commandLine[nameof(webApi.LoginId)];
                webApi.LoginPassword = commandLine.ValueOrDefault(nameof(webApi.LoginPassword));
            }
            var service = new WebService(true, true, SoftName, "", default(MachineMajorType), false);
            service.Init(webApi.LoginId, webApi.LoginPassword, webApi.DefaultOutUrl);
            if (loginGiven)
            {
                EditedConfig.App.WebApi.CopyFrom(webApi);
                EditedConfig.Write();
            }
            DbManager = new DB.DbManager();
            // The machines' data files (operations, cut results) are read through a cache of the server's files.
            var cache = new ServerFileCache();
            App.Initialize(AppDataPath, SoftName, TempDir, service, webApi, ExePath, Path.Combine(TempDir, "McData"), cache, null, dbm: DbManager);
            cache.Init();
            App.DeveloperDebug = Config.DeveloperDebug;

            var auth = new PcAuthenticationSeq
            {
                LoginId = webApi.LoginId,
                EncryptedPcAuthenticationInfo = Config.EncryptedPcAuthenticationInfo,
            };
            if (auth.Execute(null).dialogResultIsOk == false) return false;
            EditedConfig.EncryptedPcAuthenticationInfo = auth.EncryptedPcAuthenticationInfo;

            if (DbManager.Init() == false) ThrowException();
            InitPlugins();
            return true;
        }

        /// <summary>Makes the viewer known to the plug-ins and loads those of the plug-in folder.</summary>
        public static void InitPlugins()
        {
            ViewerPluginBase.Program.Viewer = new ViewerHost();
            PluginMng.Init(PluginPath, SoftName);
        }

        public static void End()
        {
            PluginMng.Term();
            DbManager?.Term();
            (Cache as IDisposable)?.Dispose();
            if (Directory.Exists(AppDataPath)) EditedConfig.Write();
            Service?.Dispose();
        }

        /// <summary>Shows the form as a child of the main window.</summary>
        public static void AddChildForm(Form form)
        {
            form.MdiParent = MainForm;
            form.Show();
        }

        public static void AddLog(string msg, bool err = false) => App.AddLog(msg, err);
        public static void AddLog(string category, string msg, bool err = false) => App.AddLog(category, msg, err);
        public static void AddLog(MethodBase method, string msg, bool err = false) => App.AddLog(method, msg, err);

        public static MsgBoxButtons ShowErrMsgBox(MsgBoxButtons buttons = MsgBoxButtons.OK) => App.ShowErrMsgBox(buttons);
        public static MsgBoxButtons ShowErrMsgBox(string msg, MsgBoxButtons buttons = MsgBoxButtons.OK) => App.ShowErrMsgBox(msg, buttons);
        public static MsgBoxButtons ShowErrMsgBox(Exception ex, MsgBoxButtons buttons = MsgBoxButtons.OK) => App.ShowErrMsgBox(ex, buttons);
        /// <summary>Shows the box on the main window's thread without waiting for it.</summary>
        public static void ShowErrMsgBoxAsync(Exception ex) => MainForm?.BeginInvoke(new Action(() => ShowErrMsgBox(ex)));
        public static void ShowErrMsgBoxAsync(string msg) => MainForm?.BeginInvoke(new Action(() => ShowErrMsgBox(msg)));

        public static void SetErr(string msg) => App.SetErr(msg);
        public static void SetErr(Exception ex) => App.SetErr(ex);

        [DoesNotReturn]
        public static void ThrowCancel() => Common.ThrowCancel();
        [DoesNotReturn]
        public static void ThrowException() => Common.ThrowException();
        [DoesNotReturn]
        public static void ThrowException(string msg) => Common.ThrowException(msg);
        [DoesNotReturn]
        public static void ThrowException(Exception ex, string msg = "") => Common.ThrowException(ex, msg);
    }
}
