/*
 * Wraps a FileStream over a caller-supplied handle and re-runs failing Flush, Read, SetLength and
 * Write calls, pausing 50 ms between tries. Before each try it records the position if the stream
 * can seek. After an IOException it seeks back to that position, so a partly done operation
 * restarts from the same offset. Seek and Position assignment pass straight through without retry.
 * Close releases both the inner stream and the handle.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.IO;
using System.Threading;

namespace CyviRel.DataTransport.Interface
{
    /// <summary>
    /// This is by far NOT optimized class for handling a file stream. In fact... don't use this elsewhere... ever.
    /// </summary>
    public sealed class FileStreamWithRetry : Stream
    {
        /// <summary>
        /// Only read-only access lets an unseekable stream be retried, because no bytes can have
        /// been partly written.
        /// </summary>
        private readonly FileAccess fileAccess;

        private FileStream stream;

        private readonly SafeFileHandle handle;

        /// <summary>
        /// Counts total attempts including the first, not extra retries: 3 allows at most three
        /// calls, and 0 or 1 allows a single call with no retry.
        /// </summary>
        public uint RetryAttempts { get; }

        /// <summary>
        /// The handle becomes owned by this object, since Close disposes it after closing the inner
        /// stream.
        /// </summary>
        public FileStreamWithRetry(SafeFileHandle handle, FileAccess fileAccess, uint retryAttempts)
        {
            this.fileAccess = fileAccess;
            this.handle = handle;
            this.stream = new FileStream(handle, fileAccess);
            this.RetryAttempts = retryAttempts;
        }

        public FileStreamWithRetry(SafeFileHandle handle, FileAccess fileAccess, int bufferSize, uint retryAttempts)
        {
            this.fileAccess = fileAccess;
            this.handle = handle;
            this.stream = new FileStream(handle, fileAccess, bufferSize);
            this.RetryAttempts = retryAttempts;
        }

        public override bool CanRead => stream.CanRead;
        public override bool CanSeek => stream.CanSeek;
        public override bool CanWrite => stream.CanWrite;
        public override long Length => stream.Length;

        public override long Position
        {
            get => stream.Position;
            set => stream.Position = value;
        }

        public override void Flush() => WithRetry(() => stream.Flush());
        public override int Read(byte[] buffer, int offset, int count) => WithRetry(() => stream.Read(buffer, offset, count));
        public override long Seek(long offset, SeekOrigin origin) => stream.Seek(offset, origin);
        public override void SetLength(long value) => WithRetry(() => stream.SetLength(value));
        public override void Write(byte[] buffer, int offset, int count) => WithRetry(() => stream.Write(buffer, offset, count));
        /// <summary>
        /// The handle is closed too: Mono's FileStream leaves a handle it was given open.
        /// </summary>
        public override void Close()
        {
            stream.Close();
            handle.Dispose();
        }

        private void WithRetry(Action funcOperate)
        {
            int attempt = 0;
            do
            {
                attempt++;
                // Taken before every attempt, so a failure can be compared with, and rolled back
                // to, the offset the call started from.
                long? position = CanSeek ? (long?)this.Position : null;
                try
                {
                    funcOperate();
                    return;
                }
                catch (IOException e)
                {
                    // With attempts left, a seekable stream retries, first seeking back if the
                    // failed call moved the position. An unseekable stream retries only for
                    // read-only access; otherwise the failure is rethrown inside a new
                    // IOException. On the last attempt it always throws, so with RetryAttempts 3 a
                    // read that fails three times ends with "Attempt: 3".
                    if (attempt >= RetryAttempts || position == null || position != Position)
                    {
                        if (attempt < RetryAttempts && position != null)
                        {
                            // We need to move the position back as the write may have failed in the midst of the operation...
                            RestorePosition(position.Value, e);
                        }
                        else if (attempt >= RetryAttempts || fileAccess != FileAccess.Read)
                        {
                            // Write may not be resent.
                            throw new IOException($"I/O operation failed after retry. Attempt: {attempt}, Seeking: {position != null}", e);
                        }
                    }
                    Thread.Sleep(50);
                }
            } while (attempt < RetryAttempts);
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Uses the same decision rules as the void overload and returns the operation's value on
        /// the first success. The pause sits after the catch, but it is reached only after a
        /// failure because the try returns.
        /// </summary>
        private TResult WithRetry<TResult>(Func<TResult> funcOperate)
        {
            int attempt = 0;
            do
            {
                attempt++;
                long? position = CanSeek ? (long?)this.Position : null;
                try
                {
                    return funcOperate();
                }
                catch (IOException e)
                {
                    if (attempt >= RetryAttempts || position == null || position != Position)
                    {
                        if (attempt < RetryAttempts && position != null)
                        {
                            // We need to move the position back as the write may have failed in the midst of the operation...
                            RestorePosition(position.Value, e);
                        }
                        else if (attempt >= RetryAttempts || fileAccess != FileAccess.Read)
                        {
                            // Write may not be resent.
                            throw new IOException($"I/O operation failed after retry. Attempt: {attempt}, Seeking: {position != null}", e);
                        }

                    }
                }
                Thread.Sleep(50);
            } while (attempt < RetryAttempts);
            throw new InvalidOperationException();
        }

        /// <summary>
        /// If the seek itself fails, both the original I/O error and the seek error are kept in one
        /// AggregateException. The message reads Position again to report the current offset.
        /// </summary>
        private void RestorePosition(long newPosition, Exception cause)
        {
            try
            {
                this.Position = newPosition;
            }
            catch (Exception e)
            {
                throw new AggregateException($"Restoring the position of a stream from {Position} to {newPosition} failed.", cause, e);
            }
        }
    }
}
