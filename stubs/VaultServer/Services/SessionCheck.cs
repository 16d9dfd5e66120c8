// Stand-in for the vault server, which can't be had here (see README): how it finds the session a call names.
using System;
using Grpc.Core;

namespace VaultServer.Services
{
	/// <summary>Finds the session that a call names in its "cyvirel-session-id-bin" header.</summary>
	public static class SessionCheck
	{
		public static string Key(ServerCallContext context)
		{
			var id = context.RequestHeaders.GetValueBytes("cyvirel-session-id-bin");
			return id == null ? "" : Convert.ToBase64String(id);
		}

		/// <summary>
		/// The call's session. A call without a live session fails as Unauthenticated with no error
		/// stack, the status by which the client library's IsLoggedIn tells a lost session.
		/// </summary>
		public static Session Require(VaultState state, ServerCallContext context)
		{
			if (!state.Sessions.TryGetValue(Key(context), out var session))
				throw new RpcException(new Status(StatusCode.Unauthenticated, "The session is not logged in."));
			return session;
		}
	}
}
