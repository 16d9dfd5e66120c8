// Stand-in for the vault server, which can't be had here (see README): its anonymous vault extension method calls.
using System;
using System.Threading.Tasks;
using CyviRel;
using Google.Protobuf;
using Grpc.Core;

namespace VaultServer.Services
{
	/// <summary>
	/// IRPCVaultExtensionMethods: an anonymous call names the vault by DNS name and the method by name;
	/// the vault's registered method gets the request body as its input, and its output is the response
	/// body. A method that throws fails the call with its message.
	/// </summary>
	public sealed class VaultExtensionMethodsService : IRPCVaultExtensionMethods.IRPCVaultExtensionMethodsBase
	{
		private readonly VaultState state;

		public VaultExtensionMethodsService(VaultState state)
		{
			this.state = state;
		}

		public override Task<ExecuteAnonymousExtensionMethodResponse> ExecuteAnonymousExtensionMethod(ExecuteAnonymousExtensionMethodRequest request, ServerCallContext context)
		{
			var vault = state.FindVaultByDns(request.VaultDns)
				?? throw VaultErrors.Create(StatusCode.NotFound, $"No vault answers to {request.VaultDns}.");
			if (!vault.ExtensionMethods.DoesActiveVaultExtensionMethodExist(request.MethodIdentifier))
				throw VaultErrors.Create(StatusCode.NotFound, $"The extension method {request.MethodIdentifier} does not exist.");
			string output;
			try
			{
				output = vault.ExtensionMethods.ExecuteVaultExtensionMethod(request.MethodIdentifier, request.RequestBody.ToStringUtf8());
			}
			catch (Exception ex)
			{
				throw VaultErrors.Create(StatusCode.Internal, ex.Message);
			}
			return Task.FromResult(new ExecuteAnonymousExtensionMethodResponse
			{
				ResponseHttpHeaders = { new NamedValue { Key = "Content-Type", Value = new TypedValue { Type = Datatype.Text, Data = new TypedValueUnion { Text = "text/plain; charset=utf-8" } } } },
				ResponseBody = ByteString.CopyFromUtf8(output ?? "")
			});
		}
	}
}
