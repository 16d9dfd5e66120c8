// Stand-in for the vault server's COM API (see README): a value list's items read in pages by ID, and the session's vault GUID.
using System.Linq;

namespace CyviRelAPI
{
	public partial class VaultValueListItemOperations
	{
		/// <summary>The list's items whose IDs follow <paramref name="afterItemId"/>, in ID order, at most <paramref name="maxResults"/>.</summary>
		public ValueListItems GetValueListItemsInIdOrder(int valueList, uint afterItemId, uint maxResults)
		{
			var items = new ValueListItems();
			lock (Store.SyncRoot)
				foreach (var item in Items(valueList).Where(i => i.ID > afterItemId).OrderBy(i => i.ID).Take((int)maxResults))
					items.Add(-1, item);
			return items;
		}
	}

	public partial class SessionInfo
	{
		public string VaultGUID => vault.GetGUID();
	}
}
