// Stand-in for the GalleVio web service (not available here): answers the client's requests
// (JSON posted to http://127.0.0.1:<port>/) from a Store. Each request is
// {op, session, kind, id, item, filter}; the answer is {result} or {error, code}.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GalleVioServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<string, string> _sessions = new ConcurrentDictionary<string, string>();
        private readonly object _lock = new object();
        public Store Store { get; }
        public string Url { get; }

        public Server(string dataDir, int port)
        {
            Store = new Store(dataDir);
            Url = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Url);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() => {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = _listener.GetContext(); } catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext ctx)
        {
            JObject answer;
            try
            {
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                lock (_lock) answer = new JObject { ["result"] = Handle(JObject.Parse(body)) };
            }
            catch (ServerException ex) { answer = new JObject { ["error"] = ex.Message, ["code"] = ex.Code }; }
            catch (Exception ex) { answer = new JObject { ["error"] = ex.Message, ["code"] = "ServerException" }; }
            var bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        public JToken Handle(JObject req)
        {
            var op = (string)req["op"];
            var kind = (string)req["kind"];
            var id = (string)req["id"];
            if (op == "login")
            {
                var account = Store.Get("Account", (string)req["user"]);
                if (account == null || (string)account["Password"] != (string)req["password"])
                    throw new ServerException("LoginFailed", "Unknown login id or wrong password.");
                var session = Guid.NewGuid().ToString("N");
                _sessions[session] = (string)req["user"];
                return new JObject { ["session"] = session, ["user"] = req["user"], ["account"] = account };
            }
            if (op == "get" && kind.StartsWith("Public")) return Store.Get(kind, id); // readable without login
            if (!_sessions.TryGetValue((string)req["session"] ?? "", out var user))
                throw new ServerException("NotLoggedIn", "Not logged in.");
            switch (op)
            {
                case "logout": return _sessions.TryRemove((string)req["session"], out _);
                case "get": return Store.Get(kind, id);
                case "put": return Store.Put(kind, id, req["item"]);
                case "update":
                    if (Store.Get(kind, id) == null) throw new ServerException("NotFound", $"No {kind} {id}.");
                    return Store.Put(kind, id, req["item"]);
                case "delete": return Store.Delete(kind, id);
                case "token": // gives the record a new random value in the field, not told to the caller
                    var record = Store.Get(kind, id) ?? throw new ServerException("NotFound", $"No {kind} {id}.");
                    record[(string)req["field"]] = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                    Store.Put(kind, id, record);
                    return true;
                case "check": // whether the record's field holds the value
                    var value = Store.Get(kind, id)?[(string)req["field"]];
                    return value != null && (string)value == (string)req["value"];
                case "find": return new JArray(Store.Find(kind, req["filter"] as JObject).Select(x => new JObject { ["id"] = x.Key, ["item"] = x.Value }));
                default: throw new ServerException("UnknownOperation", $"Unknown operation {op}.");
            }
        }

        public void Dispose() => _listener.Close();
    }

    public class ServerException : Exception
    {
        public string Code { get; }
        public ServerException(string code, string message) : base(message) { Code = code; }
    }
}
