using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Ralvero.Common.Data {
    /// <summary>DataContractSerializer for T, to and from bytes.</summary>
    public class DataContractSerializer<T> {
        private readonly DataContractSerializer _Serializer = new DataContractSerializer(typeof(T));

        public byte[] GetBytes(T obj) {
            using (var ms = new MemoryStream()) {
                _Serializer.WriteObject(ms, obj);
                return ms.ToArray();
            }
        }

        public T GetObject(byte[] bytes) {
            using (var ms = new MemoryStream(bytes)) {
                return (T)_Serializer.ReadObject(ms);
            }
        }
    }

    public static partial class DataContractSerializerMixIn {
        /// <summary>obj written by a DataContractSerializer of its type as XML text (a key for equal contents).</summary>
        public static string ToStringByDataContractSerializer<T>(this T obj) => new DataContractSerializer(obj.GetType()).GetText(obj);

        /// <summary>obj written by serializer as XML text.</summary>
        public static string GetText(this DataContractSerializer serializer, object obj) {
            using (var ms = new MemoryStream()) {
                serializer.WriteObject(ms, obj);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }

    public static partial class IDisposableMixIn {
        /// <summary>func(obj)'s result; obj is disposed after.</summary>
        public static TResult DisposeAfter<T, TResult>(this T obj, System.Func<T, TResult> func) where T : System.IDisposable {
            using (obj) return func(obj);
        }

        /// <summary>Runs act, then disposes obj.</summary>
        public static void DisposeAfter<T>(this T obj, System.Action act) where T : System.IDisposable {
            using (obj) act();
        }

        /// <summary>func()'s result; obj is disposed after (an obj replaced by func is released so).</summary>
        public static TResult DisposeAfter<T, TResult>(this T obj, System.Func<TResult> func) where T : System.IDisposable {
            using (obj) return func();
        }
    }
}
