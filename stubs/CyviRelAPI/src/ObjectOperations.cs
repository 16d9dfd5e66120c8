// Stand-in for the vault server's COM API (see README): objects with versions, check-out and check-in,
// and their properties. Each change raises the vault events that installed handlers are registered for.
using System;
using System.Linq;

namespace CyviRelAPI
{
	public partial class VaultObjectOperations : VaultOperations
	{
		public VaultObjectOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>
		/// Creates an object of the given type with the given properties as its first version and checks it in.
		/// The BeforeCreateNewObjectFinalize handlers see it checked out and may change it; if one throws, the
		/// object is not created.
		/// </summary>
		public ObjectVersionAndProperties CreateNewObject(int objectType, PropertyValues properties)
		{
			ObjVer objVer;
			lock (Store.SyncRoot)
			{
				if (!Store.ObjectTypes.TryGetValue(objectType, out var type) || !type.RealObjectType)
					throw new ArgumentException($"Object type {objectType} does not exist.");
				int id = Store.Objects.Keys.Where(k => k.Item1 == objectType).Select(k => k.Item2).DefaultIfEmpty(0).Max() + 1;
				var record = new VaultStore.ObjectRecord { CheckedOutTo = vault.SessionInfo.UserID };
				record.Versions.Add(properties.Clone());
				Store.Objects[(objectType, id)] = record;
				objVer = new ObjVer { Type = objectType, ID = id, Version = 1 };
			}
			try
			{
				Store.RaiseEvent(MFEventHandlerType.MFEventHandlerBeforeCreateNewObjectFinalize, vault, objVer);
			}
			catch
			{
				lock (Store.SyncRoot)
					Store.Objects.Remove((objVer.Type, objVer.ID));
				throw;
			}
			lock (Store.SyncRoot)
				Record(objVer.ObjID).CheckedOutTo = 0;
			Store.RaiseEvent(MFEventHandlerType.MFEventHandlerAfterCreateNewObjectFinalize, vault, objVer);
			return GetLatestObjectVersionAndProperties(objVer.ObjID, true);
		}

		/// <summary>Checks the object out to this session's user as a new version, a copy of the latest.</summary>
		public ObjectVersion CheckOut(ObjID objID)
		{
			Store.RaiseEvent(MFEventHandlerType.MFEventHandlerBeforeCheckOut, vault, GetLatestObjVer(objID, true));
			lock (Store.SyncRoot)
			{
				var record = Record(objID);
				if (record.CheckedOutTo != 0)
					throw new InvalidOperationException($"Object {objID} is already checked out.");
				record.Versions.Add(record.Versions.Last().Clone());
				record.CheckedOutTo = vault.SessionInfo.UserID;
				record.CheckedOutAtUtc = DateTime.UtcNow;
			}
			var objVer = GetLatestObjVer(objID, true);
			Store.RaiseEvent(MFEventHandlerType.MFEventHandlerAfterCheckOut, vault, objVer);
			return GetLatestObjectVersionAndProperties(objID, true).VersionData;
		}

		/// <summary>Checks in the checked-out version; it stays checked out if a BeforeCheckInChanges handler throws.</summary>
		public ObjectVersion CheckIn(ObjVer objVer)
		{
			RequireCheckedOut(objVer);
			Store.RaiseEvent(MFEventHandlerType.MFEventHandlerBeforeCheckInChanges, vault, objVer);
			lock (Store.SyncRoot)
				Record(objVer.ObjID).CheckedOutTo = 0;
			Store.RaiseEvent(MFEventHandlerType.MFEventHandlerAfterCheckInChanges, vault, objVer);
			return GetLatestObjectVersionAndProperties(objVer.ObjID, true).VersionData;
		}

		/// <summary>The latest version; a checked-out version counts only where <paramref name="allowCheckedOut"/> is set.</summary>
		public ObjVer GetLatestObjVer(ObjID objID, bool allowCheckedOut, bool updateFromServer = false)
		{
			lock (Store.SyncRoot)
			{
				var record = Record(objID);
				int version = record.Versions.Count - (record.CheckedOutTo != 0 && !allowCheckedOut ? 1 : 0);
				return new ObjVer { Type = objID.Type, ID = objID.ID, Version = version };
			}
		}

