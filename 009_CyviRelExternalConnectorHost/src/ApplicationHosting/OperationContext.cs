using CyviRelAPI;
using System;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting
{
	/// <summary>
	/// Context for an operation, including a vault with the transaction in progress, if any.
	/// </summary>
	/// <remarks>
	/// If the operation is within a transaction, the transaction is also available in <see cref="TransactionVault" />.
	/// </remarks>
	[Serializable]
	public class OperationContext : CyviRel.Extensibility.Applications.IOperationContext
	{
		/// <summary>
		/// The Vault corresponding to the current transaction, or <see langword="null"/> if none is active.
		/// </summary>
		/// <remarks>
		/// The vault only exists in the context of a transaction.
		/// In general, the transaction spans a single call to a module or connector, and there is always
		/// but at most a single transaction in any call.
		/// Therefore, if you are inside a call to a module or extension method, it is usually already too late.
		/// The current transaction must be captured inside <c>EventHandler_Before&lt;Call&gt;</c>, or
		/// or <c>BeforeOperationStarts</c> of any <see cref="IOperationHandler" />.
		/// </remarks>
		public Vault TransactionVault { get; set; }
	}
}
