using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;

namespace Ralvero.Common.Remoting
{
    /// <summary>
    /// IPC (Inter-Process Communication)
    /// プロセス間通信できる
    /// 同じExe同士
    /// 完成しているので、このクラスを継承し、必要なメソッドを実装していけばよい
    /// </summary>
    public abstract class IpcClientBase<TServer, TClient> : MarshalByRefObject
        where TServer : IpcServerBase<TServer, TClient>
        where TClient : IpcClientBase<TServer, TClient>
    {
        #region プロパティ
        protected TServer Server
        {
            get;
            private set;
        }

        public Process ServerProcess
        {
            get;
            private set;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Serverに接続
        /// </summary>
        protected void Connect(string serverPortName, string serverObjectName)
        {
            // Clientポートはランダムにしておかないと、複数クライアントが起動される場合に、接続できなくなってしまう。
            IpcBothConnectionChannel.Create(Guid.NewGuid().ToString());

            //サーバ側のメソッドを呼び出せるように、参照を取得する．
            this.Server = Activator.GetObject(typeof(TServer), "ipc://" + serverPortName + "/" + serverObjectName) as TServer;

            // Passing this as TClient lets the server call back into the client; the file name is
            // empty when there is no entry assembly.
            this.Server.Attach(this as TClient, Process.GetCurrentProcess().Id, Path.GetFileName(Assembly.GetEntryAssembly()?.Location ?? ""));
        }

        protected void Disconnect()
        {
            ((IpcServerBase<TServer, TClient>)this.Server)?.Detach();

            // Detach has already cleared the server's record of this client before the local
            // references are dropped.
            this.Server = null;
            this.ServerProcess?.Dispose();
            this.ServerProcess = null;
            this.ServerFileName = "";
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Attach(int serverProcessId, string serverFileName)
        {
            this.ServerProcess = Process.GetProcessById(serverProcessId);
            this.ServerFileName = serverFileName;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override object InitializeLifetimeService()
        {
            // Returning null gives this remoted object an unlimited lease, so the remoting runtime
            // does not expire it while the server holds the reference.
            return null;
        }

        public bool IsConnected
        {
            get
            {
                if (this.Server != null)
                {
                    try
                    {
                        // Any exception from the remote call, such as one raised after the server
                        // process has exited, counts as disconnected.
                        this.Server.CheckConnected();
                    }
                    catch
                    {
                        this.Server = null;
                    }
                }
                return this.Server != null;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void CheckConnected() { }

        public string ServerFileName { get; private set; } = "";
        #endregion
    }
}
