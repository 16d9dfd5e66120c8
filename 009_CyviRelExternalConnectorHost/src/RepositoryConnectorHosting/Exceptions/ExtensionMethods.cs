/*
 * Queries and builds connector exceptions by error type. The predicates look through an
 * AggregateConnectorException to its inner connector exceptions, so callers can test a single
 * failure and an aggregated one the same way. CreateException maps an ErrorType to a concrete
 * exception class and invokes its constructor by reflection.
 */
using System;
using System.Linq;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions
{
    public static class ExtensionMethods
    {
        public static bool AreCredentialsInvalid(this ConnectorException ex)
        {
            return ex.HasErrorOfType(ErrorType.AuthenticationFailed);
        }

        public static bool IsNotFound(this ConnectorException ex)
        {
            return ex.HasErrorOfType(ErrorType.NotFound);
        }

        /// <summary>
        /// True when the exception itself is a T, or when it is an aggregate and any of its direct
        /// inner connector exceptions is a T; aggregates nested inside it are not searched further.
        /// </summary>
        public static bool HasExceptionOfType<T>(this ConnectorException ex)
            where T : ConnectorException
        {
            if (ex is T)
            {
                return true;
            }

            var aEx = ex as AggregateConnectorException;
            return (aEx != null && aEx.InnerConnectorExceptions.OfType<T>().Any());
        }

        /// <summary>
        /// An aggregate delegates to its own method, which also checks its inner exceptions. Any
        /// other exception matches when its ErrorType equals one of the listed types, and an empty
        /// list gives false.
        /// </summary>
        public static bool HasErrorOfType(this ConnectorException ex, params ErrorType[] errorTypes)
        {
            var aEx = ex as AggregateConnectorException;
            if (aEx != null)
            {
                return aEx.HasErrorOfType(errorTypes);
            }

            foreach (var et in errorTypes)
            {
                if (ex.ErrorType == et)
                {
                    return true;
                }
            }

            return false;
        }

        public static ConnectorException CreateException(this ErrorType errorType, string message)
        {
            return CreateException(errorType, new object[] { message });
        }

        public static ConnectorException CreateException(
            this ErrorType errorType, string message, Exception innerException)
        {
            return CreateException(errorType, new object[] { message, innerException });
        }

        /// <summary>
        /// The constructor is looked up from the runtime types of constructorParams, so the chosen
        /// class needs a constructor taking a message, or a message and an inner exception, in that
        /// order.
        /// </summary>
        private static ConnectorException CreateException(
            ErrorType errorType, params object[] constructorParams)
        {
            Type type;
            switch(errorType)
            {
                // ConnectorException takes the error type as its first constructor argument, so
                // that type is placed ahead of the message; OptionalError uses the same class and
                // does the same.
                case ErrorType.ConnectorException:
                    type = typeof(ConnectorException);
                    constructorParams = new object[] { errorType }.Union(constructorParams).ToArray();
                    break;

                case ErrorType.NotFound:
                    type = typeof(NotFoundException);
                    break;

                case ErrorType.AccessDenied:
                    type = typeof(AccessDeniedException);
                    break;

                case ErrorType.OptionalError:
                    type = typeof(ConnectorException);
                    constructorParams = new object[] { errorType }.Union(constructorParams).ToArray();
                    break;

                case ErrorType.AuthenticationFailed:
                    type = typeof(AuthenticationFailedException);
                    break;

                case ErrorType.Canceled:
                    type = typeof(CancelledException);
                    break;

                case ErrorType.InvisibleObject:
                    type = typeof(InvisibleException);
                    break;

                // Any other error type throws ArgumentException carrying the type's name.
                default:
                    throw new ArgumentException(errorType.ToString());
            }

            return (ConnectorException)type.GetConstructor(constructorParams.Select(p => p.GetType()).ToArray())
                .Invoke(constructorParams);
        }
    }
}
