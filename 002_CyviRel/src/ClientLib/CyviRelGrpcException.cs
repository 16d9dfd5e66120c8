/*
 * Builds an exception from the serialized error stack that the server attaches to a failed gRPC
 * call's trailers. TryFrom returns null unless such a trailer is present; the constructor keeps
 * the stack and renders it as StackTrace on first read.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Grpc.Core;

namespace CyviRel.ClientLib
{
    public class CyviRelGrpcException : Exception
    {
        /// <summary>
        /// Only RpcException is considered. The message is the first entry's description, "Unknown
        /// error" if the array is empty, or the RpcException's own message if that description is
        /// empty. A second trailer with the same key makes SingleOrDefault throw.
        /// </summary>
        public static CyviRelGrpcException? TryFrom(Exception ex)
        {
            if (!(ex is RpcException rpcException))
            {
                return null;
            }
            var entry = rpcException.Trailers
                .SingleOrDefault(t => t.Key == "cyvirel-error-serialized-bin");
            if (entry == null)
            {
                // No error stack in trailers.
                return null;
            }
            // The "-bin" key suffix marks binary gRPC metadata, so ValueBytes holds the raw
            // protobuf bytes.
            var errorInfoArray = RPCErrorInfoArray.Parser.ParseFrom(entry.ValueBytes);

            var description = errorInfoArray.Value.FirstOrDefault()?.Description ?? "Unknown error";
            if (string.IsNullOrEmpty(description))
            {
                description = ex.Message;
            }
            return new CyviRelGrpcException(description, errorInfoArray);
        }

        public CyviRelGrpcException(string message, RPCErrorInfoArray errorStack) : base(message)
        {
            LazyStackTrace = new Lazy<string>(() =>
            {
                var stackFrames = errorStack.Value.Select(error =>
                {
                    var file = error.File;
                    var line = error.Line;

                    var errorStr = error.ErrorCode.ToString("X");
                    var msg = error.Description;
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = new Win32Exception(errorStr).Message;
                    }
                    return $"{file}, {line}: {msg} (0x{errorStr})";
                });

                return string.Join("\n", stackFrames);
            });
        }

        private Lazy<string> LazyStackTrace { get; }

        public override string StackTrace => LazyStackTrace.Value;
    }
}
