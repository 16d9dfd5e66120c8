using System;
using System.IO;
using System.Threading;
using CyviRel.Common.Types;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    /// <summary>
    /// Base class for up/download session.
    /// </summary>
    public abstract class FileTransferSession : IDisposable
    {
        /// <summary>
        /// The stop token of the session.
        /// </summary>
        protected CancellationToken stopToken;

        /// <summary>
        /// Holds all bytes transferred by this session.
        /// </summary>
        protected int bytesTransferred = 0;

        bool disposedValue = false;

        /// <summary>
        /// Returns the stream used for data transfer by the session. This stream will be read or written in the file read or write
        /// functions until an estimate size number of bytes has been read or written.
        /// </summary>
        /// <remarks>
        /// Connectors should return a buffered stream for maximum performance.
        /// </remarks>
        protected abstract Stream Stream { get; }

        /// <summary>
        /// Contains an estimate size in bytes if notified by the connector before up/download. Otherwise gives MaxValue as the value.
        /// Not always accurate. Used to estimate how much data to read.
        /// </summary>
        public abstract long Size { get; }

        /// <summary>
        /// Gets a value indicating whether the current stream supports reading.
        /// </summary>
        /// <remarks>
        /// Determines the reported FileReadSupport for the client. Set to false to disable read supportsd for the client.
        /// </remarks>
        public abstract bool CanRead { get; }

        /// <summary>
        /// Gets a value indicating whether the current stream supports writing.
        /// </summary>
        /// <remarks>
        /// Determines the reported FileWriteSupport for the client. Set to false to disable write support for the client.
        /// </remarks>
        public abstract bool CanWrite { get; }

        /// <summary>
        /// Returns object and (optionally) properties that correspond to the exported file. Is only used for uploading.
        /// </summary>
        public abstract ObjectVersionEx GetObject();

        /// <summary>
        /// Returns the updated version number of the exported object. Is only used for uploading.
        /// </summary>
        public abstract ObjVer GetUpdatedObjVer();

        internal RepositoryConnectorContext Context { get; private set; }

        /// <summary>
        /// Event is raised when a connectors file transfer session is being disposed.
        /// </summary>
        public event EventHandler Disposed;

        /// <summary>
        /// Event is raised when the host (client) is done with transferring files for this session.
        /// </summary>
        public event EventHandler Closed;

        /// <summary>
        /// Gets a value indicating whether the current stream supports seeking.
        /// </summary>
        /// <remarks>
        /// Determines the reported FileSeekSupport for the client. Defaults to the stream reported seek support, but can be overridden by the connector.
        /// </remarks>
        public virtual bool CanSeek => Stream.CanSeek;

        internal FileTransferSession(RepositoryConnectorContext context, CancellationToken stopToken)
        {
            this.Context = context;
            this.stopToken = stopToken;
        }

        /// <summary>
        /// Reads the requested amount of bytes from the stream or less 
        /// </summary>
        public byte[] Read(int bytesToRead, out int bytesReadOut)
        {
            // A zero-byte request returns null rather than an empty array, so callers must check
            // bytesReadOut before using the buffer.
            if (bytesToRead == 0)
            {
                bytesReadOut = 0;
                return null;
            }

            // Size is only an estimate and defaults to MaxValue, so clamping here bounds the
            // buffer; the cast to int is only reached when Size is below bytesToRead, which keeps
            // it in int range.
            if (bytesToRead > Size)
            {
                bytesToRead = (int)Size;
            }

            byte[] bytesRead = new byte[bytesToRead];
            int read = 0;
            int totalRead = 0;
            bool endOfStreamReached = false;
            
            // Stream reads may return fewer bytes than asked, so the loop keeps filling the same
            // buffer until it is full, the stream returns zero, or ReadFromStream reports the end.
            do
            {
                // Cancellation is checked before each partial read, so a stopped session throws
                // mid-transfer and the bytes already read are not returned.
                this.stopToken.ThrowIfCancellationRequested();

                ReadFromStream(bytesRead, totalRead, bytesToRead - totalRead, out read, out endOfStreamReached);
                // bytesTransferred is an int, so it counts only up to int.MaxValue bytes per
                // session.
                bytesTransferred += read;
                totalRead += read;

            } while (totalRead < bytesToRead && !(read == 0 || endOfStreamReached));

            // The returned array keeps its requested length; only the first bytesReadOut bytes
            // hold data, e.g. asking for 4096 from a 1000-byte stream returns a 4096-byte array
            // with bytesReadOut = 1000.
            bytesReadOut = totalRead;
            return bytesRead;
        }

        /// <summary>
        /// Defines a virtual method for reading a number of bytes into a buffer from the stream.<para/>
        /// The default implementation uses the stream as returned by the Stream property.<para/>
        /// To allow for custom read functionality, or transformations from the stream before came it to the host the default implementation
        /// has been made virtual. 
        /// </summary>
        /// <param name="buffer">Buffer where bytes will be copied to.</param>
        /// <param name="offset">Offset in buffer where copying begins.</param>
        /// <param name="count">Maximum number of bytes to read from the stream.</param>
        /// <param name="bytesRead">Out parameter. Number of bytes that were actually read.</param>
        /// <param name="endOfStreamReached">Out parameter. Set to true if the end of the stream has already been reached.</param>
        public virtual void ReadFromStream(byte[] buffer, int offset, int count, out int bytesRead, out bool endOfStreamReached)
        {
            bytesRead = Stream.Read(buffer, offset, count);

            // Setting end of stream reached to false (not set) means that the stream will continue to be called until
            // it returns 0 or the expected amount of bytes has been read. Will exit faster if zero is returned.
            endOfStreamReached = bytesRead == 0;
        }

        /// <summary>
        /// Writes a number of bytes to the stream.
        /// </summary>
        /// <param name="bytesToWrite">Buffer with bytes to write.</param>
        /// <returns>Number of bytes written (= whole array).</returns>
        public int Write(byte[] bytesToWrite)
        {
            this.stopToken.ThrowIfCancellationRequested();

            Stream.Write(bytesToWrite, 0, bytesToWrite.Length);
            // The whole array is always written in one call, so the count added is the array
            // length and not a partial amount.
            this.bytesTransferred += bytesToWrite.Length;

            return bytesToWrite.Length;
        }

        /// <summary>
        /// Seek inside the stream. Only supported if the transfer stream supports it.
        /// </summary>
        /// <param name="offset">Offset of bytes to move inside the transfer stream.</param>
        /// <param name="origin">Origin from which to seek.</param>
        /// <returns>Returns the new byte position in the stream.</returns>
        public long Seek(long offset, SeekOrigin origin)
        {
            this.stopToken.ThrowIfCancellationRequested();

            return Stream.Seek(offset, origin);
        }

        /// <summary>
        /// Writes buffer content to the transfer stream.
        /// </summary>
        public void Flush()
        {
            this.stopToken.ThrowIfCancellationRequested();

            Stream.Flush();
        }

        /// <summary>
        /// Signals the session that no more bytes will be read from the transfer stream. Raises the closed event.
        /// </summary>
        public void Close()
        {
            // The stream is closed first so the Closed handlers see all written data;
            // UploadSession relies on this to wait for the upload.
            Stream.Close();

            if (this.Stream != null)
            {
                // Closed is raised only when a handler is attached.
                Closed?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Dispose actual resources and object instance. Raises the Disposed event when doing so.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes repeated Dispose calls do nothing, so Disposed is raised at most
            // once.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The session owns the connector context and disposes it with itself.
                    Context.Dispose();
                }

                disposedValue = true;

                // Disposed is raised after disposedValue is set, so a handler that calls Dispose
                // again will not raise it a second time.
                if (Disposed != null)
                {
                    Disposed(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Does cleanup and garbage collection tasks.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
