/*
 * Sets up the server half of the IPC pair and the channel type that both halves use.
 * IpcBothConnectionChannel registers an IpcChannel on a given port with a binary formatter at
 * TypeFilterLevel.Full, so a process can both serve and call out on it. Create returns a channel
 * already registered for the same port instead of adding another. The server constructor registers
 * its port and publishes itself under the object name. Clients then attach, and the server keeps
 * the client proxy, its process and its file name until Detach.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Ralvero.Common.Data;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace Ralvero.Common.Remoting
{
    /// <summary>
    /// Partialのつもり
    /// </summary>
    public class IpcBothConnectionChannel : IpcChannel
    {
        public string PortName { get; }

        /// <summary>
        /// Each channel gets a unique GUID name, because registering a second channel under an
        /// existing name fails; the port name is what remote callers address. Full type filtering
        /// lets Attach receive the client's object reference as an argument.
        /// </summary>
        public IpcBothConnectionChannel(string portName)
            : base(new System.Collections.Generic.Dictionary<string, string>
            {
                { "name", Guid.NewGuid().ToString() },
                { "portName", portName },
            }, null, new BinaryServerFormatterSinkProvider { TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full })
        {
            this.PortName = portName;
        }

        public static IpcBothConnectionChannel Create(string portName) // Partialのつもり
        {
            foreach (var channel in ChannelServices.RegisteredChannels.Cast<IpcBothConnectionChannel>())
            {
                if (channel != null && channel.PortName == portName)
                {
                    return channel;
                }
            }

            IpcBothConnectionChannel result = null;
            // Channel creation runs through Skin.Retry; from the attempt whose count is 2 onward
            // it waits 100 ms before trying again.
            Skin.Retry(100, count =>
            {
                if (2 <= count)
                {
                    System.Threading.Thread.Sleep(100);
                }
                result = new IpcBothConnectionChannel(portName);
            });
            // Mono's IpcChannel cannot be secured, so it is registered without; .NET secures it as before.
            ChannelServices.RegisterChannel(result, (object)result is ISecurableChannel);
            return result;
        }
    }

    /// <summary>
    /// IPC (Inter-Process Communication)
    /// プロセス間通信できる
    /// 同じExe同士
    /// 完成しているので、このクラスを継承し、必要なメソッドを実装していけばよい
    /// </summary>
    public abstract class IpcServerBase<TServer, TClient> : MarshalByRefObject
        where TServer : IpcServerBase<TServer, TClient>
        where TClient : IpcClientBase<TServer, TClient>
    {
        #region プロパティ
        protected TClient Client
        {
            get;
            private set;
        }

        public Process ClientProcess
        {
            get;
            private set;
        }

        public string ClientFileName { get; private set; } = "";
        #endregion

        #region メソッド
        protected IpcServerBase(string serverPortName, string serverObjectName)
        {
            IpcBothConnectionChannel.Create(serverPortName);

            RemotingServices.Marshal(this, serverObjectName, typeof(TServer));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Attach(TClient client, int clientProcessId, string clientFileName)
        {
            this.Client = client;
            this.ClientProcess = Process.GetProcessById(clientProcessId);
            this.ClientFileName = clientFileName;

            var clientEx = this.Client as IpcClientBase<TServer, TClient>;
            if (clientEx == null)
            {
                return;
            }

            // Calls back into the client proxy so that it learns this server's process id and
            // entry file name.
            clientEx.Attach(Process.GetCurrentProcess().Id, Path.GetFileName(Assembly.GetEntryAssembly()?.Location ?? ""));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Detach()
        {
            this.Client = null;
            // Disposes only the Process handle; the client process itself keeps running.
            this.ClientProcess?.Dispose();
            this.ClientProcess = null;
            this.ClientFileName = "";
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override object InitializeLifetimeService()
        {
            // Same unlimited lease as the client side, so the published server object stays
            // reachable.
            return null;
        }

        public bool IsConnected
        {
            get
            {
                if (this.Client != null)
                {
                    try
                    {
                        // A throwing call means the client is gone, and the reference is dropped
                        // so later checks return false without a remote call.
                        this.Client.CheckConnected();
                    }
                    catch
                    {
                        this.Client = null;
                    }
                }
                return this.Client != null;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void CheckConnected() { }

        protected void Disconnect()
        {
            // Stops remote access to this published object; any exception is handed to
            // Skin.ExceptionLog instead of propagating.
            Skin.ExceptionLog(() => RemotingServices.Disconnect(this));
        }
        #endregion
    }
}
