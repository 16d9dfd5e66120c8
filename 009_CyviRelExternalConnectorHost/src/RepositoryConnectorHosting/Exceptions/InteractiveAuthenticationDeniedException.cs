using System;
using System.Runtime.Serialization;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.Common.Exceptions;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions
{
    /// <summary>
    /// This exception is thrown if the user enters non-interactive logon
    /// even though interactive login is required.
    /// </summary>
    [Serializable]
    class InteractiveAuthenticationDeniedException
        : AccessDeniedException
    {
        /// <summary>
        /// Maps to the interactive-logon-required access error code through HResult.
        /// </summary>
        public InteractiveAuthenticationDeniedException()
        {
            base.HResult = CyviRelException.GetCyviRelErrorCode((
                uint)MFAccessErrors.MFAccessErrorsInteractiveLogonRequired);
        }

        /// <summary>
        /// Needed so the exception can be rebuilt when it is deserialized.
        /// </summary>
        protected InteractiveAuthenticationDeniedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
