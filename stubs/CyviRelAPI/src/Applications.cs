// Stand-in for the vault server's COM API (see README): the server and client application classes. As in
// COM interop, the interface is created with `new` through its coclass, so only the *Class type has a
// constructor (022 keeps those out of what scripts may construct). The members the web app calls are in ServerApplication.cs.
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
	[ComImport, Guid("0b3c6a52-7d1e-4f0a-9c61-2f7e4e1d5a01"), CoClass(typeof(CyviRelServerApplicationClass))]
	public partial interface CyviRelServerApplication
	{
		Vault ConnectWithExistingVaultSession(byte[] sessionID, string protocolSequence, string networkAddress, string endpoint, bool encryptedConnection);
	}

	public partial class CyviRelServerApplicationClass : System.MarshalByRefObject, CyviRelServerApplication
	{
		/// <summary>A new vault object on a session that is open (InMemoryServer.Sessions); the connection arguments are not needed in-process.</summary>
		public Vault ConnectWithExistingVaultSession(byte[] sessionID, string protocolSequence, string networkAddress, string endpoint, bool encryptedConnection)
		{
			var id = System.Convert.ToBase64String(sessionID);
			Vault session;
			lock (InMemoryServer.SyncRoot)
				InMemoryServer.Sessions.TryGetValue(id, out session);
			// A session of another process's server: the vault server at the address and endpoint, where one is reachable.
			if (session == null)
				return InMemoryServer.ConnectToServer?.Invoke(sessionID, protocolSequence, networkAddress, endpoint)
					?? throw new System.UnauthorizedAccessException("The vault session does not exist.");
			var vault = session.Store.LogIn(session.SessionInfo.UserID);
			vault.RestoreSession(id);
			return vault;
		}
	}

	[ComImport, Guid("0b3c6a52-7d1e-4f0a-9c61-2f7e4e1d5a02"), CoClass(typeof(CyviRelClientApplicationClass))]
	public interface CyviRelClientApplication
	{
	}

	public class CyviRelClientApplicationClass : CyviRelClientApplication
	{
	}
}
