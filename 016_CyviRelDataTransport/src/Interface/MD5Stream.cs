using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CyviRel.DataTransport.Interface
{
    /// <summary>
    /// Passes data through to another stream, for reading or for writing, and keeps the MD5 hash of what went by.
    /// The hash is final once the stream is closed. A hash file holds the hash name, ':' and the base64 hash.
    /// </summary>
    public sealed class MD5Stream : Stream
    {
        private const string HashName = "MD5";

        /// <summary>
        /// Who closes the wrapped stream.
        /// </summary>
        public enum StreamOwnership
        {
            /// <summary>
            /// Closing the MD5Stream closes the wrapped stream.
            /// </summary>
            TakeOwnership,

            /// <summary>
            /// The caller keeps the wrapped stream (its own) and closes it.
            /// </summary>
            OwnStream
        }

        private readonly Stream stream;
        private readonly CryptoStreamMode mode;
        private readonly bool closeStream;
        private readonly MD5 md5 = MD5.Create();
        private byte[] hash;

        private MD5Stream(Stream stream, CryptoStreamMode mode, bool closeStream)
        {
            this.stream = stream;
            this.mode = mode;
            this.closeStream = closeStream;
        }

        public static MD5Stream Wrap(Stream stream, CryptoStreamMode mode, StreamOwnership ownership)
        {
            return new MD5Stream(stream, mode, ownership == StreamOwnership.TakeOwnership);
        }

        /// <summary>
        /// Reads a hash file; the hash is null when the file holds none.
        /// </summary>
        public static byte[] ReadHash(Stream hashFile, out string hashName)
        {
            var text = new StreamReader(hashFile, Encoding.ASCII).ReadToEnd();
            var separator = text.IndexOf(':');
            hashName = separator < 0 ? null : text.Substring(0, separator);
            try
            {
                return separator < 0 ? null : Convert.FromBase64String(text.Substring(separator + 1).Trim());
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Closes the stream and writes its hash file.
        /// </summary>
        public void WriteHashToStream(Stream hashFile)
        {
            Close();
            var bytes = Encoding.ASCII.GetBytes(HashName + ":" + Convert.ToBase64String(hash));
            hashFile.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Closes the stream and throws <see cref="CorruptionDetectedException"/> when its hash differs from the
        /// hash file's.
        /// </summary>
        public void VerifyHash(string identifier, Stream hashFile)
        {
            var corruption = CloseAndDetectCorruption(identifier, hashFile, null);
            if (corruption != null)
                throw corruption;
        }

        /// <summary>
        /// Closes the stream and throws <see cref="CorruptionDetectedException"/> when its hash differs from the
        /// given one.
        /// </summary>
        public void CloseAndVerifyHash(string identifier, byte[] expectedHash)
        {
            Close();
            if (!hash.SequenceEqual(expectedHash))
                throw new CorruptionDetectedException(identifier, $"The MD5 hash of {identifier} does not match.");
        }

        /// <summary>
        /// Closes the stream and returns the corruption found against the hash file, or null when the hashes match.
        /// </summary>
        public CorruptionDetectedException CloseAndDetectCorruption(string identifier, Stream hashFile, Exception innerException)
        {
            Close();
            var expectedHash = ReadHash(hashFile, out _);
            if (expectedHash != null && expectedHash.SequenceEqual(hash))
                return null;
            return new CorruptionDetectedException(identifier, $"The MD5 hash of {identifier} does not match.", innerException);
        }

        public override bool CanRead => mode == CryptoStreamMode.Read;
        public override bool CanSeek => false;
        public override bool CanWrite => mode == CryptoStreamMode.Write;
        public override long Length => stream.Length;

        public override long Position
        {
            get => stream.Position;
            set => throw new NotSupportedException();
        }

        public override void Flush() => stream.Flush();
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => stream.SetLength(value);

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!CanRead)
                throw new NotSupportedException();
            var bytesRead = stream.Read(buffer, offset, count);
            md5.TransformBlock(buffer, offset, bytesRead, null, 0);
            return bytesRead;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!CanWrite)
                throw new NotSupportedException();
            stream.Write(buffer, offset, count);
            md5.TransformBlock(buffer, offset, count, null, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (hash == null)
            {
                md5.TransformFinalBlock(new byte[0], 0, 0);
                hash = md5.Hash;
                md5.Dispose();
                if (closeStream)
                    stream.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
