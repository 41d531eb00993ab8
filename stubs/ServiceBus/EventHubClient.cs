// Stand-in for the Azure Service Bus client's Event Hubs sender (WindowsAzure.ServiceBus is not
// served): the client checks its connection string and keeps every event it is given, per event
// hub, in this process (EventHubClient.Sent). Only the members the code calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.ServiceBus.Messaging
{
    public class EventData
    {
        private readonly byte[] _body;
        public EventData(byte[] byteArray) { _body = byteArray ?? throw new ArgumentNullException(nameof(byteArray)); }
        public byte[] GetBytes() => (byte[])_body.Clone();
    }

    public class EventHubClient
    {
        private static readonly ConcurrentDictionary<string, List<EventData>> _Sent = new ConcurrentDictionary<string, List<EventData>>(StringComparer.OrdinalIgnoreCase);

        /// <summary> 送信された(受け取った)イベント。イベントハブ名ごと、送信順。 </summary>
        public static IReadOnlyList<EventData> Sent(string eventHubName)
        {
            var list = _Sent.GetOrAdd(eventHubName, _ => new List<EventData>());
            lock (list) { return list.ToList(); }
        }

        private EventHubClient(string path) { Path = path; }

        public string Path { get; }
        public bool IsClosed { get; private set; }

        /// <summary> "Endpoint=sb://...;SharedAccessKeyName=...;SharedAccessKey=..." の形でなければ例外 </summary>
        public static EventHubClient CreateFromConnectionString(string connectionString, string path)
        {
            if (string.IsNullOrEmpty(path)) { throw new ArgumentException("The event hub name is empty.", nameof(path)); }
            var keys = (connectionString ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Split(new[] { '=' }, 2)).Where(x => x.Length == 2)
                .ToDictionary(x => x[0].Trim(), x => x[1].Trim(), StringComparer.OrdinalIgnoreCase);
            if (!keys.TryGetValue("Endpoint", out var endpoint) || !Uri.TryCreate(endpoint, UriKind.Absolute, out var uri) || uri.Scheme != "sb"
                || !keys.ContainsKey("SharedAccessKeyName") || !keys.ContainsKey("SharedAccessKey"))
            {
                throw new ArgumentException("The connection string is not an Event Hubs connection string.", nameof(connectionString));
            }
            return new EventHubClient(path);
        }

        /// <summary>
        /// Unlike the Service Bus client, which sends the event to the hub, this only appends it to
        /// the process-wide list for Path, so two clients made for the same hub name add to one
        /// list.
        /// </summary>
        public void Send(EventData data)
        {
            if (IsClosed) { throw new InvalidOperationException("The client is closed."); }
            var list = _Sent.GetOrAdd(Path, _ => new List<EventData>());
            lock (list) { list.Add(data); }
        }

        public void Close() { IsClosed = true; }
    }
}
