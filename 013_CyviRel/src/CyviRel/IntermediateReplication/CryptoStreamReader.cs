using System.IO;
using System.Security.Cryptography;

namespace CyviRel.IntermediateReplication
{
    /// <summary>
    /// Decrypts a stream for reading and leaves that stream open when it is closed: the owner of the joined
    /// fragments closes them, and checks the last fragment then.
    /// </summary>
    internal class CryptoStreamReader : CryptoStream
    {
        public CryptoStreamReader(Stream stream, ICryptoTransform transform) : base(stream, transform, CryptoStreamMode.Read, leaveOpen: true) { }
    }
}
