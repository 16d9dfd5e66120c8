// Stand-in for the vault server, which can't be had here (see README): how it reports failures (status and error-stack trailer).
using System.Runtime.CompilerServices;
using CyviRel;
using Google.Protobuf;
using Grpc.Core;

namespace VaultServer.Services
{
	/// <summary>
	/// Failures as the vault server reports them: a gRPC status whose trailer
	/// "cyvirel-error-serialized-bin" carries the error stack (RPCErrorInfoArray) that the client library decodes.
	/// </summary>
	public static class VaultErrors
	{
		public const uint GeneralError = 0x80004005;

		public static RpcException Create(StatusCode code, string description, uint errorCode = GeneralError,
			[CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
		{
			var stack = new RPCErrorInfoArray
			{
				Value = { new RPCErrorInfo { Description = description, File = System.IO.Path.GetFileName(file), Line = line, ErrorCode = errorCode } }
			};
			var trailers = new Metadata { { "cyvirel-error-serialized-bin", stack.ToByteArray() } };
			return new RpcException(new Status(code, description), trailers);
		}
	}
}
