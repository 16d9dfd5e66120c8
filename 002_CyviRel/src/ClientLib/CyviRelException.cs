/*
 * Translates failed tasks and exceptions from the gRPC layer into CyviRelException, using
 * CyviRelGrpcException.TryFrom to read the error stack the server attaches. Wrap throws the result
 * while Create returns it; when there are several inner exceptions, both keep an
 * AggregateException and translate each inner exception that TryFrom recognises.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace CyviRel.ClientLib
{
    public class CyviRelException : Exception
    {
        public CyviRelException()
        {
        }

        public CyviRelException(string message)
            : base(message)
        {
        }

        public CyviRelException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected CyviRelException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Returns the task's result or throws. A single inner exception that carries a server
        /// error stack becomes a CyviRelException with that stack as its inner exception; any other
        /// single inner exception is rethrown itself, outside the AggregateException. For a task
        /// that has not faulted, Result waits for completion if needed.
        /// </summary>
        public static T Wrap<T>(Task<T> task)
        {
            if (task.Exception != null)
            {
                // Define the exception that we want to throw
                if (task.Exception.InnerExceptions.Count > 1)
                {
                    // Each inner exception is replaced by its translated form when TryFrom
                    // recognises it, and kept otherwise.
                    throw new AggregateException(
                        task.Exception.InnerExceptions.Select(ex => CyviRelGrpcException.TryFrom(ex) ?? ex)
                    );
                }

                var cyvirelException = CyviRelGrpcException.TryFrom(task.Exception.InnerException);
                if (cyvirelException != null)
                {
                    throw new CyviRelException(cyvirelException.Message, cyvirelException);
                }

                throw task.Exception?.InnerException ?? task.Exception;
            }

            return task.Result;
        }

        /// <summary>
        /// Returns rather than throws, so the caller controls where the exception is raised.
        /// Non-aggregate exceptions always come back wrapped in CyviRelException.
        /// </summary>
        public static Exception Create(Exception exception)
        {
            // An AggregateException is unwrapped as in Wrap, so a single inner exception without a
            // server error stack comes back bare, not inside a CyviRelException.
            if (exception is AggregateException aggregateException)
            {
                // Define the exception that we want to throw
                if (aggregateException.InnerExceptions.Count > 1)
                {
                    return new AggregateException(
                        aggregateException.InnerExceptions.Select(ex => CyviRelGrpcException.TryFrom(ex) ?? ex)
                    );
                }

                var cyvirelException = CyviRelGrpcException.TryFrom(aggregateException.InnerException);
                if (cyvirelException != null)
                {
                    return new CyviRelException(cyvirelException.Message, cyvirelException);
                }

                return aggregateException?.InnerException ?? aggregateException;
            }

            var grpcException = CyviRelGrpcException.TryFrom(exception);
            if (grpcException != null)
            {
                return new CyviRelException(grpcException.Message, grpcException);
            }

            return new CyviRelException(exception.Message, exception);
        }
    }
}
