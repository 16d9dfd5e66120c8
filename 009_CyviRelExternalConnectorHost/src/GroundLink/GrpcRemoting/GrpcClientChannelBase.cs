/*
 * Implements a .NET Remoting channel whose transport is a set of gRPC connections. Outgoing calls
 * pass through a binary formatter sink chain that ends in a gRPC outbound sink. SendRequest
 * registers each call as pending and sends it on the connection named by its ConnectionId, and
 * responses are matched back to pending calls by RequestId. Incoming data on each registered
 * connection goes through a per-connection message builder, and completed messages are dispatched
 * on pool threads: requests through the binary server formatter chain, responses to their pending
 * call. Closing a connection removes it, resets its builder and cancels its pending calls.
 */
using Grpc.Core;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters;
using System.Threading.Tasks;
using CyviRel.Common;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	/// <summary>
	/// Carries the exception of a failed connection attempt.
	/// </summary>
	public class ConnectionFailedEventArgs : EventArgs
	{
		public Exception Exception { get; private set; }

		public ConnectionFailedEventArgs(Exception exception)
		{
			Exception = exception;
		}
	}

	public abstract class GrpcChannelBase : IChannel, IChannelSender, IChannelReceiver
	{
		public virtual event EventHandler<GrpcConnectionEventArgs> Connected;
		public virtual event EventHandler<GrpcConnectionEventArgs> Disconnected;

		protected IChannelDataStore DataStore { get; set; }
		protected IClientChannelSinkProvider ClientSinkProviderChain { get; set; }
		protected IServerChannelSinkProvider ServerSinkProviderChain { get; set; }

		public GroundLinkLogger Logger { get; set; }

		/// <summary>
		/// This value is passed to every sender built for requests and responses; what it means,
		/// including the default -1, is decided by GroundLinkMessageSender.
		/// </summary>
		public int MaxMessageSizeToSend { get; set; } = -1;

		public int ChannelPriority { get; set; } = 1;

		/// <summary>
		/// Holds the registered connections. The set also serves as the lock that guards itself and
		/// the builder bookkeeping done alongside it.
		/// </summary>
		protected readonly HashSet<IGrpcRemotingConnection> connections = new HashSet<IGrpcRemotingConnection>();
		/// <summary>
		/// Holds outgoing calls that are awaiting a response, keyed by call Id. Access is guarded
		/// by locking the dictionary itself.
		/// </summary>
		private readonly Dictionary<string, RemoteCall> pendingRequests = new Dictionary<string, RemoteCall>();
		/// <summary>
		/// Keeps one message builder per connection, so each connection's incoming parts are
		/// assembled independently.
		/// </summary>
		private readonly ConcurrentDictionary<IGrpcRemotingConnection, GroundLinkMessageBuilder> msgBuildersByConnection =
			new ConcurrentDictionary<IGrpcRemotingConnection, GroundLinkMessageBuilder>();
		
		/// <summary>
		/// Both sink chains are built here, so overrides of the two Create methods run before a
		/// derived class's constructor body.
		/// </summary>
		protected GrpcChannelBase()
		{
			CreateInboundRequestSinkProviderChain();
			CreateOutboundRequestSinkProviderChain();
		}

		public virtual string Parse(string url, out string objectUri)
		{
			objectUri = null;
			string channelUri = null;

			try
			{
				var uri = new Uri(url);
				channelUri = uri.Authority;
				objectUri = uri.AbsolutePath;
			}
			catch (Exception)
			{
				objectUri = null;
				channelUri = null;
			}

			return channelUri;
		}

		public virtual IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectUri)
		{
			objectUri = null;

			// Without a URL, the first URI in the remote channel data store is used, provided it
			// parses.
			if (url != null)
				Parse(url, out objectUri);
			else if (remoteChannelData != null)
			{
				if (remoteChannelData is IChannelDataStore store)
				{
					if (Parse(store.ChannelUris[0], out objectUri) != null)
						url = store.ChannelUris[0];
				}
			}

			return (IMessageSink)ClientSinkProviderChain.CreateSink(this, url, remoteChannelData);
		}

		public object ChannelData => DataStore;

		public virtual string[] GetUrlsForUri(string objectUri)
		{
			if (!objectUri.StartsWith("/"))
				objectUri = "/" + objectUri;

			var url = GetChannelUri() + objectUri;
			return new[] { url };
		}

		public abstract string ChannelName { get; }

		public virtual void StartListening(object data)
		{
			throw new NotImplementedException();
		}

		public virtual void StopListening(object data)
		{
			throw new NotImplementedException();
		}

		public virtual string GetChannelUri()
		{
			return "grpc://" + ChannelName;
		}

		protected virtual Dictionary<string, string> GetProviderProperties()
		{
			var properties = new Dictionary<string, string>();
			// Full lifts the Low level's restriction on which types the binary formatters will
			// deserialize.
			properties["typeFilterLevel"] = Enum.GetName(typeof(TypeFilterLevel), TypeFilterLevel.Full);
			return properties;
		}

		protected virtual void CreateInboundRequestSinkProviderChain()
		{
			ServerSinkProviderChain = new BinaryServerFormatterSinkProvider(GetProviderProperties(), null);

			var provider = ServerSinkProviderChain;

			// Walks every provider in the list so each can add its channel data to DataStore.
			while (provider != null)
			{
				provider.GetChannelData(DataStore);
				provider = provider.Next;
			}
		}

		protected virtual void CreateOutboundRequestSinkProviderChain()
		{
			ClientSinkProviderChain = new BinaryClientFormatterSinkProvider(GetProviderProperties(), null);

			var lastProvider = ClientSinkProviderChain;

			while (lastProvider.Next != null)
				lastProvider = lastProvider.Next;

			// The gRPC outbound provider is appended as the final link, after the binary formatter
			// that serializes the call.
			lastProvider.Next = new GrpcOutboundRequestSinkProvider();
		}


		private GrpcOutboundRequestSink outboundSink;

		public GrpcOutboundRequestSink GetOutboundRequestSink(string url, object remoteChannelData)
		{
			// One outbound sink is created lazily and reused for every URL.
			if (outboundSink == null)
				outboundSink = new GrpcOutboundRequestSink(this);

			return outboundSink;
		}

	
		private GrpcInboundRequestSink inboundSink;

		private GrpcInboundRequestSink GetInboundRequestSink()
		{
			if (inboundSink == null)
			{
				// The server sink chain is built on the first inbound request from the server
				// provider chain and placed below this inbound sink.
				var channelSinkChain = ChannelServices.CreateServerChannelSinkChain(ServerSinkProviderChain, this);

				inboundSink = new GrpcInboundRequestSink(channelSinkChain, Logger);
			}

			return inboundSink;
		}

		public virtual IGrpcRemotingConnection[] GetConnections()
		{
			// Returns a snapshot of the open connections, so callers can enumerate without holding
			// the lock.
			lock (connections)
				return connections.Where(c => c.IsClosed == false).ToArray();
		}

		public virtual IGrpcRemotingConnection GetConnection(string id)
		{
			lock (connections)
				return connections.FirstOrDefault(c => c.Id == id && c.IsClosed == false);
		}

		protected void DestroyAllConnections()
		{
			lock (connections)
			{
				// Closes each connection from a copy, then clears the set. If Close raises Closed,
				// the queued OnConnectionClosed blocks on this lock until the clear is done and
				// then finds nothing to remove.
				foreach (var connection in connections.ToArray())
					connection.Close();

				connections.Clear();
			}
		}

		protected void RegisterConnection(IGrpcRemotingConnection connection, GrpcConnectionEventArgs originalEventArgs = null)
		{
			GroundLinkMessageBuilder builder;

			lock(connections)
			{
				// A closed connection still registered with the same Id is purged first, running
				// OnConnectionClosed synchronously. The lock is reentrant, so the RemoveConnection
				// inside that call does not deadlock.
				foreach (var closedConn in connections.Where(c => c.Id == connection.Id && c.IsClosed).ToArray())
				{
					OnConnectionClosed(new GrpcConnectionEventArgs(closedConn));

					Logger.Warn($"{GetType().Name} purged closed connection. Id: " + closedConn.Id);
				}

				// With this server feature flag on, a second connection with the same Id is
				// rejected. With it off, both stay registered and GetConnection returns the first
				// open match.
				if (FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer)
				{
					if (connections.Any(c => c.Id == connection.Id))
						throw new Exception("Duplicate connection. Id: " + connection.Id);
				}

				// Closure handling runs on a pool thread, off the thread that raised Closed.
				connection.Closed += (sender, e) =>
				{
					System.Threading.Tasks.Task.Run(() =>
					{
						OnConnectionClosed(e);
					});
				};

				// This check comes after subscribing, so a connection that closed before the
				// handler was attached is rejected rather than registered dead.
				if (connection.IsClosed)
					throw new Exception("Connection closed unexpectedly. Id: " + connection.Id);

				connections.Add(connection);

				builder = new GroundLinkMessageBuilder(Logger);
				msgBuildersByConnection[connection] = builder;
			}

			// Subscribed outside the lock. Each part goes to this connection's builder, and only
			// when the builder reports a completed message is it dispatched on a pool thread.
			connection.MessageReceived += (sender, e) =>
			{
				if (builder.ProcessMessageReceived(e.Message, out var msgData))
				{
					Task.Run(() =>
					{
						OnMessageReceived(connection, msgData);
					});
				}
			};

			// Reuses the caller's event args when given, so Connected listeners see that same
			// object.
			var connEvent = originalEventArgs ?? new GrpcConnectionEventArgs(connection);
			Connected?.Invoke(this, connEvent);
		}

		protected virtual void OnConnectionClosed(GrpcConnectionEventArgs eventArgs)
		{
			// Each step has its own catch, so a removal failure still raises Disconnected, and
			// exceptions from listeners are only logged.
			try
			{
				RemoveConnection(eventArgs.Connection);
			}
			catch (Exception ex)
			{
				Logger.Error(null, ex);
			}

			try
			{
				Disconnected?.Invoke(this, eventArgs);
			}
			catch(Exception ex)
			{
				Logger.Error(null, ex);
			}
		}

		protected void RemoveConnection(IGrpcRemotingConnection connection)
		{
			lock (connections)
			{
				connections.Remove(connection);

				if(msgBuildersByConnection.TryRemove(connection, out var builder))
				{
					builder.Reset();
				}
			}

			// Pending calls are matched by connection Id, so calls sent to any connection with
			// this Id are cancelled.
			lock (pendingRequests)
			{
				foreach (var pending in pendingRequests.Values)
				{
					if (pending.ConnectionId == connection.Id)
						pending.Cancel();
				}
			}
		}

		public Task<RemotingMessageData> SendRequest(RemotingMessageData requestData)
		{
			// ConnectionId selects the connection. A missing or closed connection becomes an
			// OperationCanceledException before any call is registered.
			var connection = GetConnection(requestData.ConnectionId);

			if (connection == null || connection.IsClosed)
				throw new OperationCanceledException(ErrorStrings.GroundLink_ConnectionClosed);

			var remoteCall = new RemoteCall(requestData, Logger);

			try
			{
				RegisterRemoteCall(remoteCall);

				// A new sender is built per call with the channel's size limit and compression,
				// and the timeout is looked up for this method.
				var sender = new GroundLinkMessageSender(connection, MaxMessageSizeToSend, Logger, CompressionSettings);
				var timeout = GetTimeout(requestData.MethodName);

				return remoteCall.InvokeAsync(sender, timeout);
			}
			catch (Exception ex)
			{
				// Any failure while registering or starting the send closes the whole connection
				// and fails the call before rethrowing.
				connection.Close(ex);
				remoteCall.Fail(ex);
				throw;
			}
		}

		private void RegisterRemoteCall(RemoteCall remoteCall)
		{
			// Already finished calls are refused. A duplicate Id makes Dictionary.Add throw, which
			// SendRequest turns into a connection close.
			if (remoteCall.IsFinished)
				throw new ArgumentException();

			// The pending entry is removed whenever the call's task completes, whatever its
			// outcome.
			remoteCall.Task.ContinueWith((t) =>
			{
				DequeuePendingRequest(remoteCall.Id);
			});

			lock (pendingRequests)
			{
				pendingRequests.Add(remoteCall.Id, remoteCall);
			}
		}

		private void OnMessageReceived(IGrpcRemotingConnection connection, RemotingMessageData msgData)
		{
			// Messages of any other type are ignored.
			if (msgData.Type == RemotingMessageType.Request)
				OnRequestReceived(connection, msgData);
			else if(msgData.Type == RemotingMessageType.Response)
				OnResponseReceived(connection, msgData);
		}

		private void OnRequestReceived(IGrpcRemotingConnection connection, RemotingMessageData request)
		{
			RemotingMessageData response;

			try
			{
				response = GetInboundRequestSink().OnRequestReceived(request);
			}
			catch(Exception ex)
			{
				// A dispatch failure becomes an error response that carries only the exception
				// message, and thread aborts are not logged.
				response = RemotingMessageData.CreateErrorResponse(request.RequestId, ex.Message);
				
				if(!(ex is System.Threading.ThreadAbortException))
					Logger?.Error(null, ex);
			}

			// A null response, returned for one-way calls, sends nothing back.
			if (response != null)
			{
				try
				{
					var sender = new GroundLinkMessageSender(connection, MaxMessageSizeToSend, Logger, CompressionSettings);
					// The response is sent with the request's response deadline, and a send
					// failure closes the connection.
					sender.SendMessage(response, request.GetResponseDeadline());
				}
				catch(Exception ex)
				{
					connection.Close(ex);
				}
			}
		}

		private void DequeuePendingRequest(string requestId)
		{
			lock (pendingRequests)
				pendingRequests.Remove(requestId);											  
		}

		private void OnResponseReceived(IGrpcRemotingConnection connection, RemotingMessageData response)
		{
			bool available;
			RemoteCall remoteCall;
			
			lock (pendingRequests)
				available = pendingRequests.TryGetValue(response.RequestId, out remoteCall);
											  
			// A response with no pending call, such as one already finished or cancelled, is only
			// traced and then dropped.
			if (available)
				remoteCall.ResponseReceived(response);
			else
				Logger?.TraceVerbose(GroundLinkTraceCategory.RemoteCall, "No pending request found: " + response.RequestId);
		}

		public virtual void SetTimeouts(TimeoutSettings timeoutSettings)
		{
			if (timeoutSettings == null)
				timeoutSettings = new TimeoutSettings();

			var methodTimeouts = new Dictionary<string, int>();

			if (timeoutSettings.MethodTimeouts != null)
			{
				// Seconds become milliseconds clamped at -1: 30 gives 30000, while -5 gives -5000
				// and then -1 (infinite). Entries without a name or a value are skipped.
				foreach (var mt in timeoutSettings.MethodTimeouts)
					if (mt.Timeout.HasValue && !string.IsNullOrEmpty(mt.Name))
						methodTimeouts[mt.Name] = Math.Max(-1, mt.Timeout.Value * 1000);
			}

			quickTimeout = Math.Max(-1, timeoutSettings.Quick * 1000);
			defaultTimeout = Math.Max(-1, timeoutSettings.Default * 1000);
			extendedTimeout = Math.Max(-1, timeoutSettings.Extended * 1000);

			// The dictionary is replaced whole rather than edited, so GetTimeout sees either the
			// old set or the new one.
			this.methodTimeouts = methodTimeouts;
		}

		/// <summary>
		/// This overload takes milliseconds directly and copies the given dictionary, so the
		/// caller's later changes have no effect.
		/// </summary>
		public virtual void SetTimeouts(int quick, int normal, int extended, Dictionary<string, int> methodTimeouts = null)
		{
			this.quickTimeout = Math.Max(-1, quick);
			this.defaultTimeout = Math.Max(-1, normal);
			this.extendedTimeout = Math.Max(-1, extended);
			this.methodTimeouts = methodTimeouts == null ?
				new Dictionary<string, int>() : new Dictionary<string, int>(methodTimeouts);
		}

		/// <summary>
		/// Default timeouts in ms: 15 s quick, 60 s default and 10 min extended.
		/// </summary>
		protected int quickTimeout = 15000;
		protected int defaultTimeout = 60000;
		protected int extendedTimeout = 600000;
												 
		protected Dictionary<string, int> methodTimeouts = new Dictionary<string, int>();

		public virtual int GetTimeout(string methodName = null)
		{
			// A per-method entry overrides the ambient category. With {"Get": 5000},
			// GetTimeout("Get") returns 5000 whatever RemoteCallControl.Timeout holds.
			if (!string.IsNullOrEmpty(methodName) && methodTimeouts.TryGetValue(methodName, out var timeout))
				return timeout;

			switch (RemoteCallControl.Timeout)
			{
				case RemoteCallTimeout.Default: return defaultTimeout;
				case RemoteCallTimeout.Quick: return quickTimeout;
				case RemoteCallTimeout.Extended: return extendedTimeout;
				// None maps to Timeout.Infinite (-1) and Immediate to 0, and any other value falls
				// back to the default.
				case RemoteCallTimeout.None: return System.Threading.Timeout.Infinite;
				case RemoteCallTimeout.Immediate: return 0;
				default: return defaultTimeout;
			}
		}

		public CompressionSettings CompressionSettings { get; set; }
	}
}
