/*
 * Serves one client-initiated gRPC duplex stream on the server side, wrapping the request reader
 * and response writer behind IGrpcRemotingConnection. Reading starts when the first
 * MessageReceived handler is added: each completed MoveNext raises the event and then starts the
 * next MoveNext, so at most one read is pending and handlers finish before the next message is
 * read. Close cancels the pending read, completes the task that IsClosed and ClosedAsync observe,
 * and raises Closed.
 */
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	/// <summary>
	/// Connection that is initiated by the client.
	/// </summary>
	public class GrpcOpenClientConnection : MarshalByRefObject, IGrpcRemotingConnection
	{
		/// <inheritdoc />
		public ServerCallContext Context { get; private set; }

		/// <inheritdoc/>
		public string Id { get; set; }

		/// <inheritdoc />
		public bool IsClosed => this.closeTaskSource.Task.IsCompleted;

		/// <summary>
		/// Holds the date/time when the last message was received.
		/// </summary>
		public DateTime LastMessageReceived { get; private set; }

		/// <inheritdoc />
		public virtual int MaxMessageSize { get; protected set; } = -1;
		
		public IReadOnlyDictionary<string, string> Headers { get; protected set; }
		
		private IAsyncStreamReader<GroundLinkMessage> requestStream;
		private IServerStreamWriter<GroundLinkMessage> responseStream;
		private EventHandler<RemoteMessageReceivedEventArgs> messageReceived;
		private Task newMessageTask;
		private readonly object myTaskLock = new object();
		/// <summary>
		/// Completed only by Close; its completion is the closed state reported by IsClosed and
		/// awaited by ClosedAsync.
		/// </summary>
		private readonly TaskCompletionSource<bool> closeTaskSource = new TaskCompletionSource<bool>();
		private readonly CancellationTokenSource cancellationSource = new CancellationTokenSource();

		/// <inheritdoc />
		public event EventHandler<RemoteMessageReceivedEventArgs> MessageReceived
		{
			// Synchronized on an instance accessor locks on this, the same monitor that Close and
			// SendMessage use.
			[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add
			{
				if ( this.IsClosed )
				{
					throw new System.InvalidOperationException( ErrorStrings.GroundLink_ConnectionClosed );
				}

				this.messageReceived += value;
				
				lock( this.myTaskLock )
				{
					// newMessageTask is set when the listener starts and is not cleared
					// afterwards, so a second subscriber does not start a second read loop.
					if ( this.messageReceived != null && this.newMessageTask == null )
					{
						// We may have to start a new listener loop.
						this.StartNextMessageListener();
					}
				}
			}
			[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove
			{
				this.messageReceived -= value;

				// Closing here happens only when no read loop was ever started; once
				// newMessageTask is set, removing the last handler leaves the loop running.
				if ( this.messageReceived == null )
				{
					// If there are no more subscribers, close.
					if ( this.newMessageTask == null )
					{
						this.Close();
					}
				}
			}
		}

		/// <inheritdoc />
		public event EventHandler<GrpcConnectionEventArgs> Closed;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="requestStream"></param>
		/// <param name="responseStream"></param>
		/// <param name="context"></param>
		public GrpcOpenClientConnection( IAsyncStreamReader<GroundLinkMessage> requestStream, IServerStreamWriter<GroundLinkMessage> responseStream, ServerCallContext context )
		{
			this.requestStream = requestStream;
			this.responseStream = responseStream;
			this.Context = context;
			this.Headers = context?.RequestHeaders?.ToDecodedDictionary();
			this.Id = Headers?.GetRemotingServerId();
		}

		/// <inheritdoc />
		public void Close( Exception ex = null )
		{
			lock( this )
			{
				if( this.IsClosed )
				{
					return;
				}

				// Cancelling first aborts a pending MoveNext; the check and SetResult under the
				// lock let only one caller past, so Closed is raised at most once.
				this.cancellationSource.Cancel();
				this.closeTaskSource.SetResult( true );
			}

			this.requestStream = null;
			this.responseStream = null;
			this.Context = null;
			// Closed handlers run outside the lock and receive the exception that caused the
			// close, or null for a normal close.
			this.Closed?.Invoke( this, new GrpcConnectionEventArgs( this, ex ) );
		}
		
		/// <inheritdoc />
		public async Task ClosedAsync()
		{
			// With no subscriber there is no read loop to close the connection later, so it is
			// closed at once; the gRPC service method awaits this to keep the call open.
			if ( this.messageReceived == null )
			{
				this.Close();
			}
			await this.closeTaskSource.Task;
		}

		/// <inheritdoc />
		public void SendMessage( GroundLinkMessage message )
		{
			if ( IsClosed )
			{
				throw new System.OperationCanceledException( ErrorStrings.GroundLink_ConnectionClosed );
			}
			// Write messages one at a time.
			lock( this )
			{
				// Blocks until the write completes; holding the lock keeps writes from overlapping
				// on the response stream.
				responseStream.WriteAsync( message ).Wait();
			}
		}

		/// <summary>
		/// Starts a new message listener task. 
		/// </summary>
		private void StartNextMessageListener()
		{
			if( IsClosed )
			{
				return;
			}
			this.newMessageTask = requestStream.MoveNext( cancellationSource.Token ).ContinueWith( OnMoveNextRequestMessage );
		}

		private void OnMoveNextRequestMessage( Task<bool> nextMessageTask )
		{
			// A faulted read closes with its AggregateException, a cancelled read with a new
			// OperationCanceledException, and an ended stream (MoveNext false) with no exception.
			if ( nextMessageTask.IsFaulted )
			{
				// We'll close this.
				DebugHelper.WriteLine( "GRPC: Next Message Faulted." );
				this.Close( nextMessageTask.Exception );
				return;
			}
			if ( nextMessageTask.IsCanceled )
			{
				// We'll close this.
				DebugHelper.WriteLine( "GRPC: Next Message Canceled." );
				this.Close( new OperationCanceledException() );
				return;
			}
			if ( nextMessageTask.Result == false )
			{
				// Connection closed... we'll close this.
				DebugHelper.WriteLine( "GRPC: Connection Closed." );
				this.Close();
				return;
			}

			var message = requestStream.Current;
			this.LastMessageReceived = DateTime.Now;

			this.messageReceived?.Invoke( this, new RemoteMessageReceivedEventArgs( message ) );

			this.StartNextMessageListener();
		}
	}
}
