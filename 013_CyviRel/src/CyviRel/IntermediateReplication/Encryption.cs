using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CyviRel.IntermediateReplication
{
    /// <summary>
    /// Derives the AES algorithms that encrypt replication packages from a passkey (PBKDF2).
    /// </summary>
    internal static class Encryption
    {
        /// <summary>
        /// The old scheme's package carries nothing beside its fragments and log, so its salt is fixed.
        /// </summary>
        private static readonly byte[] OldSalt = Encoding.ASCII.GetBytes("MFREPacket");
        private const int OldIterations = 1000;

        /// <summary>
        /// The old scheme: one algorithm, fixed salt, for both the package and its log.
        /// </summary>
        public static SymmetricAlgorithm CreateAlgorithmOld(string passkey)
        {
            return CreateAlgorithms(passkey, OldSalt, OldIterations, 1)[0];
        }

        /// <summary>
        /// Derives <paramref name="count"/> algorithms, each with its own key and IV, from one passkey and salt.
        /// </summary>
        public static SymmetricAlgorithm[] CreateAlgorithms(string passkey, byte[] salt, int iterations, int count)
        {
            using (var derivedBytes = new Rfc2898DeriveBytes(passkey, salt, iterations))
            {
                return Enumerable.Range(0, count).Select(_ =>
                {
                    SymmetricAlgorithm aes = Aes.Create();
                    aes.Key = derivedBytes.GetBytes(32);
                    aes.IV = derivedBytes.GetBytes(16);
                    return aes;
                }).ToArray();
            }
        }
    }
}
