/*
 * Saves and loads string secrets by name with Windows DPAPI (ProtectedData) under the chosen
 * scope. Each secret is stored in its own file, named by a SHA-256 string of purpose and name,
 * that holds a magic header and a format version byte followed by the protected bytes. The entropy
 * given to DPAPI is an HMAC-SHA256 of the name keyed by PurposeKey, which is itself an HMAC of the
 * purpose under a key built in code. The same name under another purpose therefore neither shares
 * a file nor unprotects the other's data.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// DPAPI（Data Protection API）を使ったシークレット保存。
    /// 機械若しくはアカウントに帰属。
    /// </summary>
    public sealed class SecretStore
    {
        /// <summary>
        /// 用途
        /// </summary>
        public string Purpose { get; } = "";

        /// <summary>
        /// Derived once in the constructor from the purpose; every entropy value this store
        /// computes depends on it.
        /// </summary>
        private byte[] PurposeKey { get; }

        /// <summary>
        /// フォーマットのバージョン
        /// </summary>
        private const byte FormatVersion = 1;

        /// <summary>
        /// ディレクトリ
        /// </summary>
        public DirectoryInfo Directory { get; }

        /// <summary>
        /// スコープ
        /// </summary>
        public DataProtectionScope Scope { get; }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="purpose">用途（例: Evaluation:Product1）</param>
        public SecretStore(DirectoryInfo directory, string purpose, DataProtectionScope scope = DataProtectionScope.LocalMachine)
        {
            if (directory == null) { throw new ArgumentNullException(nameof(directory)); }
            if (purpose == null) { throw new ArgumentNullException(nameof(purpose)); }
            if (purpose == "") { throw new ArgumentException($"{nameof(purpose)} is empty.", nameof(purpose)); }

            this.Directory = directory;
            this.Purpose = purpose;
            this.Scope = scope;
            this.PurposeKey = ComputeHmac(CreateFixedKey(), purpose);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="name">名前（利用者が任意の名称をつける。例:User1）</param>
        /// <param name="secret">（例:Password_of_user1）</param>
        public void Save(string name, string secret)
        {
            CheckName(name);

            if (secret == null) { throw new ArgumentNullException(nameof(secret)); }
            if (secret == "") { throw new ArgumentException($"{nameof(secret)} is empty.", nameof(secret)); }

            // The same EncodeToBytes/DecodeToStr default encoding is used here and in Load, so the
            // two must stay matched.
            var secretBytes = secret.EncodeToBytes();
            var entropy = ComputeEntropy(name);

            try
            {
                // File layout: the 8 bytes from CreateMagic, followed by the DPAPI output.
                var data = CreateMagic().Concat(ProtectedData.Protect(secretBytes, entropy, this.Scope)).ToArray();
                GetFile(name).WriteSafe(temp => temp.WriteAllBytes(data));
            }
            finally
            {
                // The plaintext bytes and the entropy are zeroed even when Protect or the write
                // throws.
                Array.Clear(secretBytes, 0, secretBytes.Length);
                Array.Clear(entropy, 0, entropy.Length);
            }
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        public string Load(string name)
        {
            CheckName(name);

            var file = GetFile(name);
            if (file.Exists.Not()) { throw new FileNotFoundException("The secret is not saved.", file.FullName); }

            var read = Skin.Retry(9, 50.MSec(), () => file.ReadAllBytes());

            var magic = CreateMagic();
            // A file no longer than the header, or with another header or version byte, is
            // rejected before DPAPI is called, so changing FormatVersion makes existing files
            // unreadable.
            if (read.Length <= magic.Length || read.Take(magic.Length).SequenceEqual(magic).Not())
            {
                throw new CryptographicException("Invalid format.");
            }

            var entropy = ComputeEntropy(name);
            byte[] bytes = null;

            try
            {
                // Unprotect throws CryptographicException when the scope, user, machine or entropy
                // differs from the one used by Save.
                bytes = ProtectedData.Unprotect(read.Skip(magic.Length).ToArray(), entropy, this.Scope);

                return bytes.DecodeToStr();
            }
            finally
            {
                Array.Clear(entropy, 0, entropy.Length);
                if (bytes != null)
                {
                    Array.Clear(bytes, 0, bytes.Length);
                }
            }
        }

        /// <summary>
        /// 存在
        /// </summary>
        public bool Exists(string name)
        {
            CheckName(name);
            return GetFile(name).Exists;
        }

        /// <summary>
        /// 削除
        /// </summary>
        public void Delete(string name)
        {
            CheckName(name);

            var file = GetFile(name);
            Skin.Retry(9, 50.MSec(), () =>
            {
                // Refresh inside the retried action rereads the file state on each attempt, so a
                // file already gone is not deleted again.
                file.Refresh();
                if (file.Exists)
                {
                    file.Delete();
                }
            });
        }

        private static void CheckName(string name)
        {
            if (name == null) { throw new ArgumentNullException(nameof(name)); }
            if (name == "") { throw new ArgumentException($"{nameof(name)} is empty.", nameof(name)); }
        }

        /// <summary>
        /// ハッシュ化して衝突回避
        /// </summary>
        public FileInfo GetFile(string name)
        {
            CheckName(name);
            // The "\0" separator keeps pairs such as ("ab", "c") and ("a", "bc") from producing
            // the same hash input and so the same file.
            return Directory.GetFile(((this.Purpose + "\0" + name).EncodeToBytes().ToSha256Str()) + ".dat");
        }

        /// <summary>
        /// 判別用プレフィックスヘッダ
        /// </summary>
        private static byte[] MagicHead { get; } = { 0x5A, 0xC4, 0x71, 0x0E, 0xB3, 0x96, 0x2D };

        private static byte[] CreateMagic()
        {
            // 8 bytes: the 7-byte MagicHead followed by FormatVersion.
            return MagicHead.Concat(new[] { FormatVersion }).ToArray();
        }

        private byte[] ComputeEntropy(string name)
        {
            return ComputeHmac(this.PurposeKey, name);
        }

        private static byte[] ComputeHmac(byte[] key, string text)
        {
            using (var hmac = new HMACSHA256(key))
            {
                return hmac.ComputeHash(text.EncodeToBytes());
            }
        }

        /// <summary>
        /// Builds 32 bytes from a linear congruential sequence: each step multiplies the seed by
        /// 1103515245 and adds 12345, modulo 2^32. It then takes the seed shifted right by 16, XORs
        /// it with i*37 and keeps the low byte. The output is identical on every run, so PurposeKey
        /// and every entropy value stay stable across processes.
        /// </summary>
        private static byte[] CreateFixedKey()
        {
            var result = new byte[32];
            uint seed = 12139u;
            for (int i = 0; i < result.Length; i++)
            {
                seed = unchecked(seed * 1103515245u + 12345u);
                result[i] = (byte)((seed >> 16) ^ (i * 37));
            }
            return result;
        }
    }
}
