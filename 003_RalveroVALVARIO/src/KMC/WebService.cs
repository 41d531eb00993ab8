using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using GalleVio;
using Ralvero.Valvario.KMC.Plugin;

namespace Ralvero.Valvario.KMC
{
    /// <summary>
    /// Client of the GalleVio web service. It talks to the server named by the setting
    /// "GalleVioServerUrl" (environment variable GALLEVIO_SERVER_URL, else appSettings), or by the
    /// url given to Init when that is a plain http address. The stored encrypted URLs are not read.
    /// </summary>
    public partial class WebService : IWebService, IDisposable
    {
        public const string DefaultServerUrl = "http://127.0.0.1:8731/";

        public static string ServerUrlSetting =>
            Environment.GetEnvironmentVariable("GALLEVIO_SERVER_URL") ?? ConfigurationManager.AppSettings["GalleVioServerUrl"] ?? DefaultServerUrl;

        private static readonly object FileAccessLock = new object();

        internal static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings {
            TypeNameHandling = TypeNameHandling.Auto, ContractResolver = new SetterResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace, ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        };

        /// <summary> Writes a search condition as its plain fields. </summary>
        private static readonly JsonSerializer FilterSerializer = JsonSerializer.Create(new JsonSerializerSettings {
            ContractResolver = new SetterResolver(), ReferenceLoopHandling = ReferenceLoopHandling.Ignore });

        private string _url;
        private string _session;
        private string _loginId;
        private string _password;

        public bool IsConnected => _session != null;
        /// <summary> The login id of the connection. </summary>
        public string OperationUserName { get; private set; } = "";
        /// <summary> Name of the program using the service (a folder name of the server logs). </summary>
        public string ProcessName { get; }
        /// <summary> The account record of the login (Id, Password, IsMaster ...). </summary>
        private JObject Account { get; set; } = new JObject();
        /// <summary> The error of the last Init that failed. </summary>
        public Exception LastError { get; private set; }

        /// <param name="isViewer"> true for the viewer, false for a logger </param>
        /// <param name="useCallback"> whether Callback is polled for the server's notifications </param>
        /// <param name="processName"> name of the program (a folder name of the server logs) </param>
        /// <param name="mcId"> the machine a logger serves, to which its notifications are addressed </param>
        public WebService(bool isViewer, bool useCallback, string processName, string mcId, MachineMajorType mcType, bool isFallback)
        {
            IsViewer = isViewer; UseCallback = useCallback; ProcessName = processName; McId = mcId; McType = mcType; IsFallback = isFallback;
        }

        public bool IsViewer { get; }
        public bool UseCallback { get; }
        public string McId { get; private set; }
        public MachineMajorType McType { get; }
        public bool IsFallback { get; private set; }

        /// <summary> Connects to the server and logs in. </summary>
        public void Init(string loginId, string passwd, string url)
        {
            SetUrl(url);
            _loginId = loginId; _password = passwd;
            var res = Send(new JObject { ["op"] = "login", ["user"] = loginId, ["password"] = passwd });
            _session = (string)res["session"];
            OperationUserName = (string)res["user"];
            Account = (JObject)res["account"];
        }

        protected void SetUrl(string url) =>
            _url = Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.Scheme == Uri.UriSchemeHttp ? url : ServerUrlSetting;

        /// <summary> A record of a Public* kind, which the server gives without a login. </summary>
        protected T GetPublic<T>(string kind, string id) => FromJson<T>(Send(new JObject { ["op"] = "get", ["kind"] = kind, ["id"] = id }));

        /// <summary> Init that keeps the failure (in LastError and as the program's error message) instead of throwing; IsConnected tells the outcome. </summary>
        public void InitIgnoreException(string loginId, string passwd, string url, string pcName = "", bool isFallback = false)
        {
            try { Init(loginId, passwd, url); LastError = null; }
            catch (Exception ex) { _session = null; LastError = ex; Ralvero.Common.Data.Err.Common.SetErr(ex); }
        }

        public void Relogin() => Init(_loginId, _password, _url);

        public void Dispose()
        {
            if (_session == null) return;
            try { Call("logout", null, null); } catch (Exception) { }
            _session = null;
        }

        /// <summary> Runs the action while no other thread of the process reads or writes the local copies of server files. </summary>
        public static void LockForFileAccess(Action action)
        {
            lock (FileAccessLock) action();
        }

        /// <summary> The key that identifies this PC to the PC authentication. </summary>
        public static string CreatePcKey() => Ralvero.Common.Data.PcKey.Create();

