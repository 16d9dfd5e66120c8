using System;
using System.Runtime.Serialization;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.Common.Exceptions;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions
{
    /// <summary>
    /// This exception is thrown if the user enters credentials
    /// that are not on the list of allowed credentials.
    /// </summary>
    [Serializable]
    class AuthenticationDeniedException
        : AccessDeniedException
    {
        /// <summary>
        /// Maps to the logon-failed access error code through HResult.
        /// </summary>
        public AuthenticationDeniedException()
        {
            base.HResult = CyviRelException.GetCyviRelErrorCode(
                (uint) MFAccessErrors.MFAccessErrorsLogonFailed);
        }

        /// <summary>
        /// Needed so the exception can be rebuilt when it is deserialized.
        /// </summary>
        protected AuthenticationDeniedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
