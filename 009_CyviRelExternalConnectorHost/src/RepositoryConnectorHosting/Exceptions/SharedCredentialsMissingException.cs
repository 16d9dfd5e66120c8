using System;
using System.Runtime.Serialization;
using CyviRel.Extensibility.Common.Exceptions;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions
{
    /// <summary>
    /// This exception is thrown when a "forced identity" was not provided
    /// and the external repository does not offer anonymous authentication.
    /// </summary>
    [Serializable]
    class SharedCredentialsMissingException
        : AuthenticationFailedException
    {
        /// <summary>
        /// Derives from AuthenticationFailedException, so checks for AuthenticationFailed errors
        /// also match it.
        /// </summary>
        public SharedCredentialsMissingException(string message) : base(message)
        {
        }

        /// <summary>
        /// Needed so the exception can be rebuilt when it is deserialized.
        /// </summary>
        protected SharedCredentialsMissingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
