namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    using System;

    /// <summary>
    /// Provides details on a ConnectionStatusChanged event.
    /// </summary>
    public class ConnectionStatusEventArgs : EventArgs
    {
        /// <summary>
        /// The id of the affected connection.
        /// </summary>
        public string ConnectionId { get; private set; }

        /// <summary>
        /// Status change.
        /// </summary>
        public StatusChange Reason { get; private set; }

        public ConnectionStatusEventArgs(string connectionId, StatusChange statusChange)
        {
            this.ConnectionId = connectionId;
            this.Reason = statusChange;
        }

        /// <summary>
        /// Explicit values keep the numbers stable if members are reordered or more are added.
        /// </summary>
        public enum StatusChange
        {
            ConfigurationUpdated = 0,
            Invalidated = 1
        }
    }
}
