/*
 * An access-denied exception for a connection that does not answer. Its message is
 * ErrorStrings.ConnectionUnavailableOrDisabled with the connection id formatted in, and the
 * protected constructor restores it from serialized data.
 */
using System;
using System.Runtime.Serialization;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.Common.Exceptions;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions
{
    /// <summary>
    /// This exception is thrown if a connection seems to not be answering.
    /// </summary>
    [Serializable]
    class UnresponsiveConnectionException
        : AccessDeniedException
    {
        public UnresponsiveConnectionException(string connectionId)
            : base(String.Format(ErrorStrings.ConnectionUnavailableOrDisabled, connectionId))
        { }

        protected UnresponsiveConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
