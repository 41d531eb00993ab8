/*
 * Runs a request/response protocol over one pipe stream at a time, in both directions, so either
 * side can call the other's registered handlers. Outgoing calls are written as a single JSON
 * message wrapped in byte 2 and byte 3, and the caller blocks on a per-message wait entry until a
 * reply with the same MessageId arrives. A background read loop, started by Attach for each pipe,
 * splits incoming bytes into frames. It completes waiting callers for responses, and runs handlers
 * on another thread for requests. When the pipe ends, every waiting call is failed and
 * OnDisconnected lets a subclass react.
 */
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;

namespace Ralvero.Common.Data
{
	public abstract class NamedPipeRpcBase : IDisposable
	{
		private const byte STX = 2;
		private const byte ETX = 3;

		/// <summary>既定のタイムアウト</summary>
		public TimeSpan Timeout { get; set; } = IntMixIn.Sec(30);

		/// <summary>
		/// In debug mode no pipe is needed: IsConnected reports true and outgoing calls return an
		/// empty success response without sending anything.
		/// </summary>
		public bool IsDebug { get; set; }

		protected PipeStream Pipe { get; private set; }

		public bool IsConnected
		{
			get
			{
				if (IsDebug) return true;
				return Pipe?.IsConnected ?? false;
			}
		}

		/// <summary>
		/// The previous pipe is detached and disposed under the same lock before the new one is
		/// stored, so at most one pipe is current. Each pipe gets its own read thread, which
		/// captures that pipe so it can later tell whether it is still the current one.
		/// </summary>
		protected void Attach(PipeStream pipe)
		{
			lock (PipeLock)
			{
				Detach();
				Pipe = pipe;
			}

			var thread = new Thread(() => ReadLoop(pipe));
			thread.IsBackground = true;
			thread.Name = this.GetType().Name + ".ReadLoop";
			thread.Start();
		}

		/// <summary>
		/// The pipe is taken out under the lock but disposed outside it. Disposing a pipe makes its
		/// read loop's Read return or throw, which ends that loop.
		/// </summary>
		protected void Detach()
		{
			PipeStream pipe;
			lock (PipeLock)
			{
				pipe = Pipe;
				Pipe = null;
			}

			if (pipe == null) return;
			Skin.ExceptionLog(pipe.Dispose);
		}

		/// <summary>
		/// Ends when the peer closes the pipe, when Read throws, or after Detach disposes the pipe.
		/// A failure in one message's handling is only logged, and reading continues.
		/// </summary>
		private void ReadLoop(PipeStream pipe)
		{
			try
			{
				var reader = new FrameReader(pipe);
				while (true)
				{
					string json = reader.Read();
					if (json == null) break;

					try
					{
						OnReceive(json);
					}
					catch (Exception ex)
					{
						Log.Add("受信データの処理に失敗しました。" + json);
						Log.Add(ex);
					}
				}
			}
			catch (Exception ex)
			{
				// 自分が現在のパイプなら異常切断とみなす（Detach 済みなら無視）
				if (Pipe == pipe) Log.Add(ex);
			}
			finally
			{
				// A loop whose pipe was already replaced by Attach leaves the new pipe alone.
				if (Pipe == pipe) Detach();
				FailAllPendings("接続が切断されました。");
				OnDisconnected();
			}
		}

		/// <summary>接続が切断された（異常切断・相手の意図的切断の両方）。サーバー側は再 LISTEN する。</summary>
		protected virtual void OnDisconnected()
		{
		}

		// ========== Write ==========

		private void WriteFrame(string json)
		{
			var pipe = Pipe;
			// The pipe is read once into a local so a concurrent Detach cannot null it between the
			// check and the write.
			if (pipe == null || pipe.IsConnected == false) throw new Exception("接続されていません。");

			byte[] body = json.EncodeToBytes();
			// For example a 10-byte body becomes a 12-byte frame. The body must contain no byte 2
			// or 3, since FrameReader treats those as frame boundaries.
			var frame = new byte[body.Length + 2];
			frame[0] = STX;
			Buffer.BlockCopy(body, 0, frame, 1, body.Length);
			frame[frame.Length - 1] = ETX;

			// Callers and handler-reply threads write concurrently, so whole frames are written
			// under one lock to keep them from interleaving.
			lock (WriteLock)
			{
				pipe.Write(frame, 0, frame.Length);
				pipe.Flush();
			}
		}

