/*
 * Turns a gRPC RpcException that carries a serialized error-info trailer into an exception whose
 * message is the first error's description and whose stack trace lists every error the server
 * reported. TryFrom returns null for anything else, so callers can fall back to the original
 * exception.
 */
namespace CyviRel.ClientLib
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Grpc.Core;

    /// <summary>
    /// Represents a exception which is the result of a gRPC call.
    /// </summary>
    public class CyviRelGrpcException : Exception
    {
        /// <summary>
        /// Tries to create `CyviRelGrpcException` out of an exception.
        /// </summary>
        /// <param name="ex">The exception to create the `CyviRelGrpcException` from.</param>
        /// <returns>New instance of `CyviRelGrpcException`.</returns>
        public static CyviRelGrpcException TryFrom(Exception ex)
        {
            if (!(ex is RpcException rpcException))
            {
                return null;
            }

            // Keys ending in -bin mark binary metadata, whose ValueBytes hold the raw protobuf;
            // SingleOrDefault throws if the key appears more than once.
            var errorStackEntity = rpcException.Trailers.SingleOrDefault(t =>
                t.Key == "cyvirel-error-serialized-bin");
            if (errorStackEntity == null)
            {
                return null;
            }

            var errorInfo = RPCErrorInfoArray.Parser.ParseFrom(errorStackEntity.ValueBytes);
            // An empty error array gives "Unknown error"; a first entry with an empty description
            // falls through to the RpcException's own message.
            var firstMessage = errorInfo.Value.FirstOrDefault()?.Description ?? "Unknown error";
            if (String.IsNullOrEmpty(firstMessage))
            {
                firstMessage = ex.Message;
            }
            return new CyviRelGrpcException(firstMessage, errorInfo);
        }

        public CyviRelGrpcException(String message, RPCErrorInfoArray errorStack) : base(message)
        {
            // The text is built at most once, on the first StackTrace read.
            this.LazyStackTrace = new Lazy<string>(() =>
            {
                var frames = errorStack.Value.Select(error =>
                {
                    var file = error.File;
                    var line = error.Line;
                    var hr = error.ErrorCode.ToString("X");
                    var description = error.Description;
                    if (String.IsNullOrEmpty(description))
                    {
                        // Look it up.
                        description = new Win32Exception(unchecked((Int32)error.ErrorCode)).Message;
                    }

                    // One line per error, e.g. "file.cpp, 12: description (0xFF)" for code 255.
                    return $"{file}, {line}: {description} (0x{hr})";
                });

                return String.Join("\n", frames);
            });
        }
        
        private Lazy<String> LazyStackTrace { get; }

        /// <summary>
        /// Replaces the .NET stack trace with the server-reported error chain.
        /// </summary>
        public override string StackTrace => this.LazyStackTrace.Value;
    }
}
