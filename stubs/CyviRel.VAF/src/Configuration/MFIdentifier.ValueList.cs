// Stand-in for the vault application framework (see README): the value list of what an identifier names.
namespace CyviRel.VAF.Configuration
{
	public partial class MFIdentifier
	{
		/// <summary>
		/// The value list of the value-list item, or of the lookup property, the identifier names; null where the
		/// identifier was not resolved to such an item or property.
		/// </summary>
		public MFValueListReference ValueList { get; set; }
	}

	/// <summary>A value list, by ID.</summary>
	public class MFValueListReference
	{
		public MFValueListReference(int id)
		{
			this.ID = id;
		}

		public int ID { get; }

		public static implicit operator int(MFValueListReference valueList) => valueList.ID;
	}
}

namespace CyviRel.VAF.Configuration
{
	public partial class MFIdentifier
	{
		/// <summary>
		/// Resolves the ID to an item of the value list; where it names none, the identifier stays unresolved. A
		/// resolved property definition based on a value list (see <see cref="Resolve(CyviRelAPI.Vault, System.Type)"/>)
		/// gets its value list with <see cref="ResolveValueListOfProperty"/>.
		/// </summary>
		public MFIdentifier ResolveValueListItem(CyviRelAPI.Vault vault, int valueListId)
		{
			this.ValueList = new MFValueListReference(valueListId);
			var id = this.UnsafeID;
			bool exists = false;
			if (id.HasValue)
			{
				try
				{
					exists = vault.ValueListItemOperations.GetValueListItemByID(valueListId, id.Value) != null;
				}
				catch (System.Runtime.InteropServices.COMException)
				{
				}
			}
			this.IsResolved = exists;
			this.ID = exists ? id.Value : -1;
			return this;
		}

		/// <summary>Sets the value list of the resolved property definition the identifier names, where it has one.</summary>
		public MFIdentifier ResolveValueListOfProperty(CyviRelAPI.Vault vault)
		{
			if (this.IsResolved)
			{
				var propertyDef = vault.PropertyDefOperations.GetPropertyDef(this.ID);
				this.ValueList = propertyDef.BasedOnValueList ? new MFValueListReference(propertyDef.ValueList) : null;
			}
			return this;
		}
	}
}