		// ========== Dispatch ==========

		private void OnReceive(string json)
		{
			// Only the common header fields are read here; the typed payload is parsed later by
			// the handler wrapper or by the waiting caller.
			NamedPipeRpcMessage header = NamedPipeRpcMessage.FromJson<NamedPipeRpcMessage>(json);

			if (header.IsResponse)
			{
				PendingResponse pending;
				lock (Pendings)
				{
					pending = Pendings.ValueOrDefault(header.MessageId);
					Pendings.Remove(header.MessageId);
				}

				// 対応する待機が無ければ破棄（すでにタイムアウト等で解除されている場合）
				if (pending == null)
				{
					Log.Add("対応する要求が存在しない応答を受信しました。" + header.MessageId + " " + header.MethodName);
					return;
				}

				// Removing the entry before Set means a duplicate reply with the same MessageId is
				// logged as unmatched.
				pending.Set(json, "");
				return;
			}

			// 要求 → ディスパッチは別スレッドに逃がす（ハンドラ側が遅くても受信スレッドを止めない）
			Skin.Async(() =>
			{
				// Invoke turns any handler failure into a response carrying the error text, so the
				// peer always gets a reply instead of waiting until its timeout.
				string resJson = Invoke(header, json);

				Skin.ExceptionLog(() => WriteFrame(resJson));
			});
		}

		/// <summary>
		/// The list is copied and cleared under the lock, then each waiter is released outside it
		/// with a null Json and the given error text.
		/// </summary>
		private void FailAllPendings(string error)
		{
			List<PendingResponse> items;
			lock (Pendings)
			{
				items = Pendings.Values.ToList();
				Pendings.Clear();
			}

			foreach (var item in items)
			{
				item.Set(null, error);
			}
		}

		// ========== AddFunc / AddAction ==========

		/// <summary>
		/// 戻り無し・キー無し要求用。
		/// </summary>
		protected void AddAction(string methodName, Action action)
		{
			// The handler is registered with the object argument type and ignores the request's
			// Item.
			this.AddMethodInner(methodName, x => this.InvokeAction<object>(x, _ => action()));
		}

		/// <summary>
		/// 戻り無し・1 引数要求用。
		/// </summary>
		protected void AddAction<TArgsItem>(string methodName, Action<TArgsItem> action)
		{
			this.AddMethodInner(methodName, x => this.InvokeAction(x, action));
		}

		/// <summary>
		/// 戻り有り・キー無し要求用。
		/// </summary>
		protected void AddFunc<TResultItem>(string methodName, Func<TResultItem> func)
		{
			this.AddMethodInner(methodName, x => this.InvokeFunc<object, TResultItem>(x, _ => func()));
		}

		/// <summary>
		/// 戻り有り・1 引数要求用。
		/// </summary>
		protected void AddFunc<TArgsItem, TResultItem>(string methodName, Func<TArgsItem, TResultItem> func)
		{
			this.AddMethodInner(methodName, x => this.InvokeFunc(x, func));
		}

		private void AddMethodInner(string methodName, Func<string, string> func)
		{
			lock (this.Methods)
			{
				// Registering the same name again replaces the earlier handler.
				this.Methods[methodName] = func;
			}
		}

		/// <summary>
		/// Looks up the handler by the request's method name and runs it, optionally through
		/// Skin.Log. Any exception, including an unknown method name, becomes a response with the
		/// same MessageId and the exception message in Error.
		/// </summary>
		private string Invoke(NamedPipeRpcMessage header, string reqJson)
		{
			try
			{
				return
				Skin.Option<string>(
					this.IsLoggingMethod(header.MethodName),
					x => Skin.Log<string>(this.Method("Invoke"), header.MethodName, x)
				,
					() =>
					{
						Func<string, string> func;

						lock (this.Methods)
						{
							func = this.Methods.ValueOrDefault(header.MethodName);
						}

						if (func == null) throw new Exception("不明なメソッド名です。" + header.MethodName);

						return func(reqJson);
					});
			}
			catch (Exception ex)
			{
				return new NamedPipeRpcMessage<object>
				{
					MessageId = header.MessageId,
					IsResponse = true,
					MethodName = header.MethodName,
					Error = ex.Message,
				}.ToJson();
			}
		}

