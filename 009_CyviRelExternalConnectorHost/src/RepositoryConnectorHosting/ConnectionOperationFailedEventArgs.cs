namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    using CyviRel.Extensibility.ExternalRepositories.Exceptions;
    using System;

    /// <summary>
    /// Provides details on an OperationFailed event of a connection.
    /// </summary>
    public class ConnectionOperationFailedEventArgs
        : EventArgs
    {
        /// <summary>
        /// The id of the affected connection.
        /// </summary>
        public string ConnectionId { get; private set; }

        /// <summary>
        /// Connector exception that happened.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// We also flag whether the operation was likely timed out to save some work to the caller.
        /// </summary>
        public bool MaybeTimeout { get; private set; }

        public ConnectionOperationFailedEventArgs(string connectionId, ConnectorException connectorError)
        {
            this.ConnectionId = connectionId;
            this.Exception = connectorError;
            // Worked out once here so that handlers do not need to classify the error again.
            this.MaybeTimeout = ErrorHelper.IsLikelyExternallyTransientError(connectorError);
        }

        public ConnectionOperationFailedEventArgs(string connectionId, Exception error)
        {
            this.ConnectionId = connectionId;
            this.Exception = error;
            // Same classification as the overload for connector errors, applied to any exception.
            this.MaybeTimeout = ErrorHelper.IsLikelyExternallyTransientError(error);
        }
    }
}
