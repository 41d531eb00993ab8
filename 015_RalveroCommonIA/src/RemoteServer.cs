using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.Remoting;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// The calling side of IARunner: starts the runner exe, whose RemoteClient attaches here, and
    /// hands it each sequence: the config as text, the images through memory-mapped files named
    /// "Id,key".
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    class RemoteServer : IpcServerBase<RemoteServer, RemoteClient>
    {
        private Process Process { get; set; }

        public RemoteServer() : base("InfIARunner", "RemoteServer") { }

        /// <summary>
        /// Waits up to 30 s for the client to attach. Under Mono the exe is run through mono.
        /// </summary>
        public void Init(FileInfo exeFile)
        {
            var info = Type.GetType("Mono.Runtime") == null
                ? new ProcessStartInfo(exeFile.FullName)
                : new ProcessStartInfo("mono", "\"" + exeFile.FullName + "\"");
            info.UseShellExecute = false;
            info.WorkingDirectory = exeFile.DirectoryName;
            Process = Process.Start(info);
            var watch = Stopwatch.StartNew();
            while (IsConnected.Not())
            {
                if (Process.HasExited || watch.Elapsed.TotalSeconds > 30)
                    throw new Exception("IARunner: " + exeFile.Name + " did not connect");
                Thread.Sleep(100);
            }
        }

        public void Term()
        {
            if (IsConnected)
                Skin.ExceptionIgnore(() => Client.ExitClient());
            if (Process != null)
            {
                if (Process.WaitForExit(5000).Not())
                    Process.Kill();
                Process.Dispose();
                Process = null;
            }
            Disconnect();
        }

        public void ExecSeq(IARunnerSeq seq)
        {
            using var dis = new DisposableManager();
            var args = new ExecSeqArgs
            {
                DebugFileWritable = seq.DebugFileWritable,
                ConfigStr = seq.Config.ToConfigString(),
                Objects = seq.Input.Objects.ToDictionary(x => x.Key, x => x.Value),
            };
            foreach (var item in seq.Input.Images)
            {
                var bytes = item.Value.ToByteList(false).ToArray();
                var mmf = dis.Add(MemoryMappedFile.CreateNew(args.Id + "," + item.Key, bytes.Length));
                using (var strm = mmf.CreateViewStream())
                    strm.Write(bytes, 0, bytes.Length);
                args.ImageSizes.Add(item.Key, bytes.Length);
            }

            var result = Client.ExecSeq(args);

            foreach (var item in result.ImageSizes)
            {
                using var mmf = MemoryMappedFile.OpenExisting(result.Id + "," + item.Key);
                using var strm = mmf.CreateViewStream();
                var bytes = new byte[item.Value];
                strm.Read(bytes, 0, bytes.Length);
                seq.Output.Images[item.Key] = OpenCvSharpMixIn.ToIplImage(bytes.ToList());
            }
            foreach (var item in result.Objects)
                seq.Output.Objects[item.Key] = item.Value;
        }
    }

    public static class IARunnerClient
    {
        /// <summary>
        /// Main of the runner exe: attaches to the IARunner that started it and serves its
        /// sequences until told to exit or the caller is gone.
        /// </summary>
        public static void Run()
        {
            var client = new RemoteClient();
            client.Connect();
            Application.Run();
        }
    }
}
