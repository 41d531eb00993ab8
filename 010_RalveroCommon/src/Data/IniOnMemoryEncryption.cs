/*
 * Stores the INI content like the compressed in-memory store, but encrypts the joined text with
 * CryptoString before encoding and compressing it, and reverses those steps on read.
 */
using Ionic.Zlib;
using System.IO;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// 暗号化する
    /// </summary>
    public class IniOnMemoryEncryption : IniOnMemory
    {
        private const string Key = "{00000000-0000-0000-0000-000000000000}";

        public IniOnMemoryEncryption(string path)
            : base(path)
        {

        }

        protected override void ReadAllInner()
        {
            byte[] bytes = File.ReadAllBytes(this.FilePath);
            string text;
            // If decompression, decoding or decryption fails, the error is recorded in Err.Common
            // and the store loads as empty; a missing file still throws from ReadAllBytes, which
            // is outside the try.
            try
            {
                text = bytes.Decompress().DecodeToStr(SJis.Encoding);
                text = CryptoString.Decrypto(text, Key);
            }
            catch (System.Exception ex)
            {
                Err.Common.SetErr(ex);
                text = "";
            }
            this.FromStrings(text.Split('\n'));
        }

        protected override void WriteAllInner()
        {
            byte[] bytes = CryptoString.Encrypto(this.ToStrings().JoinStr("\n"), Key).EncodeToBytes(SJis.Encoding).Compress(CompressionLevel.BestSpeed);
            File.WriteAllBytes(this.FilePath, bytes);
        }
    }
}
