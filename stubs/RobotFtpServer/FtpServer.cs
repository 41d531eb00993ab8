// Stand-in for the FTP server of a FANUC robot controller (a device): serves the files of one folder on
// 127.0.0.1, read-only, in passive mode. Only the commands an FTP client needs to list the folder (NLST)
// and fetch a file (RETR).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RobotFtpServer
{
    public class FtpServer : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        public string RootDir { get; }
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public FtpServer(string rootDir)
        {
            RootDir = rootDir;
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Stop();

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    new Thread(() => Session(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Session(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            {
                var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                TcpListener pasv = null;
                writer.WriteLine("220 ready");
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var sp = line.IndexOf(' ');
                        var cmd = (sp < 0 ? line : line.Substring(0, sp)).ToUpperInvariant();
                        var arg = sp < 0 ? "" : line.Substring(sp + 1);
                        switch (cmd)
                        {
                            case "USER": writer.WriteLine("331 password"); break;
                            case "PASS": writer.WriteLine("230 logged in"); break;
                            case "PWD": writer.WriteLine("257 \"/\""); break;
                            // CWD is acknowledged but changes nothing: PWD stays "/", and NLST and
                            // RETR read RootDir whatever folder was named, whereas an FTP server
                            // moves to that folder.
                            case "CWD": writer.WriteLine("250 ok"); break;
                            case "TYPE": case "OPTS": case "MODE": case "STRU": writer.WriteLine("200 ok"); break;
                            case "PASV":
                                pasv?.Stop();
                                pasv = new TcpListener(IPAddress.Loopback, 0);
                                pasv.Start();
                                var p = ((IPEndPoint)pasv.LocalEndpoint).Port;
                                writer.WriteLine($"227 Entering Passive Mode (127,0,0,1,{p / 256},{p % 256})");
                                break;
                            case "NLST":
                                Send(writer, pasv, Encoding.ASCII.GetBytes(string.Concat(Directory.GetFiles(RootDir).Select(f => Path.GetFileName(f) + "\r\n"))));
                                break;
                            case "RETR":
                                // Folders in the argument are dropped, so "/sub/a.txt" fetches
                                // a.txt straight from RootDir.
                                var path = Path.Combine(RootDir, Path.GetFileName(arg.TrimStart('/')));
                                if (!File.Exists(path)) { writer.WriteLine("550 not found"); break; }
                                Send(writer, pasv, File.ReadAllBytes(path));
                                break;
                            case "QUIT": writer.WriteLine("221 bye"); return;
                            default: writer.WriteLine("502 not implemented"); break;
                        }
                    }
                }
                catch (IOException) { }
                finally { pasv?.Stop(); }
            }
        }

        private static void Send(StreamWriter writer, TcpListener pasv, byte[] data)
        {
            if (pasv == null) { writer.WriteLine("425 use PASV first"); return; }
            writer.WriteLine("150 opening data connection");
            using (var data_ = pasv.AcceptTcpClient())
                data_.GetStream().Write(data, 0, data.Length);
            writer.WriteLine("226 transfer complete");
        }
    }
}
