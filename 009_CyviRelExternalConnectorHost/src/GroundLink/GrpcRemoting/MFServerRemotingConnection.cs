/*
 * One GroundLink connection held by MFServerRemotingService and identified by a numeric connection
 * id. Outgoing messages are handed to the service. Incoming ones arrive through
 * NotifyMessageReceived and are re-raised as MessageReceived. Close raises Closed at most once. Id
 * and MaxMessageSize come from the headers given at creation.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Grpc.Core;
using System.Runtime.Remoting.Channels;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    public class MFServerRemotingConnection : IGrpcRemotingConnection
    {
        public virtual MFServerRemotingService RemotingService { get; private set; }
        public virtual uint ConnectionId { get; private set; }
        public virtual string Id { get; set; }

        public virtual bool IsClosed { get; private set; }
        public DateTime LastMessageReceived { get; private set; }

        public IReadOnlyDictionary<string, string> Headers { get; }

        public virtual event EventHandler<RemoteMessageReceivedEventArgs> MessageReceived;
        public virtual event EventHandler<GrpcConnectionEventArgs> Closed;

        /// <summary>
        /// -1 means no limit; the constructor replaces it with the value read from the headers.
        /// </summary>
        public virtual int MaxMessageSize { get; protected set; } = -1;

        public MFServerRemotingConnection(MFServerRemotingService service, uint connectionId, Dictionary<string, string> headers)
        {
            if (service == null)
            {
                throw new ArgumentNullException("service");
            }
            this.RemotingService = service;
            this.ConnectionId = connectionId;
            this.Headers = headers;
            Id = CustomHeaders.GetRemotingServerId(this.Headers);
            MaxMessageSize = CustomHeaders.GetMaxMessageSize(this.Headers);
        }

        /// <summary>
        /// Closes the connection
        /// </summary>
        /// <param name="ex">The exception that caused the server to close. If null, this indicates a normal close.</param>
        public virtual void Close(Exception ex = null)
        {
            // The flag is tested and set under the lock, so concurrent Close calls raise Closed
            // only once. The event itself is raised outside the lock.
            lock (this)
            {
                if (IsClosed)
                {
                    return;
                }
                IsClosed = true;
            }

            Closed?.Invoke(this, new GrpcConnectionEventArgs(this, ex));
        }

        /// <summary>
        /// Sends a message to the other side of the connection.
        /// </summary>
        public virtual void SendMessage(GroundLinkMessage message)
        {
            // Sending on a closed connection throws OperationCanceledException instead of reaching
            // the service.
            if (this.IsClosed)
            {
                throw new OperationCanceledException(ErrorStrings.GroundLink_ConnectionClosed);
            }
            this.RemotingService.SendMessage(ConnectionId, message);
        }

        public virtual void NotifyMessageReceived(GroundLinkMessage message)
        {
            // The timestamp is updated before handlers run, even when no handler is attached.
            LastMessageReceived = DateTime.Now;
            MessageReceived?.Invoke(this, new RemoteMessageReceivedEventArgs(message));
        }
    }
}
