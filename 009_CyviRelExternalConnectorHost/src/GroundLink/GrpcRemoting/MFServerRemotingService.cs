/*
 * Maps GroundLink connections reported through the server vault data access layer to connection
 * objects kept by connection id. NotifyConnectionOpen, NotifyMessageReceived and
 * NotifyConnectionClosed report events for an id. Open raises Authenticate and ClientConnected,
 * and outgoing messages go back through the same layer. A connection closed from this side
 * triggers OnConnectionDisposed, which removes it and asks the layer to close it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    public class MFServerRemotingService : IGrpcRemotingService
    {
        private readonly ConcurrentDictionary<UInt32, MFServerRemotingConnection> connections = new ConcurrentDictionary<UInt32, MFServerRemotingConnection>();

        private readonly MFServerRemotingConnectionFactory connectionFactory;
        private readonly IServerVaultDataAccess serverVaultDataAccess;

        public MFServerRemotingService(IServerVaultDataAccess serverVaultDataAccess, MFServerRemotingConnectionFactory connectionFactory = null)
        {
            if (serverVaultDataAccess == null)
            {
                throw new ArgumentNullException(nameof(serverVaultDataAccess));
            }
            this.serverVaultDataAccess = serverVaultDataAccess;
            this.connectionFactory = connectionFactory ?? new MFServerRemotingConnectionFactory();
        }

        public virtual event EventHandler<GrpcClientConnectedEventArgs> ClientConnected;

        public virtual event EventHandler<GrpcAuthenticationEventArgs> Authenticate;

        public void Start(GrpcRemotingServiceSettings settings)
        {
            this.ActivateListener();
        }
        public virtual void Stop()
        {
            this.DeactivateListener();
        }

        public virtual void ActivateListener()
        {
            serverVaultDataAccess.ActivateGroundLinkListener();
        }

        public virtual void DeactivateListener()
        {
            serverVaultDataAccess.DeactivateGroundLinkListener();
        }

        public virtual void SendMessage(UInt32 connectionId, GroundLinkMessage message)
        {
            serverVaultDataAccess.SendGroundLinkMessage(connectionId, message.Serialize());
        }

        public void CloseConnection(UInt32 connectionId)
        {
            serverVaultDataAccess.CloseGroundLinkConnection(connectionId);
        }

        /// <summary>
        /// Incoming headers are percent-decoded first. Authenticate runs before the connection
        /// exists, so an exception from a handler ends the open with nothing stored. Response
        /// headers filled by ClientConnected handlers are percent-encoded for the return value.
        /// </summary>
        public Dictionary<string, string> NotifyConnectionOpen(UInt32 connectionId, Dictionary<string, string> headers)
        {
            Dictionary<string, string> wellFormedHeaders = CustomHeaders.DecodePercentEncodedHeaders(headers);

            this.Authenticate?.Invoke(this, new GrpcAuthenticationEventArgs(wellFormedHeaders));

            var connection = connectionFactory.Create(this, connectionId, wellFormedHeaders);
            connection.Closed += OnConnectionDisposed;
            // A second open with an id already in the map throws instead of replacing the existing
            // connection.
            if (!connections.TryAdd(connectionId, connection))
            {
                throw new Exception("Connection already exists.");
            }

            GrpcClientConnectedEventArgs args = new GrpcClientConnectedEventArgs(connection, null);
            this.ClientConnected?.Invoke(this, args);
            return CustomHeaders.PercentEncodeHeaders(args.ResponseHeaders);
        }

        public void NotifyConnectionClosed(UInt32 connectionId)
        {
            // Unsubscribing before Close keeps OnConnectionDisposed from asking the layer to close
            // a connection it just reported closed. Unknown ids are ignored.
            if (connections.TryRemove(connectionId, out MFServerRemotingConnection closedConnection))
            {
                closedConnection.Closed -= OnConnectionDisposed;
                closedConnection.Close(null);
            }

        }

        public void NotifyMessageReceived(UInt32 connectionId, GroundLinkMessage message)
        {
            // Messages for an id not in the map are dropped without error.
            if (connections.TryGetValue(connectionId, out MFServerRemotingConnection connection))
            {
                connection.NotifyMessageReceived(message);
            }
        }

        public void NotifyMessageReceived(UInt32 connectionId, byte[] messageData)
        {
            GroundLinkMessage message = GroundLinkMessage.Deserialize(messageData);
            NotifyMessageReceived(connectionId, message);

        }


        /// <summary>
        /// This runs when a connection is closed from this side. Failures are reported through the
        /// data access layer instead of propagating out of the Closed event.
        /// </summary>
        protected virtual void OnConnectionDisposed(object sender, GrpcConnectionEventArgs args)
        {
            try
            {
                var myConnection = (MFServerRemotingConnection)args.Connection;
                myConnection.Closed -= OnConnectionDisposed;

                connections.TryRemove(myConnection.ConnectionId, out _);
                CloseConnection(myConnection.ConnectionId);
            }
            catch (Exception ex)
            {
                serverVaultDataAccess.ReportException(nameof(CyviRel.ExternalConnectorHost.GroundLink), ex, true);
            }
        }
    }
}
