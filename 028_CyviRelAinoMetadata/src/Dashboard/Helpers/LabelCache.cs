/*
 * Caches property and value list item names read from one vault. Each name is fetched once per ID
 * and then reused for the lifetime of the instance, with no refresh or eviction.
 */
using CyviRelAPI;
using System.Collections.Concurrent;

namespace CyviRel.AinoMetadata.Dashboard.Helpers
{
	public class LabelCache
	{
		private readonly Vault vault;

		public LabelCache(Vault vault)
		{
			this.vault = vault;
		}

		private ConcurrentDictionary<int, string> PropertyNameById { get; } = new ConcurrentDictionary<int, string>();

		private ConcurrentDictionary<int, ConcurrentDictionary<int, string>> ValueListItemsByValueListId { get; } = new ConcurrentDictionary<int, ConcurrentDictionary<int, string>>();

		public string GetPropertyName(int propertyId)
		{
			// GetOrAdd is thread-safe, but the vault lookup may run more than once under a race.
			return this.PropertyNameById.GetOrAdd(propertyId, id => vault.PropertyDefOperations.GetPropertyDef(id).Name);
		}

		public string GetValueListItemName(int valueListId, int valueListItemId)
		{
			// Items are cached per value list, because item IDs are only meaningful within their
			// own list.
			var valueListItems = this.ValueListItemsByValueListId.GetOrAdd(valueListId, k => new ConcurrentDictionary<int, string>());
			return valueListItems.GetOrAdd(valueListItemId, id => vault.ValueListItemOperations.GetValueListItemByID(valueListId, valueListItemId).Name);
		}
	}
}
