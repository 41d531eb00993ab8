/*
 * Client side of the pipe RPC: Connect opens a pipe to ServerName/PipeName within a timeout and
 * hands it to the base class, replacing any earlier connection.
 */
using Ralvero.Common.Data;
using System.IO.Pipes;

namespace Ralvero.Common.Data
{
	/// <summary>
	/// 名前付きパイプクライアントです。
	/// Connect()を再度呼んだ時は、再接続になります。
	/// </summary>
	public class NamedPipeRpcClientBase : NamedPipeRpcBase
	{
		public string ServerName { get; set; } = ".";

		public string PipeName { get; set; } = "";

		/// <summary>
		/// 指定した時間内に接続できなければ例外で終了します。
		/// </summary>
		public void Connect(int timeoutMs = 5000)
		{
			Skin.Log(this.Method("Connect"), this.ServerName + " " + this.PipeName, () =>
			{
				this.Disconnect();

				if (this.IsDebug) return;

				// A ServerName of "." means the local machine.
				var pipe = new NamedPipeClientStream(this.ServerName, this.PipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
				try
				{
					pipe.Connect(timeoutMs);
				}
				catch
				{
					// A stream that failed to connect is disposed here, because it was never
					// attached and Detach would not dispose it.
					pipe.Dispose();
					throw;
				}

				this.Attach(pipe);
			});
		}

		public void Disconnect()
		{
			Detach();
		}
	}
}