        #region transport
        private JToken Send(JObject req)
        {
            try { return Send(req, _url ?? ServerUrlSetting); }
            catch (WebException) when (FallbackUrl != null) { return Send(req, FallbackUrl); }
        }

        /// <summary> The server tried when the main one cannot be reached (InitFallbackService). </summary>
        protected string FallbackUrl { get; set; }

        private static JToken Send(JObject req, string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.ServicePoint.Expect100Continue = false;
            var body = Encoding.UTF8.GetBytes(req.ToString(Formatting.None));
            request.ContentLength = body.Length;
            request.ServicePoint.UseNagleAlgorithm = false;
            request.ServicePoint.Expect100Continue = false;
            using (var s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            JObject answer;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                answer = JObject.Parse(reader.ReadToEnd());
            if (answer["error"] != null) throw new WebServiceException((string)answer["code"], (string)answer["error"]);
            return answer["result"];
        }

        private JToken Call(string op, string kind, string id, JToken item = null, JToken filter = null)
        {
            if (_session == null) throw new WebServiceException("NotLoggedIn", "Not connected to the server.");
            return Send(new JObject { ["op"] = op, ["session"] = _session, ["kind"] = kind, ["id"] = id, ["item"] = item, ["filter"] = filter });
        }

        private static JToken ToJson(object o) => o == null ? null : JToken.FromObject(o, JsonSerializer.Create(JsonSettings));
        private static T FromJson<T>(JToken t) => t == null || t.Type == JTokenType.Null ? default(T) : t.ToObject<T>(JsonSerializer.Create(JsonSettings));

        /// <summary> Record of the kind with the id, or default. </summary>
        protected T Get<T>(string kind, string id) => FromJson<T>(Call("get", kind, id));
        /// <summary> Writes the record (a new id when id is null or empty) and returns its id. </summary>
        protected string Put(string kind, string id, object item) => (string)Call("put", kind, id, ToJson(item));
        /// <summary> Overwrites an existing record; a missing one gives WebServiceException with Code "NotFound". </summary>
        protected void Update(string kind, string id, object item) => Call("update", kind, id, ToJson(item));
        protected bool Delete(string kind, string id) => (bool)Call("delete", kind, id);
        /// <summary> Has the server put a new random value into the record's field, which the client does not see. </summary>
        protected void NewToken(string kind, string id, string field) => Send(new JObject { ["op"] = "token", ["session"] = _session, ["kind"] = kind, ["id"] = id, ["field"] = field });
        /// <summary> Whether the record's field holds the value. </summary>
        protected bool Check(string kind, string id, string field, string value) =>
            (bool)Send(new JObject { ["op"] = "check", ["session"] = _session, ["kind"] = kind, ["id"] = id, ["field"] = field, ["value"] = value });
        protected static string NewId() => Guid.NewGuid().ToString("N");
        /// <summary> Records of the kind that match the filter's fields (see the server's Store.Matches), with their ids. </summary>
        protected List<(string id, T item)> FindWithIds<T>(string kind, object filter = null) =>
            Call("find", kind, null, null, filter == null ? null : JToken.FromObject(filter, FilterSerializer)).Select(x => ((string)x["id"], FromJson<T>(x["item"]))).ToList();
        protected List<T> Find<T>(string kind, object filter = null) => FindWithIds<T>(kind, filter).Select(x => x.item).ToList();
        /// <summary> An object of type T with the values given (by property name), so the callers need not name the types of its members. </summary>
        protected static T Make<T>(object values) => FromJson<T>(ToJson(values));
        #endregion

        /// <summary> Lets the serializer fill properties with a private setter and get-only objects, and take every public member of a [DataContract] type (ConfigBase's) too. </summary>
        private class SetterResolver : DefaultContractResolver
        {
            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization) =>
                base.CreateProperties(type, memberSerialization == MemberSerialization.OptIn ? MemberSerialization.OptOut : memberSerialization);

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                if (!p.Writable && member is PropertyInfo pi && pi.GetSetMethod(true) != null) p.Writable = true;
                if (!p.Writable && p.PropertyType != typeof(string) && !p.PropertyType.IsValueType) p.ObjectCreationHandling = ObjectCreationHandling.Reuse; // a get-only object is filled in
                return p;
            }
        }
    }

    public class WebServiceException : Exception
    {
        /// <summary> The server's error code (NotFound, NotLoggedIn, LoginFailed, ServerException ...). </summary>
        public string Code { get; }
        public WebServiceException(string code, string message) : base(message) { Code = code; }
    }
}
