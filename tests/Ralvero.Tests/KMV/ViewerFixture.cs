using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Ralvero.Common.CommandLine;
using Ralvero.VALVARIO.KMV;
using Xunit;
using Xunit.Abstractions;
using Server = GalleVioServer.Server;

[assembly: TestCollectionOrderer("Ralvero.Tests.KMV.ViewerFirstOrderer", "Ralvero.Tests")]

namespace Ralvero.Tests.KMV
{
    /// <summary>
    /// The started viewer's collection runs first, the others after it by name: once the IA tests have loaded OpenCV's
    /// native library, libgdiplus reads and writes no JPEG in this process (their two libjpeg builds clash).
    /// </summary>
    public class ViewerFirstOrderer : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) =>
            collections.OrderBy(x => x.DisplayName == "Viewer" ? 0 : 1).ThenBy(x => x.DisplayName, StringComparer.Ordinal);
    }

    /// <summary>The tests of the started viewer (test collections run one after another: the viewer, the logger and the
    /// tests that set KMLib.App share its static state).</summary>
    [CollectionDefinition("Viewer")]
    public class ViewerCollection : ICollectionFixture<ViewerFixture> { }

    /// <summary>
    /// The viewer started as its exe starts it: a login given on the command line, then saved, against the server stand-in, and every viewer plug-in the
    /// build places in 029's Plugins folder copied beside a test plug-in (this assembly) into the plug-in folder.
    /// </summary>
    public sealed class ViewerFixture : IDisposable
    {
        public Server Server { get; }
        public bool Started { get; }
        public string Dir { get; }
        readonly string _urlBefore = Environment.GetEnvironmentVariable("GALLEVIO_SERVER_URL");

        public ViewerFixture()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "kmv" + Guid.NewGuid().ToString("N")));
            Dir = dir.FullName;
            var plugins = dir.CreateSubdirectory("Plugins").FullName;
            var asm = typeof(TestViewerPlugin).Assembly.Location;
            File.Copy(asm, Path.Combine(plugins, Path.GetFileName(asm)));
            foreach (var dll in Directory.GetFiles(Path.Combine(RepoDir(), "029_RalveroVALVARIOKMV", "bin", "Debug", "Plugins"), "*.dll"))
                File.Copy(dll, Path.Combine(plugins, Path.GetFileName(dll)));
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            Server = new Server(Path.Combine(dir.FullName, "server"), port);
            Server.Store.Put("Account", "admin", new JObject { ["Id"] = "admin", ["Password"] = "pw", ["IsMaster"] = true, ["IsInternalConnection"] = true });
            Server.Start();
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", Server.Url);
            Program.ExePath = dir.FullName;
            Program.AppDataPath = Path.Combine(dir.FullName, "AppData");
            Program.TempDir = Path.Combine(dir.FullName, "Temp");
            // The first start is given the login on its command line and saves it as it ends; the second logs in with it.
            Program.Start(new CommandLineArgs(new[] { "/LoginId=admin", "/LoginPassword=pw" }));
            Program.End();
            Started = Program.Start(new CommandLineArgs(new string[0]));
            // As Main goes on: the main window, the screens' MDI parent (its menu panel is WPF, which Mono can't load).
            typeof(Program).GetProperty(nameof(Program.MainForm)).SetValue(null, new Ralvero.VALVARIO.KMV.Forms.MainForm());
            try { Program.MainForm.Show(); } catch (TypeLoadException) { }
        }

        /// <summary>Answers the next file dialog the code shows with path, through the dialog's own name box and OK button.</summary>
        public static void AnswerFileDialog(string path)
        {
            var timer = new Timer { Interval = 100 };
            var until = DateTime.Now.AddSeconds(20);
            timer.Tick += (s, e) =>
            {
                // A helper whose window never came stops, so it can't answer another test's window.
                if (DateTime.Now > until) { timer.Dispose(); return; }
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                if (form == null) return;
                timer.Dispose();
                object Field(object o, string name)
                {
                    for (var t = o.GetType(); ; t = t.BaseType)
                        if (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) is { } f) return f.GetValue(o);
                }
                var dialog = Field(form, "owner");
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            };
            timer.Start();
        }

        /// <summary>Runs act on the next form of type T the code shows (a modal one while its dialog loop runs).</summary>
        public static void WhenShown<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            var until = DateTime.Now.AddSeconds(20);
            timer.Tick += (s, e) =>
            {
                // A helper whose window never came stops, so it can't answer another test's window.
                if (DateTime.Now > until) { timer.Dispose(); return; }
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (match?.Invoke(x) ?? true));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box the code shows by clicking its button for answer (disposing the timer returned stops waiting).</summary>
        public static Timer AnswerMsgBox(Ralvero.Common.UI.MsgBoxButtons answer)
        {
            var timer = new Timer { Interval = 100 };
            var until = DateTime.Now.AddSeconds(20);
            timer.Tick += (s, e) =>
            {
                // A helper whose window never came stops, so it can't answer another test's window.
                if (DateTime.Now > until) { timer.Dispose(); return; }
                var box = Application.OpenForms.OfType<Ralvero.Common.UI.MsgBox>().FirstOrDefault();
                if (box == null) return;
                timer.Dispose();
                box.Controls.Cast<Control>().SelectMany(x => x.Controls.OfType<Button>()).First(x => Equals(x.Tag, answer)).PerformClick();
            };
            timer.Start();
            return timer;
        }

        public void Dispose()
        {
            Program.PluginMng.Term();
            Program.Service?.Dispose();
            Server.Dispose();
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", _urlBefore);
        }

        public static string RepoDir()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "Ralvero.sln"))) d = d.Parent;
            return d.FullName;
        }
    }
}
