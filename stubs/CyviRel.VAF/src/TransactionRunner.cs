// Stand-in for the vault application framework (see README): runs an action in a vault transaction. The
// in-memory vault has no rollback, so the action runs on the application's vault.
using CyviRelAPI;
using System;

namespace CyviRel.VAF
{
	public class TransactionRunner
	{
		private readonly Vault vault;

		public TransactionRunner(Vault vault)
		{
			this.vault = vault;
		}

		public void Run(Action<Vault> action) => action(vault);
	}
}
