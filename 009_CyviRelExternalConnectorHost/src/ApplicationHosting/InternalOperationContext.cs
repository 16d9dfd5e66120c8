using CyviRel.Common.Types;
using System;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting
{
	/// <summary>
	/// The internal operation context. A <see cref="CallInformation" /> object is included containing the authentication for making the call
	/// to the <see cref="OperationContext.TransactionVault" />.
	/// </summary>
	[Serializable]
	public class InternalOperationContext : OperationContext
	{
		/// <summary> The <see cref="CallInformation" />.  </summary>
		public CallInformation CallInfo { get; set; }
	}
}
