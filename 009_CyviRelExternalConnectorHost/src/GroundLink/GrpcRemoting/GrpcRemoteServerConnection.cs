/*
 * Client side of a Ground Link duplex stream: the constructor opens OpenGroundLinkChannel on the
 * given gRPC client and, in the background, decodes the server's response headers into Headers and
 * MaxMessageSize. Reading begins when the first MessageReceived handler is added and continues as
 * a chain of single MoveNext calls; writes go out one at a time. The connection and handler lists
 * are guarded by a recursive reader/writer lock, and the closed state is the cancellation token,
 * set by Close, which also disposes the call and raises Closed.
 */
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	/// <summary>
	/// Connection that is the initiator side (initially established by the client).
	/// </summary>
	public class GrpcRemoteServerConnection : MarshalByRefObject, IGrpcRemotingConnection
	{
		/// <summary>
		/// Recursion is required: the MessageReceived accessors call StartNextMessageListener (read
		/// lock) and Close (write lock) while already holding the write lock.
		/// </summary>
		private readonly ReaderWriterLockSlim stateLock = new ReaderWriterLockSlim( LockRecursionPolicy.SupportsRecursion );
		/// <summary>
		/// Serializes SendMessage so that one write completes before the next starts, independently
		/// of stateLock.
		/// </summary>
		private readonly object writeLock = new object();
		private readonly CancellationTokenSource cancellationSource = new CancellationTokenSource();
		
		private AsyncDuplexStreamingCall<GroundLinkMessage, GroundLinkMessage> connection;
		private EventHandler<RemoteMessageReceivedEventArgs> messageReceived;
		private EventHandler<GrpcConnectionEventArgs> closed;
		/// <summary>
		/// Set once and never reset, so the read loop is started only by the first subscriber.
		/// </summary>
		private bool messageListenerStarted;

		/// <inheritdoc/>
		public string Id { get; set; }

		/// <inheritdoc />
		public bool IsClosed => this.cancellationSource.IsCancellationRequested;

		/// <summary>
		/// Holds the date/time when the last message was received.
		/// </summary>
		public DateTime LastMessageReceived { get; private set; }

		/// <inheritdoc />
		public int MaxMessageSize { get; protected set; } = -1;

		/// <inheritdoc/>
		public IReadOnlyDictionary<string, string> Headers
		{
			get
			{
				// Null until the response headers are received and decoded; stays null if that
				// fails.
				if ( this.headerTaskSource.Task.Status != TaskStatus.RanToCompletion )
				{
					return null;
				}
				return this.headerTaskSource.Task.Result;
			}
		}

		/// <inheritdoc />
		public event EventHandler<GrpcConnectionEventArgs> Closed
		{
			add
			{
				this.stateLock.EnterWriteLock();
				try
				{
					if ( this.IsClosed )
					{
						// Handlers added after Close would never be invoked, so adding one then
						// throws.
						throw new Exception( ErrorStrings.GroundLink_ConnectionClosed );
					}
					this.closed += value;
				}
				finally
				{
					this.stateLock.ExitWriteLock();
				}
			}
			remove
			{
				this.stateLock.EnterWriteLock();
				try
				{
					this.closed -= value;
				}
				finally
				{
					this.stateLock.ExitWriteLock();
				}
			}
		}

		/// <inheritdoc />
		public event EventHandler<RemoteMessageReceivedEventArgs> MessageReceived
		{
			add
			{
				this.stateLock.EnterWriteLock();
				try
				{
					if ( this.IsClosed )
					{
						throw new ObjectDisposedException( this.ToString() );
					}

					this.messageReceived += value;
					
					if ( this.messageReceived != null && !this.messageListenerStarted )
					{
						// We can start listening already.
						this.StartNextMessageListener();
						this.messageListenerStarted = true;
					}
				}
				finally
				{
					this.stateLock.ExitWriteLock();
				}
			}
			remove
			{
				this.stateLock.EnterWriteLock();
				try
				{
					this.messageReceived -= value;

					// Removing the last handler closes the connection; the return still passes
					// through the finally that releases the write lock.
					if ( this.messageReceived == null )
					{
						// If there are no more subscribers, close.
						this.Close();
						return;
					}
				}
				finally
				{
					this.stateLock.ExitWriteLock();
				}
			}
		}

		/// <inheritdoc />
		public Task<IReadOnlyDictionary<string, string>> ResponseHeadersAsync
		{
			get
			{
				return this.headerTaskSource.Task;
			}
		}
		private readonly TaskCompletionSource<IReadOnlyDictionary<string, string>> headerTaskSource
			= new TaskCompletionSource<IReadOnlyDictionary<string, string>>();

		/// <summary>
		/// Constructor.
		/// </summary>
		public GrpcRemoteServerConnection( IRPCGroundLink.IRPCGroundLinkClient client, Dictionary<string, string> requestHeaders = null )
		{
			if ( client == null )
			{
				throw new ArgumentNullException( nameof( client ) );
			}

			// The call carries cancellationSource's token, so the Cancel in Close also cancels the
			// gRPC call.
			connection = client.OpenGroundLinkChannel(
				requestHeaders.ToEncodedHeaderMetadata(), cancellationToken: cancellationSource.Token );

			connection.ResponseHeadersAsync.ContinueWith( t =>
				{
					try
					{
						var metadata = t.Result.ToDecodedDictionary();
						// MaxMessageSize is set before the result, so anyone awaiting
						// ResponseHeadersAsync already sees it; a failed header task makes
						// t.Result throw, and that exception faults headerTaskSource instead.
						MaxMessageSize = metadata.GetMaxMessageSize();
						headerTaskSource.SetResult( metadata );
					}
					catch ( Exception ex )
					{
						headerTaskSource.TrySetException( ex );
					}
				} );
		}

		/// <inheritdoc />
		public void Close( Exception ex = null )
		{
			// Write-lock.
			this.stateLock.EnterWriteLock();
			try
			{
				if( this.IsClosed )
				{
					return;
				}

				// Cancelling first makes IsClosed true; the check and cancel under the write lock
				// let only one caller through, so Closed fires at most once, outside the lock.
				this.cancellationSource.Cancel();
				this.connection.Dispose();
				this.connection = null;
			}
			finally
			{
				// Unlock.
				this.stateLock.ExitWriteLock();
			}

			this.closed?.Invoke( this, new GrpcConnectionEventArgs( this, ex ) );
		}
		
		/// <inheritdoc />
		public void SendMessage( GroundLinkMessage message )
		{
			lock( this.writeLock )
			{
				Task taskToWait;
				this.stateLock.EnterReadLock();
				try
				{
					// Close needs the write lock, so checking under the read lock ensures
					// connection is neither null nor disposed when WriteAsync is called.
					if ( this.IsClosed )
					{
						throw new System.OperationCanceledException( ErrorStrings.GroundLink_ConnectionClosed );
					}
					taskToWait = this.connection.RequestStream.WriteAsync( message );
				}
				finally
				{
					this.stateLock.ExitReadLock();
				}
				// The wait happens after the read lock is released so that Close can still run;
				// its Cancel then ends the wait with OperationCanceledException.
				taskToWait.Wait( this.cancellationSource.Token );
			}
		}

		/// <summary>
		/// Starts a new message listener task.
		/// </summary>
		private void StartNextMessageListener()
		{
			this.stateLock.EnterReadLock();

			try
			{ 
				if( this.IsClosed )
				{
					return;
				}
				this.connection.ResponseStream.MoveNext( this.cancellationSource.Token ).ContinueWith( this.OnMoveNextRequestMessage );
			}
			finally
			{
				this.stateLock.ExitReadLock();
			}
		}

		private void OnMoveNextRequestMessage( Task<bool> nextMessageTask )
		{
			// A faulted read closes with its AggregateException; a cancelled read or an ended
			// stream closes without one.
			if ( nextMessageTask.IsFaulted )
			{
				// Close this.
				DebugHelper.WriteLine( "GRPC: Next Message Faulted." );
				this.Close( nextMessageTask.Exception );
				return;
			}
			if ( nextMessageTask.IsCanceled )
			{
				// Close this.
				DebugHelper.WriteLine( "GRPC: Connection closed." );
				this.Close();
				return;
			}
			if ( nextMessageTask.Result == false )
			{
				// Connection closed... close this.
				DebugHelper.WriteLine( "GRPC: No result." );
				this.Close();
				return;
			}

			GroundLinkMessage message;
			this.stateLock.EnterReadLock();
			try
			{
				// Close may have run between MoveNext completing and this point, disposing the
				// call, so the state is rechecked before reading Current.
				if( this.IsClosed )
				{
					return;
				}
				message = this.connection.ResponseStream.Current;
			}
			finally
			{
				this.stateLock.ExitReadLock();
			}

			this.LastMessageReceived = DateTime.Now;
			this.messageReceived?.Invoke( this, new RemoteMessageReceivedEventArgs( message ) );
			
			this.StartNextMessageListener();
		}
	}
}
