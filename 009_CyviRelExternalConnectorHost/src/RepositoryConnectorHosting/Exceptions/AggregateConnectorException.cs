/*
 * Wraps an AggregateException as a single ConnectorException. The constructor derives one error
 * type from the inner exceptions and keeps the inner connector exceptions. HasErrorOfType searches
 * both the aggregate's own type and those inner exceptions, and custom serialization carries the
 * inner list along.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyviRel.Extensibility.Common.Exceptions;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions
{
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.Design",
        "CA1032:ImplementStandardExceptionConstructors",
        Justification = "Standard constructors would initialize this to incorrect state.")]
    public class AggregateConnectorException
        : ConnectorException
    {
        /// <summary>
        /// Only the inner exceptions that are ConnectorException instances are kept, in their
        /// original order.
        /// </summary>
        public IReadOnlyList<ConnectorException> InnerConnectorExceptions { get; private set; }

        public AggregateConnectorException(AggregateException ex)
            : base(ParseErrorType(ex), ex.Message, ex)
        {
            InnerConnectorExceptions = ex.InnerExceptions
                .OfType<ConnectorException>().ToList();
        }

        public bool HasErrorOfType(params ErrorType[] errorTypes)
        {
            foreach (var errorType in errorTypes)
            {
                if (ErrorType == errorType)
                {
                    return true;
                }
            }

            if (InnerConnectorExceptions.Any(ex => ex.HasErrorOfType(errorTypes)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Yields the error type shared by every inner connector exception and falls back to
        /// ConnectorException in all other cases. For example, [NotFound, NotFound] gives NotFound.
        /// [NotFound, AccessDenied] resets to null at the second entry and falls back. Any
        /// non-connector inner exception starts the type as ConnectorException, so the result is
        /// ConnectorException. No inner exceptions at all also gives ConnectorException.
        /// </summary>
        public static ErrorType ParseErrorType(AggregateException ex)
        {
            ErrorType? type = null;

            var connectorExceptions = ex.InnerExceptions
                .OfType<ConnectorException>().ToList();

            if (connectorExceptions.Count != ex.InnerExceptions.Count)
            {
                type = ErrorType.ConnectorException;
            }

            foreach (var innerEx in connectorExceptions)
            {
                if (!type.HasValue)
                {
                    type = innerEx.ErrorType;
                    continue;
                }

                if (type.Value != innerEx.ErrorType)
                {
                    type = null;
                    break;
                }
            }

            return type.HasValue ? type.Value : ErrorType.ConnectorException;
        }

        protected AggregateConnectorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InnerConnectorExceptions = (List<ConnectorException>)info.GetValue(
                "innerException", typeof(List<ConnectorException>));
        }

        /// <summary>
        /// The inner exceptions are copied into a List so that the deserializing constructor's cast
        /// to List succeeds, whatever IReadOnlyList implementation was held.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("innerException", new List<ConnectorException>(
                InnerConnectorExceptions));
        }
    }
}
