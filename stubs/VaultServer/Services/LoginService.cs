using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using CyviRel;
using Google.Protobuf;
using Grpc.Core;

namespace VaultServer.Services
{
	/// <summary>IRPCLogin: logs a user in with credentials, giving a session id, and logs a session out.</summary>
	public sealed class LoginService : IRPCLogin.IRPCLoginBase
	{
		private const int SessionIdSize = 48;
		private readonly VaultState state;

		public LoginService(VaultState state)
		{
			this.state = state;
		}

		public override Task<LogInResponse> LogIn(LogInRequest request, ServerCallContext context)
		{
			var credentials = request.AuthenticationData?.Data?.Credentials;
			if (request.AuthenticationData?.Type != AuthDataType.Credentials || credentials == null)
				throw VaultErrors.Create(StatusCode.Unauthenticated, "Only logins with credentials are supported.");
			if (!state.Users.TryGetValue(credentials.Username, out var password) || password != credentials.Password)
				throw VaultErrors.Create(StatusCode.Unauthenticated, "Login failed: unknown user name or wrong password.");

			Guid? vault = null;
			var vaultGuid = request.LoginData?.VaultGuid;
			if (!string.IsNullOrEmpty(vaultGuid))
			{
				if (!Guid.TryParse(vaultGuid, out var guid) || state.FindVault(guid) == null)
					throw VaultErrors.Create(StatusCode.NotFound, $"The vault {vaultGuid} does not exist.");
				vault = guid;
			}

			var sessionId = RandomNumberGenerator.GetBytes(SessionIdSize);
			state.Sessions[Convert.ToBase64String(sessionId)] = new Session { AccountName = credentials.Username, Vault = vault };
			return Task.FromResult(new LogInResponse
			{
				SessionData = new SessionData { SessionId = ByteString.CopyFrom(sessionId), AccountName = credentials.Username }
			});
		}

		public override Task<LogOutResponse> LogOut(LogOutRequest request, ServerCallContext context)
		{
			state.Sessions.TryRemove(SessionCheck.Key(context), out _);
			return Task.FromResult(new LogOutResponse());
		}
	}
}