		/// <summary>
		/// メソッド名を指定してハンドラーを呼び出し、ハンドラが返した 結果JSON文字列を返します
		/// </summary>
		private string InvokeAction<TArgsItem>(string reqJson, Action<TArgsItem> action)
		{
			var req = NamedPipeRpcMessage.FromJson<NamedPipeRpcMessage<TArgsItem>>(reqJson);

			action(req.Item);

			return new NamedPipeRpcMessage<Object>
			{
				MessageId = req.MessageId,
				IsResponse = true,
				MethodName = req.MethodName,
			}.ToJson();
		}

		/// <summary>
		/// メソッド名を指定してハンドラーを呼び出し、ハンドラが返した 結果JSON文字列を返します
		/// </summary>
		private string InvokeFunc<TArgsItem, TResultItem>(string reqJson, Func<TArgsItem, TResultItem> func)
		{
			var req = NamedPipeRpcMessage.FromJson<NamedPipeRpcMessage<TArgsItem>>(reqJson);

			var result = func(req.Item);

			return new NamedPipeRpcMessage<TResultItem>
			{
				MessageId = req.MessageId,
				IsResponse = true,
				MethodName = req.MethodName,
				Item = result,
			}.ToJson();
		}

		// ========== Action / Func ==========

		protected void Action(MethodInfoLite method) => FuncInner<object>(method, null, null);

		protected void Action<TArgsItem>(MethodInfoLite method, TArgsItem item) => FuncInner(method, item, null);

		protected void Action<TArgsItem>(MethodInfoLite method, TArgsItem item, NamedPipeRpcOptions options) => FuncInner(method, item, options);

		protected TResultItem Func<TResultItem>(MethodInfoLite method) => Func<object, TResultItem>(method, null, null);

		protected TResultItem Func<TArgsItem, TResultItem>(MethodInfoLite method, TArgsItem item) =>
		Func<TArgsItem, TResultItem>(method, item, null);

		/// <summary>
		/// FuncInner returns the raw response JSON, which is parsed here with the result type to
		/// extract Item.
		/// </summary>
		protected TResultItem Func<TArgsItem, TResultItem>(MethodInfoLite method, TArgsItem item, NamedPipeRpcOptions options) =>
		NamedPipeRpcMessage.FromJson<NamedPipeRpcMessage<TResultItem>>(this.FuncInner(method, item, options)).Item;

		/// <summary>
		/// Registers a wait entry under a new MessageId, sends the request, and blocks until a
		/// reply, a disconnect or the timeout. It throws on timeout, on a disconnect error, or when
		/// the peer's response has Error set. It returns the response JSON.
		/// </summary>
		private string FuncInner<TArgsItem>(MethodInfoLite method, TArgsItem item, NamedPipeRpcOptions options)
		{
			var timeout = options?.Timeout ?? this.Timeout;
			return
			Skin.Option<string>(
				this.IsLoggingMethod(method.Name),
				x => Skin.Log<string>(method, "", x),
				() =>
				{
					// ----- デバッグモードのとき -----

					if (this.IsDebug)
					{
						// No MessageId or Item is set, so typed callers get whatever Item
						// deserializes to when it is absent.
						return new NamedPipeRpcMessage<object>
						{
							IsResponse = true,
							MethodName = method.Name,
						}.ToJson();
					}

					// ----- デバッグモードでない場合 -----

					// message作成
					NamedPipeRpcMessage<TArgsItem> req = new NamedPipeRpcMessage<TArgsItem>
					{
						MessageId = DateGuid.NewStr(),
						IsResponse = false,
						MethodName = method.Name,
						Item = item,
					};

					// 待機受付
					PendingResponse pending = new PendingResponse();
					// The entry is registered before the frame is sent, so a reply that arrives
					// before Wait starts still finds its waiter.
					lock (this.Pendings)
					{
						this.Pendings[req.MessageId] = pending;
					}

					try
					{
						// フレームを送信
						this.WriteFrame(req.ToJson());

						// 応答を待つ
						if (pending.Event.Wait(timeout) == false) throw new TimeoutException("応答がタイムアウトしました。" + method.Name);

						// 接続切れなどで待機が失敗した場合
						if (pending.Error.IsNotEmpty()) throw new Exception(pending.Error);

						// 結果を返す（相手側でエラーだった場合は例外）
						NamedPipeRpcMessage res = NamedPipeRpcMessage.FromJson<NamedPipeRpcMessage>(pending.Json);
						if (res.Error.IsNotEmpty()) throw new Exception("相手側でエラーが発生しました。" + method.Name + " : " + res.Error);

						return pending.Json;
					}
					finally
					{
						// Runs on success, timeout and error alike. A reply arriving after this
						// point finds no entry and is logged and discarded in OnReceive.
						lock (this.Pendings)
						{
							this.Pendings.Remove(req.MessageId);
						}

						pending.Event.Dispose();
					}
				});
		}

