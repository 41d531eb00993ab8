/*
 * Keeps a secret key in a SecretStore under the app data folder, saved together with the operation
 * user it was fetched for. Update fetches a new key from the service when the stored one is
 * absent, unreadable, empty or saved for another user. Decrypt uses the stored key to decode
 * strings that carry a $C digit prefix.
 */
using System;
using System.Security.Cryptography;

using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib;

public static class SecretKey
{
    private const string Purpose = "KomMics.SecretKey";

    public static string Name { get; set; } = "SecretKey";

    /// <summary>
    /// A new store object is built on each access, always with LocalMachine protection scope.
    /// </summary>
    private static SecretStore Store => new(App.AppDataPath.ToDir(), Purpose, DataProtectionScope.LocalMachine);

    public static bool Exists() => Store.Exists(Name);

    public static void Update() => Skin.ExceptionLog(() =>
        Skin.Log(() =>
        {
            string user = App.Service.OperationUserName;
            if (Exists())
            {
                if (Skin.ExceptionResult<(string key, string user)>(out var key, Load)
                    && !key.Item1.IsNullOrEmpty()
                    && key.Item2.EqualsIgnoreCase(user)) return;
            }

            string newKey = App.Service.GetMySecretKey();
            // Saved as two lines, key then user, which Load splits back; only the first four key
            // characters reach the log.
            Store.Save(Name, $"{newKey}\n{user}");
            App.AddLog(new { Key = newKey.Left(4) }.GetDump());
        }));

    private static (string key, string user) Load()
    {
        string[] v = Store.Load(Name).SplitCRLF();
        return (v.ValueOrDefault(0, "").Trim(), v.ValueOrDefault(1, "").Trim());
    }

    public static string Encrypt(string str)
    {
        try
        {
            return str;
        }
        catch (Exception ex)
        {
            App.SetErr(ex);
            return "";
        }
    }

    public static string Decrypt(string str)
    {
        try
        {
            if (str.IsNullOrEmpty()) return str;
            // Strings without the $C<digit>: prefix are returned as they are, while tagged strings
            // with no stored key yield an empty result.
            if (!str.IsMatch("^\\$C\\d:")) return str;
            if (!Exists()) return "";
            var (key, _) = Load();
            return new CryptoString2(key).Decrypto(str);
        }
        catch (Exception ex)
        {
            App.SetErr(ex);
            return "";
        }
    }
}
