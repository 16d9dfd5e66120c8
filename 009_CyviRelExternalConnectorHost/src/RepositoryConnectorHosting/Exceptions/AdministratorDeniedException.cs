using System;
using System.Runtime.Serialization;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.Common.Exceptions;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions
{
    /// <summary>
    /// This exception is thrown if the user enters administrator
    /// credentials where they are not allowed.
    /// </summary>
    [Serializable]
    class AdministratorDeniedException
        : AccessDeniedException
    {
        /// <summary>
        /// Maps to the administrator-not-allowed access error code through HResult, so callers can
        /// tell it apart from other access-denied errors.
        /// </summary>
        public AdministratorDeniedException()
        {
            base.HResult = CyviRelException.GetCyviRelErrorCode(
                (uint)MFAccessErrors.MFAccessErrorsAdministratorNotAllowed);
        }

        /// <summary>
        /// Needed so the exception can be rebuilt when it is deserialized.
        /// </summary>
        protected AdministratorDeniedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
