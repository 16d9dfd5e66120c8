using System;

namespace CyviRel.Common.Types
{
	/// <summary>
	/// Who makes a call to the vault server, passed with each call of the host into the server.
	/// </summary>
	[Serializable]
	public class CallInformation
	{
	}
}
