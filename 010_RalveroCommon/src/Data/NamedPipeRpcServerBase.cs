/*
 * Server side of the pipe RPC. It keeps one pending listener, attaches it as the current pipe once
 * a client connects, and starts listening again after each disconnect, until Term is called. The
 * Terminating flag and the Listener field are checked under ListenLock so shutdown and
 * re-listening do not race.
 */
using Ralvero.Common.Data;
using System;
using System.IO.Pipes;

namespace Ralvero.Common.Data
{
	/// <summary>
	/// クライアントからの接続を待つ名前付きパイプサーバーです。
	/// 接続が切れた場合は、自動的に次に接続を待つ状態に戻ります。
	/// パイプは単一インスタンスです
	/// </summary>
	public class NamedPipeRpcServerBase : NamedPipeRpcBase
	{
		public string PipeName { get; set; } = "";

		private NamedPipeServerStream Listener { get; set; }
		private object ListenLock { get; } = new object();
		private volatile bool Terminating;

		public bool IsListening
		{
			get { return this.Listener != null; }
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void Init()
		{
			// Init tears down any earlier listener or connection first, so calling it again
			// restarts the server.
			this.Term();

			Skin.Log(this.Method("Init"), this.PipeName, () =>
			{
				this.Terminating = false;
				this.BeginListen();
			});
		}

		/// <summary>
		/// 終了
		/// </summary>
		public void Term()
		{
			Skin.Log(this.Method("Term"), this.PipeName, () =>
			{
				// Setting the flag first stops the disconnect and failure paths from starting a
				// new listener while shutdown is under way.
				this.Terminating = true;

				NamedPipeServerStream listener;
				lock (this.ListenLock)
				{
					listener = this.Listener;
					this.Listener = null;
				}

				// Disposing the waiting listener makes EndWaitForConnection throw in the callback,
				// which then skips logging because Terminating is set.
				if (listener != null) Skin.ExceptionLog(listener.Dispose);

				this.Detach();
			});
		}

		/// <summary>
		/// クライアントからの接続を待ち始める。
		/// 待っている状態に戻す。
		/// 接続済み・待機中の場合は何もしない。
		/// </summary>
		private void BeginListen()
		{
			if (this.IsDebug) return;

			NamedPipeServerStream listener;
			lock (this.ListenLock)
			{
				// Only one listener at a time, and none while a client is attached, matching the
				// single-instance limit passed to the stream.
				if (this.Terminating || this.Listener != null || this.IsConnected) return;

				// InOut, 最大 1
				listener = new NamedPipeServerStream(this.PipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
				this.Listener = listener;
			}

			listener.BeginWaitForConnection(ar =>
			{
				try
				{
					listener.EndWaitForConnection(ar);
				}
				catch (Exception ex)
				{
					// On a failed wait the listener is discarded and listening restarts with a
					// fresh one, unless termination is in progress.
					if (this.Terminating == false) Log.Add(ex);
					Skin.ExceptionLog(listener.Dispose);
					lock (this.ListenLock)
					{
						if (this.Listener == listener) this.Listener = null;
					}
					Skin.ExceptionLog(this.BeginListen);
					return;
				}

				lock (this.ListenLock)
				{
					if (this.Listener == listener) this.Listener = null;
				}

				// The listener becomes the attached pipe, so from here Detach disposes it.
				this.Attach(listener);
			}, null);
		}

		/// <summary>
		/// クライアントの切断ボタンや異常切断でReadLoop は抜けるため、再度 LISTEN を始めます。
		/// </summary>
		protected override void OnDisconnected()
		{
			Skin.ExceptionLog(this.BeginListen);
		}

		public override void Dispose()
		{
			this.Term();
			base.Dispose();
		}

	}
}
