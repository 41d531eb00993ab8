using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// One frame of NamedPipeRpc: the header, read alone from any message's JSON.
    /// </summary>
    [DataContract]
    public class NamedPipeRpcMessage
    {
        [DataMember] public string MessageId { get; set; } = "";
        [DataMember] public bool IsResponse { get; set; }
        [DataMember] public string MethodName { get; set; } = "";
        [DataMember] public string Error { get; set; } = "";

        public static T FromJson<T>(string json)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
        }

        public string ToJson()
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(GetType()).WriteObject(stream, this);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }

    /// <summary>
    /// A message with its argument or result.
    /// </summary>
    [DataContract]
    public class NamedPipeRpcMessage<TItem> : NamedPipeRpcMessage
    {
        [DataMember] public TItem Item { get; set; }
    }

    public class NamedPipeRpcOptions
    {
        /// <summary>
        /// Wait for the response; null uses the connection's Timeout.
        /// </summary>
        public TimeSpan? Timeout { get; set; }
    }
}
