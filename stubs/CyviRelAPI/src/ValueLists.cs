// Stand-in for the vault server's COM API (see README): value lists (the vault's object types, each also a list of
// items) and their items, kept per vault in VaultStore.ValueListItems; the users list is the vault's users.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRelAPI
{
	public partial class ObjType
	{
		public string NamePlural { get; set; }
		public bool Hierarchical { get; set; }
		/// <summary>The value list that owns this one's items, or 0.</summary>
		public int OwnerType { get; set; }
		public bool HasOwnerType => OwnerType > 0;
		/// <summary>The property that names the objects of this type.</summary>
		public int TitlePropertyID { get; set; }
		public AccessControlList AccessControlList { get; set; } = new AccessControlList();
	}

	public partial class PropertyDef
	{
		public bool SortAscending { get; set; } = true;
		public MFValueListSortingType ValueListSortingType { get; set; }
		/// <summary>The property whose value filters this one's items, or 0.</summary>
		public int DependencyPD { get; set; }
		public bool ShowOnlyFilteredValues { get; set; }
		/// <summary>Conditions the items this property offers must meet.</summary>
		public SearchConditions StaticFilter { get; set; } = new SearchConditions();
	}

	public class ObjTypes : VaultCollection<ObjType>
	{
	}

	public partial class ValueListItem
	{
		public int ValueListID { get; set; }
		public int ID { get; set; }
		public string Name { get; set; }
		public int ParentID { get; set; }
		public bool HasParent { get; set; }
		public int OwnerID { get; set; }
		public bool HasOwner { get; set; }
		public string DisplayID { get; set; }
		public bool Deleted { get; set; }
		public string ItemGUID { get; set; }
		public string ExternalRepositoryName { get; set; }
		public string ExternalRepositoryObjectID { get; set; }
		public Array Icon { get; set; }
		public AccessControlList ACLForObjects { get; set; }
		public AccessControlList AutomaticPermissionsForObjects { get; set; }

		public ObjID ObjID => new ObjIDClass { Type = ValueListID, ID = ID, ExternalRepositoryName = ExternalRepositoryName, ExternalRepositoryObjectID = ExternalRepositoryObjectID };

		internal ValueListItem Clone() => (ValueListItem)MemberwiseClone();
	}

	public class ValueListItemClass : ValueListItem
	{
	}

	public class ValueListItems : VaultCollection<ValueListItem>
	{
	}

	public class ValueListItemSearchResults : ValueListItems
	{
		public bool MoreResults { get; internal set; }
	}

	public class VaultValueListOperations : VaultOperations
	{
		public VaultValueListOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>The built-in list of the vault's users.</summary>
		private static readonly ObjType users = new ObjType { ID = (int)MFBuiltInValueList.MFBuiltInValueListUsers, NameSingular = "User", NamePlural = "Users", RealObjectType = false };

		public ObjTypes GetValueLists()
		{
			var lists = new ObjTypes();
			lock (Store.SyncRoot)
				foreach (var type in Store.ObjectTypes.Values.Concat(new[] { users }).OrderBy(t => t.ID))
					lists.Add(-1, type);
			return lists;
		}

		public ObjType GetValueList(int valueList)
		{
			if (valueList == users.ID)
				return users;
			lock (Store.SyncRoot)
				return Store.ObjectTypes.TryGetValue(valueList, out var type) ? type : throw ServerErrors.Error(ServerErrors.NotFound, $"The value list {valueList} was not found.");
		}
	}

	public partial class VaultValueListItemOperations : VaultOperations
	{
		public VaultValueListItemOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>The items of the list: its stored items, for the users list the vault's users.</summary>
		private IEnumerable<ValueListItem> Items(int valueList)
		{
			vault.ValueListOperations.GetValueList(valueList);
			if (valueList == (int)MFBuiltInValueList.MFBuiltInValueListUsers)
				return Store.Users.Values.Select(u => new ValueListItem { ValueListID = valueList, ID = u.ID, Name = u.LoginName, DisplayID = u.ID.ToString(), Deleted = !u.Enabled });
			return Store.ValueListItems.Where(i => i.Key.Item1 == valueList).Select(i => i.Value.Clone());
		}

		public ValueListItemSearchResults SearchForValueListItems(int valueList, SearchConditions conditions, bool updateFromServer = false, MFExternalDBRefreshType refresh = MFExternalDBRefreshType.MFExternalDBRefreshTypeNone) =>
			SearchForValueListItemsEx2(valueList, conditions, updateFromServer, refresh, true, -1, 0);

		/// <summary>The list's items (not deleted) that meet every condition, by ID, at most <paramref name="maxResults"/> (0: all).</summary>
		public ValueListItemSearchResults SearchForValueListItemsEx2(int valueList, SearchConditions conditions, bool updateFromServer, MFExternalDBRefreshType refresh,
			bool replaceCurrentUserWithCallersIdentity, int propertyDef, int maxResults)
		{
			var results = new ValueListItemSearchResults();
			lock (Store.SyncRoot)
			{
				foreach (var item in Items(valueList).Where(i => !i.Deleted).OrderBy(i => i.ID))
				{
					if (conditions != null && !conditions.All(c => c.IsMetByItem(item)))
						continue;
					if (maxResults > 0 && results.Count == maxResults)
					{
						results.MoreResults = true;
						break;
					}
					results.Add(-1, item);
				}
			}
			return results;
		}

		public ValueListItem GetValueListItemByID(int valueList, int itemID)
		{
			lock (Store.SyncRoot)
				return Items(valueList).FirstOrDefault(i => i.ID == itemID) ?? throw ServerErrors.Error(ServerErrors.NotFound, $"The item {itemID} of the value list {valueList} was not found.");
		}

		public ValueListItem GetValueListItemByIDEx2(ObjID objID, bool allowDeleted = false) => GetValueListItemByID(objID.Type, objID.ID);

		/// <summary>Adds the item with the next free ID of the list.</summary>
		public ValueListItem AddValueListItem(int valueList, ValueListItem item, bool administrative = false)
		{
			if (string.IsNullOrWhiteSpace(item.Name))
				throw new ArgumentException("A value list item must have a name.");
			lock (Store.SyncRoot)
			{
				var type = vault.ValueListOperations.GetValueList(valueList);
				if (valueList == (int)MFBuiltInValueList.MFBuiltInValueListUsers || type.RealObjectType)
					throw ServerErrors.Error(ServerErrors.AccessDenied, $"Items can't be added to the value list {valueList}: access denied.");
				if (item.HasOwner && !Store.ValueListItems.ContainsKey((type.OwnerType, item.OwnerID)))
					throw ServerErrors.Error(ServerErrors.NotFound, $"The owner {item.OwnerID} of the item was not found.");
				var stored = item.Clone();
				stored.ValueListID = valueList;
				stored.ID = Store.ValueListItems.Keys.Where(k => k.Item1 == valueList).Select(k => k.Item2).DefaultIfEmpty(0).Max() + 1;
				stored.DisplayID = stored.ID.ToString();
				stored.ItemGUID = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
				stored.Deleted = false;
				Store.ValueListItems[(valueList, stored.ID)] = stored;
				return stored.Clone();
			}
		}

		/// <summary>Changes the stored item's name, parent and owner to the given item's.</summary>
		public void UpdateValueListItem(ValueListItem item)
		{
			lock (Store.SyncRoot)
			{
				if (!Store.ValueListItems.TryGetValue((item.ValueListID, item.ID), out var stored))
					throw ServerErrors.Error(ServerErrors.NotFound, $"The item {item.ID} of the value list {item.ValueListID} was not found.");
				stored.Name = item.Name;
				stored.ParentID = item.ParentID;
				stored.HasParent = item.HasParent;
				stored.OwnerID = item.OwnerID;
				stored.HasOwner = item.HasOwner;
			}
		}

		public void RemoveValueListItemEx(ObjID objID)
		{
			lock (Store.SyncRoot)
				if (!Store.ValueListItems.Remove((objID.Type, objID.ID)))
					throw ServerErrors.Error(ServerErrors.NotFound, $"The item {objID.ID} of the value list {objID.Type} was not found.");
		}
	}
}
