/*
 * Builds fixed-size binary frames from path-result trend data or from given axis values, sends
 * them over a TCP connection to a local port, and launches Tchmore.exe. Senders use the shared
 * Instance. Each SendPosData call opens the connection on first use, picks a frame format, encodes
 * the values as scaled integers cut to a few bytes, and sends them. The static launch path first
 * checks that six COM type libraries are registered, runs an admin helper to register them if any
 * is missing, and then starts the executable after ProcessStartingCommon subscribers have seen the
 * Process.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Device;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace Ralvero.VALVARIO.KMLib.Tchmores
{
    public class Tchmore : IDisposable
    {
        /// <summary>
        /// One shared instance owns the single TcpClientEx, so every sender that goes through
        /// Instance reuses the same connection.
        /// </summary>
        public static Tchmore Instance { get; } = new Tchmore();

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check; subscribers get
        /// the Process before Start, while its StartInfo can still be changed.
        /// </summary>
        public static event EventHandler<Process> ProcessStartingCommon = (a, b) =>
        {
        };

        private TcpClientEx Tcp { get; } = new TcpClientEx();

        /// <summary>
        /// Copied to the TCP client only inside Open when it connects, so changing it later has no
        /// effect on a connection that is already open.
        /// </summary>
        public bool IsDebug  { get; set; }
        /// <summary>
        /// Passed to every Send call, so unlike IsDebug it takes effect at once.
        /// </summary>
        public bool CanWriteLog { get; set; }

        /// <summary>
        /// Sends a 'C' frame built straight from the given axis values, with no trend lookup.
        /// </summary>
        public void SendPosData(IotPositionerAxes axes)
        {
            Open();
            var bytes = CreateBytesForIotPositioner(axes);
            Tcp.Send(bytes, CanWriteLog);
        }

        /// <summary>
        /// pathResults must be non-empty, because the first element's machine major type picks the
        /// frame: welder robots get an A/B frame and IotPositioner gets a C frame, and any other
        /// type ends in Exception(). time is an offset from the first result's BeginDate.
        /// </summary>
        public void SendPosData(List<PathResult> pathResults, TimeSpan time)
        {
            Open();
            var bytes = pathResults.FirstOrDefault().Mc.MajorType.Switch()
                .Case(w => w.IsWelderRobot(), () => CreateBytesForWelderRobot(pathResults, time))
                .Case(MachineMajorType.IotPositioner, () => CreateBytesForIotPositioner(pathResults, time)).Exception();
            Tcp.Send(bytes, CanWriteLog);
        }

        /// <summary>
        /// Frame layout is 0x02, then 'A' for one block or 'B' for four, a 2-byte size, the blocks,
        /// and 0x17. Each block is 80 bytes: 1 byte of block number, 24 zero bytes, 31 bytes of
        /// per-result trends (1+4+4+4+2+2+2+4+4+4) and 24 bytes of position and angle.
        /// </summary>
        private List<byte> CreateBytesForWelderRobot(List<PathResult> pathResults, TimeSpan time)
        {
            var bytes = new List<byte>();
            var count = 1;
            // Two or more results always give four blocks, and any result after the fourth is
            // never sent.
            if (pathResults.Count >= 2) { count = 4; }
            bytes.Add(0x02);
            bytes.Add(count == 1 ? (byte)'A' : (byte)'B');
            // 80 bytes per block gives 80 for 'A' and 320 for 'B'; BitConverter writes the short
            // in machine byte order.
            short size = (short)(80 * count);
            bytes.AddRange(BitConverter.GetBytes(size));

            for (var i = 0; i < count; i++)
            {
                var pathResult = pathResults.ValueOrDefault(i);
                // Every block uses the same instant, the first result's BeginDate plus time,
                // turned into an index within that block's own result; a block with a null
                // pathResult uses index 0 and zeros for its per-result trends.
                var now = pathResults.First().BeginDate + time;
                var index = pathResult != null ? (int)pathResult.DateToTrendIndex(now).Floor() : 0;

                bytes.Add((byte)(i + 1));
                // Six 4-byte int zeros make 24 bytes of padding.
                for (var j = 0; j < 6; ++j) { bytes.AddRange(BitConverter.GetBytes(0)); }
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendReelSpd, index, 1));
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendCondA, index, 4));
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendCondB, index, 4));
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendCondC, index, 4));
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendCondD, index, 2));
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendArcVoltage, index, 2));
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendArcCurrent, index, 2));
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendInductive, index, 4));
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendCap, index, 4));
                bytes.AddRange(GetTrendBytes(pathResult, CutResultTrendType.TrendResistant, index, 4));
                // Position and angle always come from the first result, so every block carries the
                // same pose even when its per-result trends differ.
                bytes.AddRange(GetTrendBytes(pathResults.First(), CutResultTrendType.TrendDistPosX, index, 4));
                bytes.AddRange(GetTrendBytes(pathResults.First(), CutResultTrendType.TrendDistPosY, index, 4));
                bytes.AddRange(GetTrendBytes(pathResults.First(), CutResultTrendType.TrendDistPosZ, index, 4));
                bytes.AddRange(GetTrendBytes(pathResults.First(), CutResultTrendType.TrendDistAngleA, index, 4));
                bytes.AddRange(GetTrendBytes(pathResults.First(), CutResultTrendType.TrendDistAngleB, index, 4));
                bytes.AddRange(GetTrendBytes(pathResults.First(), CutResultTrendType.TrendDistAngleC, index, 4));
            }
            bytes.Add(0x17);
            return bytes;
        }

        /// <summary>
        /// Fills the nine axis values from the first result's trends at the index for BeginDate
        /// plus time. U/V/W take the X/Y/Z position trends and J/K/L take the A/B/C angle trends.
        /// </summary>
        private List<byte> CreateBytesForIotPositioner(List<PathResult> pathResults, TimeSpan time)
        {
            var pathResult = pathResults.FirstOrDefault();
            var now = pathResults.First().BeginDate + time;
            var index = (int)pathResult.DateToTrendIndex(now).Floor();
            var axes = new IotPositionerAxes();
            axes.LiftR = GetTrend(pathResult, CutResultTrendType.TrendLiftR, index);
            axes.LiftS = GetTrend(pathResult, CutResultTrendType.TrendLiftS, index);
            axes.LiftT = GetTrend(pathResult, CutResultTrendType.TrendLiftT, index);
            axes.AngleU = GetTrend(pathResult, CutResultTrendType.TrendDistPosX, index);
            axes.AngleV = GetTrend(pathResult, CutResultTrendType.TrendDistPosY, index);
            axes.AngleW = GetTrend(pathResult, CutResultTrendType.TrendDistPosZ, index);
            axes.AngleJ = GetTrend(pathResult, CutResultTrendType.TrendDistAngleA, index);
            axes.AngleK = GetTrend(pathResult, CutResultTrendType.TrendDistAngleB, index);
            axes.AngleL = GetTrend(pathResult, CutResultTrendType.TrendDistAngleC, index);

            return CreateBytesForIotPositioner(axes);
        }

        /// <summary>
        /// The C frame is 0x02, 'C', a size of 80, then 44 zero bytes and nine 4-byte values (36
        /// bytes), so the body is exactly 80 bytes, closed by 0x17.
        /// </summary>
        private List<byte> CreateBytesForIotPositioner(IotPositionerAxes axes)
        {
            var bytes = new List<byte>();
            bytes.Add(0x02);
            bytes.Add((byte)'C');
            short size = 80;
            bytes.AddRange(BitConverter.GetBytes(size));
            for (int i = 0; i < 44; ++i) { bytes.Add((byte)0); }
            bytes.AddRange(GetDblBytes(axes.LiftR, 4));
            bytes.AddRange(GetDblBytes(axes.LiftS, 4));
            bytes.AddRange(GetDblBytes(axes.LiftT, 4));
            bytes.AddRange(GetDblBytes(axes.AngleU, 4));
            bytes.AddRange(GetDblBytes(axes.AngleV, 4));
            bytes.AddRange(GetDblBytes(axes.AngleW, 4));
            bytes.AddRange(GetDblBytes(axes.AngleJ, 4));
            bytes.AddRange(GetDblBytes(axes.AngleK, 4));
            bytes.AddRange(GetDblBytes(axes.AngleL, 4));
            bytes.Add(0x17);
            return bytes;
        }

        /// <summary>
        /// Multiplies by 100, rounds, converts to int and keeps the first byteCount bytes of its
        /// BitConverter form. On a little-endian machine these are the low-order bytes: 12.34 gives
        /// 1234 = 0x04D2, sent as D2 04 when byteCount is 2.
        /// </summary>
        private IList<byte> GetDblBytes(double value, int byteCount)
        {
            return BitConverter.GetBytes((value * 100).Round(0).ToInt()).Take(byteCount).ToList();
        }

        private IList<byte> GetTrendBytes(PathResult pathResult, CutResultTrendType type, int index, int byteCount)
        {
            // Reel speed is sent unscaled, while every other trend is multiplied by 100 to keep
            // two decimals; a null pathResult is encoded as zero.
            var r = type == CutResultTrendType.TrendReelSpd ? 1 : 100;
            return BitConverter.GetBytes(pathResult == null ? 0 : (GetTrend(pathResult, type, index) * r).Round().ToInt()).Take(byteCount).ToList();
        }

        /// <summary>
        /// Passes the index through ToBetween with bounds 0 and the list's last position, then
        /// reads it with ValueOrDefault.
        /// </summary>
        private float GetTrend(PathResult pathResult, CutResultTrendType type, int index)
        {
            var list = pathResult.Trends[type];
            index = index.ToBetween(0, list.Count - 1);
            return list.ValueOrDefault(index);
        }

        /// <summary>
        /// Connects only when not already connected, and applies the client settings before
        /// Connect. A false result from Connect throws with resource string 1, and the peer is
        /// fixed at port 50000 on the loopback address.
        /// </summary>
        private void Open()
        {
            if (Tcp.Connected) { return; }
            Tcp.IsDebug     = IsDebug;
            Tcp.NewLine     = "";
            Tcp.SendTimeout = 3000;
            Tcp.SendBufferSize = 100000;

            Tcp.Connect("127.0.0.1", 50000).IfFalseThenException(ResStr(1));
        }

        /// <summary>
        /// Closes the connection shared by every sender through Instance.
        /// </summary>
        public void Dispose()
        {
            Tcp.Close();
        }

        /// <summary>
        /// Starts with no files, so only the -k argument is passed.
        /// </summary>
        public static void StartTchmmore()
        {
            StartTchmmore(null, null);
        }

        /// <summary>
        /// Finds the executable, makes sure the COM type libraries are registered, then starts it
        /// with -k and, when mcFilePath is given, both paths quoted. Registration blocks until the
        /// helper exits, but nothing waits for the started process.
        /// </summary>
        public static void StartTchmmore(string mcFilePath, string partsFilePath)
        {
            var file = GetExeFile();
            // A missing folder or executable is reported through App.ThrowException together with
            // the folder path.
            if (file == null) { App.ThrowException(string.Format(ResStr(2), ExeFolder.FullName)); }

            RegisterOcx();

            var args = new List<string>() { "-k" };
            if (mcFilePath != null)
            {
                args.Add(mcFilePath.AddBracket("\""));
                args.Add(partsFilePath.AddBracket("\""));
            }

            var process = new Process();
            process.StartInfo.FileName = file.FullName;
            process.StartInfo.Arguments = args.JoinStr(" ");
            process.StartInfo.WorkingDirectory = file.Directory.FullName;
            App.AddLog("Tchmore", $"StartTchmmore {file.FullName} {args.JoinStr(" ")}");

            ProcessStartingCommon(null, process);
            process.Start();
        }

        /// <summary>
        /// Returns null when the Tchmore folder is absent; otherwise returns the first Tchmore.exe
        /// found in it or in any subfolder, or null if there is none.
        /// </summary>
        private static FileInfo GetExeFile()
        {
            if (!ExeFolder.Exists) { return null; }
            return ExeFolder.GetFiles("Tchmore.exe", SearchOption.AllDirectories).FirstOrDefault();
        }

        private static DirectoryInfo ExeFolder => App.ExePath.ToDir().GetDirectory("Tchmore");

        /// <summary>
        /// Does nothing if every type library is already registered. Otherwise it runs
        /// LoggerAdminFuncs.exe from AdminFuncs with /RegisterOcx and the quoted Tchmore folder,
        /// and waits for it to exit, so registration is done before the launch goes on.
        /// </summary>
        private static void RegisterOcx()
        {
            if (IsRegisteredOcx()) { return; }

            var file = App.ExePath.ToDir().GetFile(@"AdminFuncs\LoggerAdminFuncs.exe");
            var process = new Process() { StartInfo = { FileName = file.FullName } };
            var args = new List<string>();
            args.Add(@"/RegisterOcx=""" + ExeFolder.FullName + @"""");
            process.StartInfo.Arguments = args.JoinStr(" ");
            App.AddLog("Tchmore", $"RegisterOcx args={args.JoinStr(" ")}");
            process.Start();
            process.WaitForExit();
        }

        /// <summary>
        /// True only if every id in OcxTypeIds is registered; a single missing id triggers
        /// registration.
        /// </summary>
        private static bool IsRegisteredOcx()
        {
            foreach (var ocxTypeId in OcxTypeIds)
            {
                if (!IsRegisteredOcx(ocxTypeId)) { return false; }
            }
            return true;
        }

        /// <summary>
        /// A type library counts as registered when HKEY_CLASSES_ROOT\TypeLib\{id} has any version
        /// subkey holding a 0\win32 entry, that is, a 32-bit file registered for locale 0.
        /// </summary>
        private static bool IsRegisteredOcx(string ocxTypeId)
        {
            var key = Registry.ClassesRoot.OpenSubKey(@"TypeLib\" + ocxTypeId);
            if (key == null) { return false; }

            foreach (var name in key.GetSubKeyNames())
            {
                if (key.OpenSubKey(name + @"\0\win32") != null) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Builds a new list on each access, and all six ids must be registered.
        /// </summary>
        private static List<string> OcxTypeIds => new List<string>()
        {
            "{86CF1D34-0C5F-11D2-A9FC-0000F8754DA1}", "{831FDD16-0C5C-11D2-A9FC-0000F8754DA1}", "{648A5603-2C6E-101B-82B6-000000000014}",
            "{248DD890-BB45-11CF-9ABC-0080C7E7B78D}", "{6FBA474E-43AC-11CE-9A0E-00AA0062BB4C}", "{F935DC20-1CF0-11D0-ADB9-00C04FD58A0B}"
        };

        private static string ResStr(int no) => App.ResStr.Get(nameof(Tchmore), no);
    }
}
