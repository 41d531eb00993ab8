using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Ralvero.Common.Data;

namespace Ralvero.Common.Device {
    /// <summary>A TCP client that sends whole frames, each followed by <see cref="NewLine"/>.</summary>
    public class TcpClientEx : IDisposable {
        private TcpClient _Client;

        public bool IsDebug { get; set; }

        /// <summary>Text added after each frame ("" for raw binary frames).</summary>
        public string NewLine { get; set; } = "\r\n";

        public int SendTimeout { get; set; }
        public int SendBufferSize { get; set; } = 8192;

        public bool Connected => _Client?.Connected ?? false;

        /// <summary>Connects to host:port; false (error recorded) when it can't.</summary>
        public bool Connect(string host, int port) {
            Close();
            try {
                _Client = new TcpClient { SendTimeout = SendTimeout, SendBufferSize = SendBufferSize, NoDelay = true };
                _Client.Connect(host, port);
                return true;
            } catch (Exception ex) {
                Data.Err.Common.SetErr(ex);
                Close();
                return false;
            }
        }

        /// <summary>Sends bytes and then <see cref="NewLine"/>; logged when writeLog or <see cref="IsDebug"/>.</summary>
        public void Send(IEnumerable<byte> bytes, bool writeLog) {
            var frame = bytes.Concat(Encoding.ASCII.GetBytes(NewLine ?? "")).ToArray();
            _Client.GetStream().Write(frame, 0, frame.Length);
            if (writeLog || IsDebug) Log.Add(nameof(TcpClientEx), "Send " + frame.Length + " bytes" + (IsDebug ? ": " + BitConverter.ToString(frame) : ""));
        }

        public void Close() {
            _Client?.Close();
            _Client = null;
        }

        public void Dispose() => Close();
    }
}
