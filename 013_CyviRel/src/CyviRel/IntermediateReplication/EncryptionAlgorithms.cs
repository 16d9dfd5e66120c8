/*
 * Builds the two AES algorithms of a new-scheme package. For encryption it draws a fresh 16-byte
 * salt and records it with the version and iteration count. For decryption it derives the same
 * pair again from the stored config.
 */
using System;
using System.Security.Cryptography;

namespace CyviRel.IntermediateReplication
{
    /// <summary>
    /// The new scheme: a package algorithm and a log algorithm derived from the passkey with a random salt, which
    /// the package carries in its Encryption.conf.
    /// </summary>
    internal sealed class EncryptionAlgorithms : IDisposable
    {
        private const uint Version = 1;
        private const int Iterations = 10000;

        private EncryptionAlgorithms(string passkey, CryptoConfigurationFile config)
        {
            // Both algorithms come from one PBKDF2 byte stream. The package algorithm takes the
            // first 48 bytes as key and IV, and the log algorithm takes the next 48. Swapping the
            // order or changing the count would give different keys, so existing packages could no
            // longer be decrypted.
            var algorithms = Encryption.CreateAlgorithms(passkey, config.Salt, config.Iterations, 2);
            Config = config;
            PackageAlg = algorithms[0];
            LogAlg = algorithms[1];
        }

        public CryptoConfigurationFile Config { get; }

        public SymmetricAlgorithm PackageAlg { get; }

        public SymmetricAlgorithm LogAlg { get; }

        public static EncryptionAlgorithms CreateForEncryption(string passkey)
        {
            var salt = new byte[16];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            return new EncryptionAlgorithms(passkey, new CryptoConfigurationFile { Version = Version, Salt = salt, Iterations = Iterations });
        }

        public static EncryptionAlgorithms CreateForDecryption(string passkey, CryptoConfigurationFile config)
        {
            return new EncryptionAlgorithms(passkey, config);
        }

        public void Dispose()
        {
            PackageAlg.Dispose();
            LogAlg.Dispose();
        }
    }
}
