/*
 * Moves file content between the server and a connector. A DownloadSession is a read-only transfer
 * session over a connector's file stream. Its cancellation source is linked to the host's stop
 * token, so both a host stop and Cancel end its reads. While open it is tracked under its
 * connection, and closing it hands the context back. DataTransferBuffer joins a writer stream to a
 * reader stream through a queue of at most 16 copied blocks. Disposing the writer ends the
 * reader's stream, and a reader failure makes further writes throw.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>A file read from a connector: the server reads it in parts until it closes the session.</summary>
	public class DownloadSession : FileTransferSession
	{
		/// <summary>
		/// Its stream is disposed with the session.
		/// </summary>
		private readonly FileContent content;
		private readonly ObjectTracker tracker;
		/// <summary>
		/// Canceled either by the host's stop token or by Cancel; its token is the one given to the
		/// base session.
		/// </summary>
		private readonly CancellationTokenSource canceled;
		/// <summary>
		/// Keeps a second Dispose from untracking or disposing anything again.
		/// </summary>
		private bool disposedValue;

		/// <summary>
		/// The linked source is created here and passed on, so that the same source is given to the
		/// base constructor and kept for Cancel and disposal.
		/// </summary>
		internal DownloadSession(RepositoryConnectorContext context, CancellationToken stopToken, FileContent content, ObjectTracker tracker)
			: this(context, CancellationTokenSource.CreateLinkedTokenSource(stopToken), content, tracker)
		{
		}

		private DownloadSession(RepositoryConnectorContext context, CancellationTokenSource canceled, FileContent content, ObjectTracker tracker)
			: base(context, canceled.Token)
		{
			this.canceled = canceled;
			// Null content throws before the session is tracked.
			this.content = content ?? throw new ArgumentNullException(nameof(content));
			this.tracker = tracker;
			// Tracking is optional; a tracked session is untracked in Dispose.
			this.tracker?.Track(this, context.ConnectionId);

			// Once the file is read, the session goes back to the cache (where the context still holds it).
			this.Closed += (sender, args) =>
			{
				// The context is closed only while it still holds a session.
				if (this.Context.Session != null)
					this.Context.Close();
			};
		}

		protected override Stream Stream => this.content.Stream;

		/// <summary>The file's size, or long.MaxValue where the connector does not know it.</summary>
		public override long Size => this.content.Size < 0 ? long.MaxValue : this.content.Size;

		public override bool CanRead => true;
		public override bool CanWrite => false;

		/// <summary>
		/// A download changes no object, so there is no object and no updated version to give.
		/// </summary>
		public override ObjectVersionEx GetObject() => null;

		public override ObjVer GetUpdatedObjVer() => null;

		/// <summary>Stops the download: the next read throws.</summary>
		internal void Cancel() => this.canceled.Cancel();

		/// <summary>
		/// The flag is set before the resources are freed, so a repeated call skips them;
		/// base.Dispose still runs on every call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!this.disposedValue)
			{
				this.disposedValue = true;
				if (disposing)
				{
					this.tracker?.Untrack(this);
					this.content.Stream?.Dispose();
					this.canceled.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A buffer between the server writing a file and a connector reading it: what is written to <see cref="Writer"/> is
	/// read from <see cref="Reader"/> in the same order; closing the writer ends the reader's stream.
	/// </summary>
	internal class DataTransferBuffer : IDisposable
	{
		/// <summary>
		/// Bounded to 16 blocks: a write waits while 16 are queued, so the writer can run at most
		/// 16 writes ahead of the reader.
		/// </summary>
		private readonly BlockingCollection<byte[]> blocks = new BlockingCollection<byte[]>(16);
		/// <summary>
		/// Canceled by the stop source or by ReportFailure; both writes and reads wait on this
		/// token.
		/// </summary>
		private readonly CancellationTokenSource failed;
		private Exception failure;

		public DataTransferBuffer(CancellationTokenSource stop)
		{
			// Both streams share this buffer's queue and token.
			this.failed = CancellationTokenSource.CreateLinkedTokenSource(stop.Token);
			this.Writer = new WriterStream(this);
			this.Reader = new ReaderStream(this);
		}

		public Stream Writer { get; }
		public Stream Reader { get; }

		/// <summary>Has the writer been closed?</summary>
		public bool AllDataWritten => this.blocks.IsAddingCompleted;

		/// <summary>The reader failed: writing throws from now on.</summary>
		public void ReportFailure(Exception error)
		{
			// The failure is stored before canceling so that the filter in Add sees it when the
			// waiting write is canceled.
			this.failure = error;
			this.failed.Cancel();
		}

		public void Dispose()
		{
			// Frees the queue and the token source; the two streams are not disposed here.
			this.blocks.Dispose();
			this.failed.Dispose();
		}

		private void Add(byte[] block)
		{
			try
			{
				// Waits for room in the queue; a canceled token throws OperationCanceledException.
				this.blocks.Add(block, this.failed.Token);
			}
			catch (OperationCanceledException) when (this.failure != null)
			{
				// Only a reported failure becomes an IOException carrying the reader's error. A
				// cancel by the stop token alone passes on as OperationCanceledException.
				throw new IOException(this.failure.Message, this.failure);
			}
		}

		/// <summary>
		/// Neither end can seek or know a length. Flush has nothing to do, because each write is
		/// queued at once.
		/// </summary>
		private abstract class BufferStream : Stream
		{
			public override bool CanSeek => false;
			public override long Length => throw new NotSupportedException();
			public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
			public override void Flush() { }
			public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
			public override void SetLength(long value) => throw new NotSupportedException();
		}

		private class WriterStream : BufferStream
		{
			private readonly DataTransferBuffer buffer;

			public WriterStream(DataTransferBuffer buffer) => this.buffer = buffer;

			public override bool CanRead => false;
			public override bool CanWrite => true;
			public override int Read(byte[] data, int offset, int count) => throw new NotSupportedException();

			public override void Write(byte[] data, int offset, int count)
			{
				// An empty write queues nothing.
				if (count == 0)
					return;
				// The bytes are copied because the caller may reuse its array as soon as Write
				// returns.
				var block = new byte[count];
				Array.Copy(data, offset, block, 0, count);
				this.buffer.Add(block);
			}

			protected override void Dispose(bool disposing)
			{
				// Completing adding once lets the reader drain the queued blocks and then get 0,
				// the end of the stream.
				if (disposing && !this.buffer.blocks.IsAddingCompleted)
					this.buffer.blocks.CompleteAdding();
				base.Dispose(disposing);
			}
		}

		private class ReaderStream : BufferStream
		{
			private readonly DataTransferBuffer buffer;
			/// <summary>
			/// Starts empty, so the first Read takes a block.
			/// </summary>
			private byte[] current = new byte[0];
			private int position;

			public ReaderStream(DataTransferBuffer buffer) => this.buffer = buffer;

			public override bool CanRead => true;
			public override bool CanWrite => false;
			public override void Write(byte[] data, int offset, int count) => throw new NotSupportedException();

			public override int Read(byte[] data, int offset, int count)
			{
				// Takes blocks until one has unread bytes. TryTake gives false once adding is
				// complete and the queue is empty, which ends the stream with 0. A canceled token
				// throws instead.
				while (this.position == this.current.Length)
				{
					if (!this.buffer.blocks.TryTake(out var next, Timeout.Infinite, this.buffer.failed.Token))
						return 0;
					this.current = next;
					this.position = 0;
				}
				// A read never spans two blocks: with a 10-byte block, position 6 and count 8, it
				// copies 4 bytes, and the next call takes a new block.
				var read = Math.Min(count, this.current.Length - this.position);
				Array.Copy(this.current, this.position, data, offset, read);
				this.position += read;
				return read;
			}
		}
	}
}
