namespace CyviRel.ClientLib
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Threading.Tasks;

    /// <summary>
    /// Represents an exception thrown by the M-Files .NET Core client.
    /// </summary>
    public class CyviRelException : Exception
    {
        public CyviRelException() {}

        public CyviRelException(String message) : base(message) {}

        public CyviRelException(String message, Exception innerException)
           : base(message, innerException) {}

        [Obsolete(DiagnosticId = "SYSLIB0051")]
        protected CyviRelException(SerializationInfo info, StreamingContext context) : base(info, context) {}
        
        /// <summary>
        /// Task wrapper which wraps gRPC exceptions with CyviRelException if necessary.
        /// </summary>
        public static T Wrap<T>(Task<T> task)
        {
            // This checks a task that has already completed; on a failed task each inner exception
            // is wrapped or, when there is exactly one, rethrown.
            if (task.Exception != null)
            {
               if (task.Exception.InnerExceptions.Count > 1)
               {
                  throw new AggregateException(
                     task.Exception.InnerExceptions.Select(ex =>
                        CyviRelGrpcException.TryFrom(ex) ?? ex));
               }

               var cyviRelException = CyviRelGrpcException.TryFrom(task.Exception.InnerException);
               if (cyviRelException != null)
               {
                  throw new CyviRelException(cyviRelException.Message, cyviRelException);
               }
               // A lone exception that is not a gRPC error is rethrown without the
               // AggregateException around it.
               throw task.Exception?.InnerException ?? task.Exception;
            }
            // If the task has not finished yet, Result blocks until it does.
            return task.Result;
        }

        /// <summary>
        /// Creates M-Files .NET Core wrapper exception for task and gRPC exceptions.
        /// </summary>
        /// <param name="exception">Original exception.</param>
        /// <returns>CyviRel .NET Core exception for gRPC exception.</returns>
        public static Exception Create(Exception exception)
        {
            // Aggregates holding several exceptions stay aggregates, with each gRPC error inside
            // converted where possible.
            if (exception is AggregateException aggregateException)
            {
                if (aggregateException.InnerExceptions.Count > 1)
                {
                    return new AggregateException(aggregateException.InnerExceptions
                        .Select(ex => CyviRelGrpcException.TryFrom(ex) ?? ex));
                }

                var cyviRelException = CyviRelGrpcException.TryFrom(aggregateException.InnerException);
                if (cyviRelException != null)
                {
                    return new CyviRelException(cyviRelException.Message, cyviRelException);
                }
                return aggregateException?.InnerException ?? aggregateException;
            }
            else
            {
                var e = CyviRelGrpcException.TryFrom(exception);
                if (e != null)
                {
                    return new CyviRelException(e.Message, e);    
                }    
                // Every exception that is not an aggregate comes back as a CyviRelException, with
                // or without gRPC details.
                return new CyviRelException(exception.Message, exception);
            }
        }
    }
}
