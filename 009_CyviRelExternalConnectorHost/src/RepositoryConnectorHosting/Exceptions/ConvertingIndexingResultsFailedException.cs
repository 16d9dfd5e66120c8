/*
 * Signals that indexing results could not be converted, using a fixed message from ErrorStrings.
 */
using System;
using System.Runtime.Serialization;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions
{
    /// <summary>
    /// This exception is thrown if converting the indexing results fails.
    /// </summary>
    [Serializable]
    class ConvertingIndexingResultsFailedException
        : Exception
    {
        /// <summary>
        /// The inner exception is passed through CrossDomainException.Clean before it is attached.
        /// </summary>
        public ConvertingIndexingResultsFailedException(
            Exception innerException)
            : base(
                  ErrorStrings.FailedToConvertIndexingResults,
                  CrossDomainException.Clean(innerException))
        { }

        protected ConvertingIndexingResultsFailedException(
            SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
