/*
 * CryptoStream whose Close only writes the final transformed block and skips the base close, so
 * the wrapped stream stays open.
 */
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace CyviRel.DataTransport.Interface
{
    internal class TransparentCryptoStream : CryptoStream
    {
        public TransparentCryptoStream(Stream stream, ICryptoTransform transform, CryptoStreamMode mode) : base(stream, transform, mode) { }
        public override void Close()
        {
            FlushFinalBlock();
        }
    }
}
