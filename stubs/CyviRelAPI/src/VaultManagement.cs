// Stand-in for the vault server's COM API (see README): the vault's properties and the
// names of its notification rules.
namespace CyviRelAPI
{
	public class VaultProperties
	{
		public bool AdvancedEventLog { get; set; }
	}

	public class VaultManagementOperationsAccess : VaultOperations
	{
		public VaultManagementOperationsAccess(Vault vault) : base(vault)
		{
		}

		public VaultProperties GetVaultProperties() => Store.Properties;
	}

	public class KeyNamePair
	{
		public int Key { get; set; }
		public string Name { get; set; }
	}

	public class KeyNamePairs : VaultCollection<KeyNamePair>
	{
	}

	public class VaultNotificationOperations : VaultOperations
	{
		public VaultNotificationOperations(Vault vault) : base(vault)
		{
		}

		public KeyNamePairs GetNotificationRuleNamesByID()
		{
			var pairs = new KeyNamePairs();
			lock (Store.SyncRoot)
				foreach (var rule in Store.NotificationRules)
					pairs.Add(-1, new KeyNamePair { Key = rule.Key, Name = rule.Value });
			return pairs;
		}
	}
}
