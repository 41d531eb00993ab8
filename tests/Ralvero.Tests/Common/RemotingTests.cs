/*
 * Exercises two remoting bases. In the named-pipe RPC one, the server registers functions by name
 * and the client calls them by name with a timeout, and a server-side exception must reach the
 * client. In the IPC one, the client connects to the server's port and name, calls the server, and
 * the server calls back into the client.
 */
using System;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Remoting;
using Xunit;

namespace Ralvero.Tests.Common
{
    public class PipeServer : NamedPipeRpcServerBase
    {
        public PipeServer()
        {
            // Registered under the same names as the PipeClient methods that call them.
            AddFunc<int, int>("Twice", x => x * 2);
            // The exception thrown here must reach the client, whose error message must contain
            // "bad 3".
            AddFunc<int, int>("Fail", x => throw new InvalidOperationException("bad " + x));
        }
    }

    public class PipeClient : NamedPipeRpcClientBase
    {
        public int Twice(int x) => Func<int, int>(this.Method(), x);
        public int Fail(int x) => Func<int, int>(this.Method(), x);
    }

    public class IpcTestServer : IpcServerBase<IpcTestServer, IpcTestClient>
    {
        public IpcTestServer(string port) : base(port, "Server") { }
        public int Add(int a, int b) => a + b;
        /// <summary>
        /// Calls back across the connection into the client that is connected.
        /// </summary>
        public string AskClient() => Client.Name;
    }

    public class IpcTestClient : IpcClientBase<IpcTestServer, IpcTestClient>
    {
        public void Open(string port) => Connect(port, "Server");
        public int Add(int a, int b) => Server.Add(a, b);
        public string AskServerToAskClient() => Server.AskClient();
        public string Name => "client";
    }

    public class RemotingTests
    {
        [Fact]
        public void NamedPipeRpcCallsTheServerAndReturnsItsErrors()
        {
            // A GUID in the pipe name keeps parallel runs from meeting the same pipe.
            var name = "RalveroTest" + Guid.NewGuid().ToString("N");
            using (var server = new PipeServer { PipeName = name })
            using (var client = new PipeClient { PipeName = name, Timeout = TimeSpan.FromSeconds(10) })
            {
                // The server is set up before the client connects.
                server.Init();
                client.Connect();
                Assert.Equal(42, client.Twice(21));
                Assert.Contains("bad 3", Assert.ThrowsAny<Exception>(() => client.Fail(3)).Message);
            }
        }

        [Fact]
        public void IpcClientAndServerCallEachOther()
        {
            var port = "RalveroTest" + Guid.NewGuid().ToString("N");
            var server = new IpcTestServer(port);
            var client = new IpcTestClient();
            // Connects using the port and the "Server" name that the server passed to its base.
            client.Open(port);
            Assert.True(client.IsConnected);
            Assert.Equal(5, client.Add(2, 3));
            Assert.Equal("client", client.AskServerToAskClient());
        }
    }
}