		public ObjectVersionAndProperties GetLatestObjectVersionAndProperties(ObjID objID, bool allowCheckedOut, bool updateFromServer = false) =>
			GetObjectVersionAndProperties(GetLatestObjVer(objID, allowCheckedOut));

		public ObjectVersionAndProperties GetObjectVersionAndProperties(ObjVer objVer, bool updateFromServer = false)
		{
			lock (Store.SyncRoot)
			{
				var record = Record(objVer.ObjID);
				if (objVer.Version < 1 || objVer.Version > record.Versions.Count)
					throw ServerErrors.Error(ServerErrors.NotFound, $"Object version {objVer} does not exist.");
				return new ObjectVersionAndProperties
				{
					VersionData = Describe(objVer, record),
					Properties = record.Versions[objVer.Version - 1].Clone(),
				};
			}
		}

		internal VaultStore.ObjectRecord Record(ObjID objID) =>
			Store.Objects.TryGetValue((objID.Type, objID.ID), out var record) ? record : throw ServerErrors.Error(ServerErrors.NotFound, $"Object {objID} does not exist.");

		/// <summary>The version must be checked out, to this session's user unless <paramref name="toAnyUser"/> is set.</summary>
		internal void RequireCheckedOut(ObjVer objVer, bool toAnyUser = false)
		{
			lock (Store.SyncRoot)
			{
				var record = Record(objVer.ObjID);
				if (record.CheckedOutTo == 0 || objVer.Version != record.Versions.Count)
					throw new InvalidOperationException($"Object version {objVer} is not checked out.");
				if (!toAnyUser && record.CheckedOutTo != vault.SessionInfo.UserID)
					throw ServerErrors.Error(ServerErrors.AccessDenied, $"Object {objVer.ObjID} is checked out to another user: access denied.");
			}
		}
	}

	public partial class VaultObjectPropertyOperations : VaultOperations
	{
		public VaultObjectPropertyOperations(Vault vault) : base(vault)
		{
		}

		public PropertyValues GetProperties(ObjVer objVer, bool updateFromServer = false) =>
			vault.ObjectOperations.GetObjectVersionAndProperties(objVer).Properties;

		/// <summary>Sets the given values on a checked-out version, keeping its other values.</summary>
		public ObjectVersionAndProperties SetProperties(ObjVer objVer, PropertyValues propertyValues)
		{
			var objects = vault.ObjectOperations;
			objects.RequireCheckedOut(objVer);
			Store.RaiseEvent(MFEventHandlerType.MFEventHandlerBeforeSetProperties, vault, objVer);
			lock (Store.SyncRoot)
				objects.Record(objVer.ObjID).Versions[objVer.Version - 1].SetFrom(propertyValues);
			Store.RaiseEvent(MFEventHandlerType.MFEventHandlerAfterSetProperties, vault, objVer);
			return objects.GetObjectVersionAndProperties(objVer);
		}
	}

	public partial class VaultObjectSearchOperations : VaultOperations
	{
		public VaultObjectSearchOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>The latest version of each object that meets every condition, at most <paramref name="maxResults"/> (0: all).</summary>
		public ObjectSearchResults SearchForObjectsByConditionsEx(SearchConditions conditions, MFSearchFlags searchFlags, bool sortResults, int maxResults = 0, int searchTimeoutInSeconds = 0)
		{
			var results = new ObjectSearchResults();
			lock (Store.SyncRoot)
			{
				foreach (var entry in Store.Objects.OrderBy(o => o.Key))
				{
					var objVer = new ObjVer { Type = entry.Key.Item1, ID = entry.Key.Item2, Version = entry.Value.Versions.Count };
					if (conditions.All(c => c.IsMetBy(objVer, entry.Value.Versions.Last())))
						results.Add(-1, vault.ObjectOperations.Describe(objVer, entry.Value));
					if (maxResults > 0 && results.Count == maxResults)
						break;
				}
			}
			return results;
		}
	}
}
