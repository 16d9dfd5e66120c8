using System;
using System.Runtime.Serialization;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.Common.Exceptions;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions
{
    /// <summary>
    /// This exception is thrown if a connection does not exists
    /// or has been disabled.
    /// </summary>
    [Serializable]
    class ConnectionUnavailableException
        : AccessDeniedException
    {
        /// <summary>
        /// Carries the connection id in its message so the unavailable connection can be
        /// identified.
        /// </summary>
        public ConnectionUnavailableException(string connectionId)
            : base(String.Format(ErrorStrings.ConnectionUnavailableOrDisabled, connectionId))
        { }

        /// <summary>
        /// Needed so the exception can be rebuilt when it is deserialized.
        /// </summary>
        protected ConnectionUnavailableException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