		/// <summary>
		/// ロギング対象のメソッドかを判定する。
		/// 既定では全メソッドをロギング対象として返す。
		/// 派生クラスから override して高頻度呼出メソッドを除外できる。
		/// </summary>
		protected virtual bool IsLoggingMethod(string methodName)
		{
			return true;
		}

		public virtual void Dispose()
		{
			this.Detach();
			FailAllPendings("破棄されました。");
		}

		/// <summary>
		/// A one-shot slot filled by the read thread, by FailAllPendings or by Dispose, and read by
		/// the caller blocked in FuncInner.
		/// </summary>
		private class PendingResponse
		{
			public ManualResetEventSlim Event { get; } = new ManualResetEventSlim(false);

			public string Json { get; private set; } = "";

			public string Error { get; private set; } = "";

			public void Set(string json, string error)
			{
				this.Json = json;
				this.Error = error;

				// The waiter's finally may already have disposed the event after a timeout, so a
				// failure to signal is ignored.
				Skin.ExceptionIgnore(this.Event.Set);
			}
		}

		/// <summary>
		/// Handlers keyed by method name, filled by AddAction and AddFunc and read on request
		/// threads, so access is locked on the dictionary.
		/// </summary>
		private Dictionary<string, Func<string, string>> Methods { get; } = new Dictionary<string, Func<string, string>>();
		/// <summary>
		/// Calls awaiting a reply, keyed by MessageId.
		/// </summary>
		private Dictionary<string, PendingResponse> Pendings { get; } = new Dictionary<string, PendingResponse>();
		private object WriteLock { get; } = new object();
		private object PipeLock { get; } = new object();

		/// <summary>
		/// STX から ETX までのフレームを来た順に返す。
		/// </summary>
		private class FrameReader
		{
			private PipeStream Pipe { get; }
			/// <summary>
			/// The buffer and its Offset/Length persist between Read calls, so bytes after one
			/// frame's byte 3 are kept for the next call.
			/// </summary>
			private byte[] Buf { get; } = new byte[4096];
			private int Offset { get; set; }
			private int Length { get; set; }
			private MemoryStream Body { get; set; }

			public FrameReader(PipeStream pipe)
			{
				this.Pipe = pipe;
			}

			/// <summary>
			/// 切断時は null を返す。
			/// </summary>
			public string Read()
			{
				while (true)
				{
					// The pipe is read only once the buffered bytes are used up; a read of zero or
					// fewer bytes means the stream has ended.
					if (this.Offset >= this.Length)
					{
						this.Length = this.Pipe.Read(this.Buf, 0, this.Buf.Length);
						this.Offset = 0;
						if (this.Length <= 0) return null;
					}

					while (this.Offset < this.Length)
					{
						byte b = this.Buf[this.Offset++];

						if (b == STX)
						{
							// 前のフレームが壊れていた場合
							this.Body = new MemoryStream();
							continue;
						}

						if (b == ETX)
						{
							// A byte 3 with no frame open is ignored. Bytes outside a frame are
							// dropped by the null-conditional write below.
							if (this.Body != null)
							{
								string ret = this.Body.ToArray().DecodeToStr();
								this.Body = null;
								return ret;
							}
							continue;
						}

						this.Body?.WriteByte(b);
					}
				}
			}
		}
	}
}
