using System.Security.Cryptography;

namespace CyviRel.IntermediateReplication
{
    /// <summary>
    /// The file log of the old scheme, encrypted with the algorithm derived from the passkey alone.
    /// </summary>
    internal sealed class LogFileOld : LogFileBase
    {
        private readonly SymmetricAlgorithm alg;

        private LogFileOld(string path, SymmetricAlgorithm alg, bool create) : base(path, alg, create)
        {
            this.alg = alg;
        }

        public static LogFileOld CreateOld(string path, string password) => new LogFileOld(path, Encryption.CreateAlgorithmOld(password), true);

        public static LogFileOld OpenOld(string path, string password) => new LogFileOld(path, Encryption.CreateAlgorithmOld(password), false);

        public override void Dispose()
        {
            base.Dispose();
            alg.Dispose();
        }
    }
}
