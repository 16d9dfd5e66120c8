using System;

namespace CyviRel.Common.Types
{
	/// <summary>
	/// Who makes a call to the vault server, passed with each call of the host into the server.
	/// </summary>
	[Serializable]
	public class CallInformation
	{
		public int UserID { get; set; }
		public ExtensionAuthenticationSpecialUserType SpecialUserType { get; set; }
		public bool UserCanSeeAllObjects { get; set; }
		public bool UserCanSeeDeletedObjects { get; set; }
		public ClientCapabilities ClientCapabilities { get; set; } = new ClientCapabilities();
	}

	/// <summary>What the calling client can handle.</summary>
	[Serializable]
	public class ClientCapabilities
	{
		public bool UnknownFileSizeSupported { get; set; }
	}
}
