using System.Collections.Generic;

namespace ElraNor.Schema.VaultSettings
{
	public partial class VaultSettingsSchema
	{
		/// <summary>
		/// The names of the index target's document ("indices"), which IndexJson reads by nameof: the list of indexes
		/// and the members of an item. No data member: the editor's indexes are Search.Indexes.
		/// </summary>
		public List<Indices_Item> Indices { get; set; }

		public class Indices_Item
		{
			public string GeneratedIndexName { get; set; }
			public string VaultIndexNameTemplate { get; set; }
			public string ConfigurationType { get; set; }
			public bool MultiRepositoryAssumed { get; set; }
			public int MultiRepositoryConfirmed { get; set; }
			public string ServiceType { get; set; }
			public bool Enabled { get; set; }
			public int IDOLVersion { get; set; }
			public int IndexedData { get; set; }
		}
	}
}
