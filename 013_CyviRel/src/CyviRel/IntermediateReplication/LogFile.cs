using System.Security.Cryptography;

namespace CyviRel.IntermediateReplication
{
    /// <summary>
    /// The file log of the new scheme, encrypted with its own log algorithm.
    /// </summary>
    internal sealed class LogFile : LogFileBase
    {
        private LogFile(string path, SymmetricAlgorithm alg, bool create) : base(path, alg, create) { }

        public static LogFile Create(string path, SymmetricAlgorithm alg) => new LogFile(path, alg, true);

        public static LogFile Open(string path, SymmetricAlgorithm alg) => new LogFile(path, alg, false);
    }
}
