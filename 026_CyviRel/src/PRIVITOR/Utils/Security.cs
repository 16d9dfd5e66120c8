using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Security;
using CyviRel.Web.Service.WebElements;
using Newtonsoft.Json;

namespace PRIVITOR.Utils
{
    /// <summary>Protects the site's secrets (remembered logins, stored passwords) with the application's machine key.</summary>
    public static class Security
    {
        private const string Purpose = "PRIVITOR.Utils.Security";

        public static string Encrypt(string text) =>
            Convert.ToBase64String(MachineKey.Protect(Encoding.UTF8.GetBytes(text ?? ""), Purpose));

        /// <summary>The text; a value that was not encrypted with this site's key fails (CryptographicException).</summary>
        public static string Decrypt(string encrypted) =>
            Encoding.UTF8.GetString(MachineKey.Unprotect(Convert.FromBase64String(encrypted), Purpose));

        /// <summary>A random token, safe in URLs.</summary>
        public static string GetSecureToken()
        {
            var bytes = new byte[32];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            return Helper.Base64ToBase64Uri(Convert.ToBase64String(bytes));
        }
    }

    /// <summary>
    /// The application's RSA key pair: clients encrypt secrets for the server with its public key (the file
    /// transfer MAC key), and the server encrypts its own tokens with it. Longer texts are encrypted in blocks.
    /// </summary>
    public class RSAKeyManager
    {
        private const string ApplicationKey = "PRIVITOR.RSAKeyManager";
        private RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048);

        public static RSAKeyManager AccessKeyManager(HttpApplicationState application)
        {
            application.Lock();
            try
            {
                if (!(application[ApplicationKey] is RSAKeyManager manager))
                    application[ApplicationKey] = manager = new RSAKeyManager();
                return manager;
            }
            finally
            {
                application.UnLock();
            }
        }

        public string GetPublicKeyAsXML() => rsa.ToXmlString(false);

        public PublicKey GetPublicKey()
        {
            var parameters = rsa.ExportParameters(false);
            return new PublicKey { Modulus = Convert.ToBase64String(parameters.Modulus), Exponent = Convert.ToBase64String(parameters.Exponent) };
        }

        private int BlockSize(bool oaep) => rsa.KeySize / 8 - (oaep ? 42 : 11);

        public byte[] Decrypt(string encryptedBase64, bool oaep) => Decrypt(Convert.FromBase64String(encryptedBase64), oaep);

        private byte[] Decrypt(byte[] encrypted, bool oaep)
        {
            int size = rsa.KeySize / 8;
            var result = new List<byte>();
            for (int offset = 0; offset < encrypted.Length; offset += size)
                result.AddRange(rsa.Decrypt(encrypted.Skip(offset).Take(size).ToArray(), oaep));
            return result.ToArray();
        }

        public string EncryptString(string text, bool oaep)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            var result = new List<byte>();
            for (int offset = 0; offset < bytes.Length || offset == 0; offset += BlockSize(oaep))
                result.AddRange(rsa.Encrypt(bytes.Skip(offset).Take(BlockSize(oaep)).ToArray(), oaep));
            return Convert.ToBase64String(result.ToArray());
        }

        public string DecryptString(string encryptedBase64, bool oaep) => Encoding.UTF8.GetString(Decrypt(encryptedBase64, oaep));

        /// <summary>Drops the key pair (at the application's end).</summary>
        public void Uninit()
        {
            rsa.Dispose();
            rsa = new RSACryptoServiceProvider(2048);
        }
    }

    /// <summary>Removes values of the application state after a delay (one-time tokens).</summary>
    public static class AppStateDataCleaner
    {
        public enum AllowIfScheduled
        {
            /// <summary>A second cleanup of the same key is scheduled too.</summary>
            Allow,
            /// <summary>A key with a cleanup scheduled gets no second one.</summary>
            OnlyIfNotScheduled,
            /// <summary>The key's scheduled cleanup is put off to the new delay.</summary>
            Reschedule,
        }

        public const int SecondsInWeek = 7 * 24 * 60 * 60;

        private static readonly Dictionary<string, Timer> scheduled = new Dictionary<string, Timer>();

        public static void EnqueCleanup(string key, int delaySeconds, AllowIfScheduled allow)
        {
            var application = HttpContext.Current.Application;
            lock (scheduled)
            {
                if (scheduled.ContainsKey(key) && allow == AllowIfScheduled.OnlyIfNotScheduled)
                    return;
                if (allow == AllowIfScheduled.Reschedule && scheduled.TryGetValue(key, out var earlier))
                    earlier.Dispose();
                Timer timer = null;
                timer = new Timer(_ =>
                {
                    application.Remove(key);
                    lock (scheduled)
                        if (scheduled.TryGetValue(key, out var current) && current == timer)
                            scheduled.Remove(key);
                    timer.Dispose();
                }, null, delaySeconds * 1000, Timeout.Infinite);
                scheduled[key] = timer;
            }
        }
    }

    public static class StringExtensions
    {
        /// <summary>Whether the two serialize to the same JSON.</summary>
        public static bool JsonCompare(object left, object right) => JsonConvert.SerializeObject(left) == JsonConvert.SerializeObject(right);
    }
}
