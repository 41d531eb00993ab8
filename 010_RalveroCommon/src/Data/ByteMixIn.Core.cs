using System;
using System.IO;
using System.Linq;

namespace Ralvero.Common.Data
{
    public static partial class ByteMixIn
    {
        public static string ToHexStr(this byte[] bytes) => string.Concat(bytes.Select(x => x.ToString("x2")));

        /// <summary>
        /// The key CryptoBytes uses when it is given none: the library's name folded (XOR) into 8
        /// bytes.
        /// </summary>
        public static byte[] Fold()
        {
            var name = typeof(ByteMixIn).Assembly.GetName().Name.EncodeToBytes();
            var result = new byte[8];
            for (var i = 0; i < name.Length; i++)
                result[i % result.Length] ^= name[i];
            return result;
        }
    }

    public static partial class IDisposableMixIn
    {
        /// <summary>
        /// Runs act, then disposes obj (act may replace the variable that held it).
        /// </summary>
        public static void DisposeAfter(IDisposable obj, Action act)
        {
            try
            {
                act();
            }
            finally
            {
                obj?.Dispose();
            }
        }
    }

    public static partial class StreamMixIn
    {
        public static byte[] ReadAll(this Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
