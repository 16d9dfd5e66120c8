// Stand-in for the vault server, which can't be had here (see README): its login service: credential and plugin logins, vault sessions, logout.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using CyviRel;
using Google.Protobuf;
using Grpc.Core;

namespace VaultServer.Services
{
	/// <summary>
	/// IRPCLogin: logs a user in with credentials or through an authentication plugin, giving a session id,
	/// opens a vault session from a logged-in one, lists the authentication plugins and the server's
	/// capabilities, and logs a session out.
	/// </summary>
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
			var plugin = request.AuthenticationData?.Data?.Plugin;
			string accountName;
			if (request.AuthenticationData?.Type == AuthDataType.Credentials && credentials != null)
			{
				if (!state.Users.TryGetValue(credentials.Username, out var password) || password != credentials.Password)
					throw VaultErrors.Create(StatusCode.Unauthenticated, "Login failed: unknown user name or wrong password.");
				accountName = credentials.Username;
			}
			else if (request.AuthenticationData?.Type == AuthDataType.Plugin && plugin != null)
			{
				// The plugin's identity provider vouches for the token it issued.
				var token = plugin.AuthData.FirstOrDefault(v => v.Key == "Token")?.Value?.Data?.Text ?? "";
				var issuer = state.AuthPlugins.FirstOrDefault(p => p.Name == plugin.PluginName);
				if (issuer == null || !issuer.Tokens.TryGetValue(token, out accountName))
					throw VaultErrors.Create(StatusCode.Unauthenticated, "Login failed: the authentication plugin does not accept the token.");
			}
			else
				throw VaultErrors.Create(StatusCode.Unauthenticated, "Only logins with credentials or through a plugin are supported.");
			return Task.FromResult(new LogInResponse { SessionData = Open(accountName, request.LoginData?.VaultGuid) });
		}

		public override Task<LogInWithSessionResponse> LogInWithSession(LogInWithSessionRequest request, ServerCallContext context)
		{
			var session = SessionCheck.Require(state, context);
			return Task.FromResult(new LogInWithSessionResponse { SessionData = Open(session.AccountName, request.LoginData?.VaultGuid) });
		}

		/// <summary>A new session of the account, in the vault named (none for an empty or all-zero GUID).</summary>
		private SessionData Open(string accountName, string vaultGuid)
		{
			Guid? vault = null;
			if (!string.IsNullOrEmpty(vaultGuid) && !(Guid.TryParse(vaultGuid, out var zero) && zero == Guid.Empty))
			{
				if (!Guid.TryParse(vaultGuid, out var guid) || state.FindVault(guid) == null)
					throw VaultErrors.Create(StatusCode.NotFound, $"The vault {vaultGuid} does not exist.");
				vault = guid;
			}

			var sessionId = RandomNumberGenerator.GetBytes(SessionIdSize);
			state.Sessions[Convert.ToBase64String(sessionId)] = new Session { AccountName = accountName, Vault = vault };
			return new SessionData { SessionId = ByteString.CopyFrom(sessionId), AccountName = accountName };
		}

		public override Task<GetAuthenticationConfigurationResponse> GetAuthenticationConfiguration(GetAuthenticationConfigurationRequest request, ServerCallContext context)
		{
			var response = new GetAuthenticationConfigurationResponse();
			foreach (var plugin in state.AuthPlugins)
				response.PluginInfos.Add(new PluginInfo
				{
					Name = plugin.Name, IsDefault = plugin == state.AuthPlugins[0],
					PluginConfiguration = Values(plugin.Configuration), SystemConfiguration = Values(plugin.SystemConfiguration)
				});
			return Task.FromResult(response);
		}

		private static NamedValueArray Values(System.Collections.Generic.Dictionary<string, string> values)
		{
			var array = new NamedValueArray();
			array.Value.AddRange(values.Select(v => new NamedValue { Key = v.Key, Value = new TypedValue { Type = Datatype.Text, Data = new TypedValueUnion { Text = v.Value } } }));
			return array;
		}

		/// <summary>The stand-in serves WOPI, co-authoring included.</summary>
		public override Task<GetServerCapabilitiesResponse> GetServerCapabilities(GetServerCapabilitiesRequest request, ServerCallContext context)
		{
			return Task.FromResult(new GetServerCapabilitiesResponse { ServerCapabilities = new ServerVaultCapabilities { NewWebWopicoAuthoringSupported = true } });
		}

		public override Task<LogOutResponse> LogOut(LogOutRequest request, ServerCallContext context)
		{
			state.Sessions.TryRemove(SessionCheck.Key(context), out _);
			return Task.FromResult(new LogOutResponse());
		}
	}
}
