using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.KMV;
using System.Windows.Forms;
using Xunit;
using Server = GalleVioServer.Server;

namespace Ralvero.Tests.Plugins
{
    /// <summary>
    /// A viewer started as ViewerStartTests starts it (server stand-in, saved login, PC authentication, DB manager),
    /// with an empty plug-in folder: the tests run the referenced plug-ins' code through ViewerPluginBase.Program.Viewer.
    /// </summary>
    public class ViewerFixture : IDisposable
    {
        public Server Server { get; }
        public string Dir { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "kmvp" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly string _urlBefore = Environment.GetEnvironmentVariable("GALLEVIO_SERVER_URL");

        public ViewerFixture()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "Plugins"));
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            Server = new Server(Path.Combine(Dir, "server"), port);
            Server.Store.Put("Account", "admin", new JObject { ["Id"] = "admin", ["Password"] = "pw", ["IsMaster"] = true, ["IsInternalConnection"] = true });
            Server.Start();
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", Server.Url);
            Program.ExePath = Dir;
            Program.AppDataPath = Path.Combine(Dir, "AppData");
            Program.TempDir = Path.Combine(Dir, "Temp");
            Directory.CreateDirectory(Program.AppDataPath);
            var saved = new Config();
            saved.App.WebApi.LoginId = "admin";
            saved.App.WebApi.LoginPassword = "pw";
            saved.Write();
            Assert.True(Program.Start());
        }

        /// <summary>Answers the next file dialog the code shows with path, through the dialog's own name box and OK button.</summary>
        public static void AnswerFileDialog(string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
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
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (match?.Invoke(x) ?? true));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box the code shows by clicking its button for answer.</summary>
        public static void AnswerMsgBox(Ralvero.Common.UI.MsgBoxButtons answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.OfType<Ralvero.Common.UI.MsgBox>().FirstOrDefault();
                if (box == null) return;
                timer.Dispose();
                box.Controls.Cast<Control>().SelectMany(x => x.Controls.OfType<Button>()).First(x => Equals(x.Tag, answer)).PerformClick();
            };
            timer.Start();
        }

        public void Dispose()
        {
            Program.PluginMng.Term();
            Program.DbManager?.Term();
            Program.Service?.Dispose();
            Server.Dispose();
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", _urlBefore);
        }
    }

    /// <summary>Runs after the parallel collections, so the viewer's static state is not shared with ViewerStartTests.</summary>
    [CollectionDefinition("Viewer", DisableParallelization = true)]
    public class ViewerCollection : ICollectionFixture<ViewerFixture>
    {
    }
}
