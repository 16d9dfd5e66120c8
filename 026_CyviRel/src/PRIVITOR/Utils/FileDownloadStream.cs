/*
 * Exposes a vault file as a forward-only Stream: the constructor opens a block download session
 * for the native file format, and each Read fetches the next block at the current position, so
 * callers must read in order and cannot seek.
 */
using System;
using System.IO;

namespace PRIVITOR.Utils
{
    /// <summary>A file of an object version read from the vault in blocks as the stream is read.</summary>
    public class FileDownloadStream : Stream
    {
        private readonly CyviRelAPI.Vault vault;
        private readonly CyviRelAPI.FileDownloadSession session;
        private long position;

        public FileDownloadStream(CyviRelAPI.Vault vault, CyviRelAPI.FileVer fileVer, CyviRelAPI.ObjVer objVer)
        {
            this.vault = vault;
            session = vault.ObjectFileOperations.DownloadFileInBlocks_BeginEx3(objVer.ObjID, fileVer, CyviRelAPI.MFFileFormat.MFFileFormatNative);
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => session.FileSize;

        public override long Position
        {
            get => position;
            set => throw new NotSupportedException();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Clamps the request to what is left: with a 10000-byte file, position 8192 and count
            // 4096, 1808 bytes are asked for; at the end 0 is returned, which ends the stream.
            count = (int)Math.Min(count, Length - position);
            if (count <= 0)
                return 0;
            byte[] block = (byte[])vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(session.DownloadID, count, position);
            Array.Copy(block, 0, buffer, offset, block.Length);
            // The position advances by what the vault returned, so the next block starts right
            // after it.
            position += block.Length;
            return block.Length;
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }
}
