/*
 * Reads and writes the text file that records how a package was encrypted: a format version, a
 * base64 salt and a PBKDF2 iteration count, one "Name=value" per line.
 */
using System;
using System.IO;
using System.Linq;

namespace CyviRel.IntermediateReplication
{
    /// <summary>
    /// Encryption.conf: how a package of the new scheme was encrypted, as "Name=value" lines.
    /// </summary>
    internal class CryptoConfigurationFile
    {
        public uint Version { get; set; }

        public byte[] Salt { get; set; }

        public int Iterations { get; set; }

        public static CryptoConfigurationFile Read(string path)
        {
            // Each line is split at its first '=' only, so base64 padding such as "abc=" stays in
            // the value; lines without '=' are dropped, and a repeated name makes ToDictionary
            // throw.
            var values = File.ReadAllLines(path).Select(line => line.Split(new[] { '=' }, 2)).Where(pair => pair.Length == 2)
                .ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim());
            // A missing Version, Salt or Iterations line throws KeyNotFoundException, and
            // unreadable numbers or base64 throw FormatException.
            return new CryptoConfigurationFile
            {
                Version = uint.Parse(values["Version"]),
                Salt = Convert.FromBase64String(values["Salt"]),
                Iterations = int.Parse(values["Iterations"])
            };
        }

        public static void Write(string path, CryptoConfigurationFile config)
        {
            File.WriteAllText(path, $"Version={config.Version}\r\nSalt={Convert.ToBase64String(config.Salt)}\r\nIterations={config.Iterations}\r\n");
        }
    }
}
