// Stand-in for the vault server's COM API (see README): more of objects and their versions: what a version tells
// of itself, operations on many objects at once, history, properties of many objects, permissions, and the
// server's push channel. Objects here hold properties and files (FileContents.cs): no thumbnails or external repositories.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRelAPI
{
	public partial class VaultStore
	{
		public partial class ObjectRecord
		{
			public string GUID { get; } = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
			public DateTime CreatedUtc { get; } = DateTime.UtcNow;
			public DateTime ModifiedUtc { get; set; } = DateTime.UtcNow;
			public DateTime CheckedOutAtUtc { get; set; }
			public DateTime AccessedUtc { get; set; }
			/// <summary>The object's permissions: null for the vault's default (everyone may do everything).</summary>
			public AccessControlList ACL { get; set; }
		}

		public Dictionary<(int, int), ValueListItem> ValueListItems { get; } = new Dictionary<(int, int), ValueListItem>();
		public Dictionary<int, View> Views { get; } = new Dictionary<int, View>();
		public Dictionary<int, UserGroup> UserGroups { get; } = new Dictionary<int, UserGroup>();
	}

	public partial class ObjectVersion
	{
		public string Title { get; set; }
		public string DisplayID { get; set; }
		public string ObjectGUID { get; set; }
		public int Class { get; set; } = -1;
		public bool Deleted { get; set; }
		public bool VisibleAfterOperation { get; set; } = true;
		public bool ThisVersionCheckedOut => ObjectCheckedOut;
		public int LatestCheckedInVersion { get; set; }
		public bool ObjectCheckedOutToThisUser { get; set; }
		public bool ThisVersionLatestToThisUser { get; set; }
		public string CheckedOutToUserName { get; set; }
		public DateTime CreatedUtc { get; set; }
		public DateTime LastModifiedUtc { get; set; }
		public DateTime CheckedOutAtUtc { get; set; }
		public DateTime LastAccessedByMeUtc { get; set; }
		public ObjectFiles Files { get; set; } = new ObjectFiles();
		public bool SingleFile => Files.Count == 1;
		public ObjID ObjID => ObjVer.ObjID;
	}

	public class ObjectVersions : VaultCollection<ObjectVersion>
	{
	}

	public class ObjectVersionAndPropertiesOfMultipleObjects : VaultCollection<ObjectVersionAndProperties>
	{
	}

	public class PropertyValuesOfMultipleObjects : VaultCollection<PropertyValues>
	{
	}

	/// <summary>What to set on one object: its version and values, and which of its other values stay.</summary>
	public class SetPropertiesParams
	{
		public ObjVer ObjVer { get; set; }
		public PropertyValues PropertyValuesToSet { get; set; }
		public IDs NonRemovableProperties { get; set; }
		public bool AllowModifyingCheckedInObject { get; set; }
		public MFObjectOperationFlags Flags { get; set; }

		/// <summary>
		/// In this stub singlePropertyUpdate, aclEnforcingMode and acl are ignored, so permissions
		/// passed here never reach the object; the API's method sets them along with the property
		/// values.
		/// </summary>
		public void SetWithPermissions(ObjVer objVer, bool allowModifyingCheckedInObject, bool singlePropertyUpdate, PropertyValues propertyValuesToSet, bool nonRemovablePropertiesGiven,
			IDs nonRemovableProperties, MFObjectOperationFlags flags, MFACLEnforcingMode aclEnforcingMode, AccessControlList acl)
		{
			ObjVer = objVer;
			AllowModifyingCheckedInObject = allowModifyingCheckedInObject;
			PropertyValuesToSet = propertyValuesToSet;
			NonRemovableProperties = nonRemovablePropertiesGiven ? nonRemovableProperties : null;
			Flags = flags;
		}
	}

	public class SetPropertiesParamsClass : SetPropertiesParams
	{
	}

	public class SetPropertiesParamsOfMultipleObjects : VaultCollection<SetPropertiesParams>
	{
	}

	public class SetPropertiesParamsOfMultipleObjectsClass : SetPropertiesParamsOfMultipleObjects
	{
	}

	public class ObjectVersionPermissions
	{
		public ObjVer ObjVer { get; set; }
		public AccessControlList AccessControlList { get; set; }
		public NamedACL NamedACL { get; set; }
	}

	public partial class VaultObjectOperations
	{
		/// <summary>The version as the session's user sees it.</summary>
		internal ObjectVersion Describe(ObjVer objVer, VaultStore.ObjectRecord record)
		{
			var properties = record.Versions[objVer.Version - 1];
			bool checkedOut = record.CheckedOutTo != 0 && objVer.Version == record.Versions.Count;
			int me = vault.SessionInfo.UserID;
			return new ObjectVersion
			{
				ObjVer = new ObjVer { Type = objVer.Type, ID = objVer.ID, Version = objVer.Version },
				ObjectCheckedOut = checkedOut,
				CheckedOutTo = checkedOut ? record.CheckedOutTo : 0,
				CheckedOutToUserName = checkedOut && Store.Users.TryGetValue(record.CheckedOutTo, out var user) ? user.LoginName : "",
				CheckedOutAtUtc = checkedOut ? record.CheckedOutAtUtc : default(DateTime),
				ObjectCheckedOutToThisUser = record.CheckedOutTo == me,
				ThisVersionLatestToThisUser = objVer.Version == record.Versions.Count - (record.CheckedOutTo != 0 && record.CheckedOutTo != me ? 1 : 0),
				LatestCheckedInVersion = record.CheckedOutTo != 0 ? record.Versions.Count - 1 : record.Versions.Count,
				Title = properties.Find((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefNameOrTitle)?.TypedValue.DisplayValue ?? "",
				Class = properties.Find((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass)?.TypedValue.GetLookupID() ?? -1,
				DisplayID = objVer.ID.ToString(),
				ObjectGUID = record.GUID,
				CreatedUtc = record.CreatedUtc,
				LastModifiedUtc = record.ModifiedUtc,
				LastAccessedByMeUtc = record.AccessedUtc,
				Files = Store.DescribeFiles(record, objVer.Version),
			};
		}

		public ObjectVersion GetObjectInfo(ObjVer objVer, bool latestVersion, bool updateFromServer = false)
		{
			var latest = latestVersion ? GetLatestObjVer(objVer.ObjID, true) : objVer;
			return GetObjectVersionAndProperties(latest).VersionData;
		}

		/// <summary>Every version of the object, the latest first.</summary>
		public ObjectVersions GetHistory(ObjID objID)
		{
			var history = new ObjectVersions();
			lock (Store.SyncRoot)
			{
				var record = Record(objID);
				for (int version = record.Versions.Count; version >= 1; version--)
					history.Add(-1, Describe(new ObjVer { Type = objID.Type, ID = objID.ID, Version = version }, record));
			}
			return history;
		}

		/// <summary>The object, else the value-list item, that has the GUID.</summary>
		public ObjID GetObjIDByGUID(string guid)
		{
			lock (Store.SyncRoot)
			{
				var entry = Store.Objects.FirstOrDefault(o => Guid.TryParse(guid, out var g) && Guid.Parse(o.Value.GUID) == g);
				var item = Store.ValueListItems.Values.FirstOrDefault(i => Guid.TryParse(guid, out var g) && Guid.TryParse(i.ItemGUID, out var h) && h == g);
				if (entry.Value == null && item != null)
					return new ObjIDClass { Type = item.ValueListID, ID = item.ID };
				if (entry.Value == null)
					throw ServerErrors.Error(ServerErrors.NotFound, $"The object {guid} was not found.");
				return new ObjIDClass { Type = entry.Key.Item1, ID = entry.Key.Item2 };
			}
		}

		public ObjectVersionAndPropertiesOfMultipleObjects GetObjectVersionAndPropertiesOfMultipleObjects(ObjVers objVers, bool latestVersions, bool allowMissingObjects, bool allowMissingVersions, bool updateFromServer)
		{
			var results = new ObjectVersionAndPropertiesOfMultipleObjects();
			foreach (var objVer in objVers)
			{
				try
				{
					results.Add(-1, latestVersions ? GetLatestObjectVersionAndProperties(objVer.ObjID, true) : GetObjectVersionAndProperties(objVer));
				}
				catch (Exception) when (allowMissingObjects || allowMissingVersions)
				{
				}
			}
			return results;
		}

		public ObjectVersions CheckOutMultipleObjects(ObjIDs objIDs)
		{
			var results = new ObjectVersions();
			foreach (var objID in objIDs)
				results.Add(-1, CheckOut(objID));
			return results;
		}

		public ObjectVersions CheckInMultipleObjects(ObjVers objVers)
		{
			var results = new ObjectVersions();
			foreach (var objVer in objVers)
				results.Add(-1, CheckIn(objVer));
			return results;
		}

		/// <summary>Drops the checked-out version, leaving the latest checked-in one.</summary>
		public ObjectVersion UndoCheckout(ObjVer objVer)
		{
			RequireCheckedOut(objVer, true);
			lock (Store.SyncRoot)
			{
				var record = Record(objVer.ObjID);
				if (record.CheckedOutTo != vault.SessionInfo.UserID && !vault.SessionInfo.CanForceUndoCheckout)
					throw ServerErrors.Error(ServerErrors.AccessDenied, $"Object {objVer.ObjID} is checked out to another user: access denied.");
				record.Versions.RemoveAt(record.Versions.Count - 1);
				record.CheckedOutTo = 0;
				if (record.Versions.Count == 0)
				{
					Store.Objects.Remove((objVer.Type, objVer.ID));
					var removed = Describe(objVer, new VaultStore.ObjectRecord { Versions = { new PropertyValuesClass() } });
					removed.Deleted = true;
					removed.VisibleAfterOperation = false;
					return removed;
				}
			}
			return GetLatestObjectVersionAndProperties(objVer.ObjID, true).VersionData;
		}

		public ObjectVersions UndoCheckoutMultipleObjects(ObjVers objVers)
		{
			var results = new ObjectVersions();
			foreach (var objVer in objVers)
				results.Add(-1, UndoCheckout(objVer));
			return results;
		}

		public void NotifyObjectAccess(ObjID objID)
		{
			lock (Store.SyncRoot)
				Record(objID).AccessedUtc = DateTime.UtcNow;
		}

		/// <summary>
		/// The API returns the requested thumbnail image of the file as bytes; in this stub every
		/// call throws NotFound, whatever the version, file or size.
		/// </summary>
		public object GetThumbnailAsBytes(ObjVer objVer, FileVer fileVer, int width, int height, bool allowIcon) =>
			throw ServerErrors.Error(ServerErrors.NotFound, $"Object {objVer} has no file with a thumbnail.");

		public ObjectVersionPermissions GetObjectPermissions(ObjVer objVer)
		{
			lock (Store.SyncRoot)
			{
				var record = Record(objVer.ObjID);
				return new ObjectVersionPermissions { ObjVer = objVer, AccessControlList = record.ACL ?? AccessControlList.Default(Store) };
			}
		}

		/// <summary>Gives the object the permissions of the access control list.</summary>
		public ObjectVersion ChangePermissionsToACL(ObjVer objVer, AccessControlList acl, bool allVersions)
		{
			lock (Store.SyncRoot)
			{
				var record = Record(objVer.ObjID);
				if (!vault.SessionInfo.CheckObjectAccess(record.ACL, MFObjectAccess.MFObjectAccessChangePermissions))
					throw ServerErrors.Error(ServerErrors.AccessDenied, $"Changing the permissions of object {objVer.ObjID}: access denied.");
				record.ACL = acl;
				record.ModifiedUtc = DateTime.UtcNow;
			}
			return GetObjectInfo(objVer, true);
		}

		/// <summary>Gives the object the named ACL's permissions.</summary>
		public ObjectVersion ChangePermissionsToNamedACL(ObjVer objVer, int namedACL, bool allVersions)
		{
			// This stub replaces the ACL without the change-permissions access check that
			// ChangePermissionsToACL makes; the API applies that check to this call as well.
			var acl = vault.NamedACLOperations.GetNamedACL(namedACL);
			lock (Store.SyncRoot)
			{
				var record = Record(objVer.ObjID);
				record.ACL = acl.AccessControlList;
				record.ModifiedUtc = DateTime.UtcNow;
			}
			return GetObjectInfo(objVer, true);
		}
	}

	public partial class VaultObjectPropertyOperations
	{
		public PropertyValue GetProperty(ObjVer objVer, int propertyDef) =>
			GetProperties(objVer).Find(propertyDef) ?? throw ServerErrors.Error(ServerErrors.NotFound, $"Object {objVer} has no value of the property {propertyDef}.");

		public PropertyValuesOfMultipleObjects GetPropertiesOfMultipleObjects(ObjVers objVers)
		{
			var results = new PropertyValuesOfMultipleObjects();
			foreach (var objVer in objVers)
				results.Add(-1, GetProperties(objVer));
			return results;
		}

		/// <summary>
		/// Sets each object's values: the given ones, and of its others only the non-removable ones stay. A checked-in
		/// object is checked out, changed and checked in again as a new version.
		/// </summary>
		public ObjectVersionAndPropertiesOfMultipleObjects SetPropertiesOfMultipleObjects(SetPropertiesParamsOfMultipleObjects parameters)
		{
			var results = new ObjectVersionAndPropertiesOfMultipleObjects();
			var objects = vault.ObjectOperations;
			foreach (var p in parameters)
			{
				var objVer = p.ObjVer;
				bool checkIn = false;
				if (!objects.GetObjectInfo(objVer, true).ObjectCheckedOut)
				{
					if (!p.AllowModifyingCheckedInObject)
						throw ServerErrors.Error(ServerErrors.AccessDenied, $"Object {objVer.ObjID} is not checked out: access denied.");
					objVer = objects.CheckOut(objVer.ObjID).ObjVer;
					checkIn = true;
				}
				lock (Store.SyncRoot)
				{
					var stored = objects.Record(objVer.ObjID).Versions[objVer.Version - 1];
					foreach (var old in stored.ToList())
						if (p.PropertyValuesToSet.Find(old.PropertyDef) == null && p.NonRemovableProperties != null && !p.NonRemovableProperties.Contains(old.PropertyDef))
							stored.Remove(stored.IndexOf(old.PropertyDef));
				}
				SetProperties(objVer, p.PropertyValuesToSet);
				lock (Store.SyncRoot)
					objects.Record(objVer.ObjID).ModifiedUtc = DateTime.UtcNow;
				if (checkIn)
					objects.CheckIn(objVer);
				results.Add(-1, objects.GetObjectVersionAndProperties(objVer));
			}
			return results;
		}

		/// <summary>The automatic permissions of the values' lookups: none, as no value list item carries any here.</summary>
		public AccessControlList GenerateAutomaticPermissionsFromPropertyValues(PropertyValues values) => null;
	}

	[System.Serializable]
	public partial class ObjectClass
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public int ObjectType { get; set; }
		public int NamePropertyDef { get; set; } = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefNameOrTitle;
		public int Workflow { get; set; }
	}

	public partial class VaultClassOperations
	{
		public ObjectClass GetObjectClass(int objectClass)
		{
			var admin = GetObjectClassAdmin(objectClass);
			return new ObjectClass { ID = admin.ID, Name = admin.Name, ObjectType = admin.ObjectType };
		}
	}

	public class VaultUserSettingOperations : VaultOperations
	{
		public VaultUserSettingOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>The user's vault language: 0, none chosen (the vault has one language).</summary>
		public int GetVaultLanguage() => 0;
	}

	public interface IServerDataPushSink
	{
		void OnServerDataPush(int requestID, string jsonDataContent);
	}

	/// <summary>The server's channel to push requests to the client (an electronic signature); nothing here needs one.</summary>
	public class VaultServerDataPushOperations : VaultOperations
	{
		public VaultServerDataPushOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>
		/// The API registers the sink to receive the requests the server pushes; in this stub the
		/// body is empty, so the sink is dropped and never called.
		/// </summary>
		public void SetServerDataPushSink(IServerDataPushSink sink)
		{
		}

		public void SendResponse(int requestID, string response) =>
			throw ServerErrors.Error(ServerErrors.NotFound, $"The server has no request {requestID} waiting for a response.");
	}

	public class PropertyValueSuggestion
	{
		public int PropertyDef { get; set; }
		public TypedValue TypedValue { get; set; }
		public double Confidence { get; set; }
	}

	public class PropertyValueSuggestions : VaultCollection<PropertyValueSuggestion>
	{
	}

	public class AutomaticMetadataResult
	{
		public PropertyValueSuggestions PropertyValueSuggestions { get; } = new PropertyValueSuggestions();
	}

	/// <summary>Suggestions of metadata providers: the server has none, so it suggests nothing.</summary>
	public class VaultAutomaticMetadataOperations : VaultOperations
	{
		public VaultAutomaticMetadataOperations(Vault vault) : base(vault)
		{
		}

		public AutomaticMetadataResult GetAutomaticMetadata(IDs uploadIds, int objectType, ObjVer objVer, PropertyValues properties, Strings metadataProviders, string customData) =>
			new AutomaticMetadataResult();
	}

	/// <summary>Objects of external repositories: the vault has no external repository.</summary>
	public class VaultExternalObjectOperations : VaultOperations
	{
		public VaultExternalObjectOperations(Vault vault) : base(vault)
		{
		}

		public ObjectVersionAndProperties PromoteObject(ObjVer objVer, PropertyValues properties, MFACLEnforcingMode aclEnforcingMode, AccessControlList acl) =>
			throw ServerErrors.Error(ServerErrors.NotFound, $"Object {objVer} is not in an external repository.");

		public ObjectVersionAndPropertiesOfMultipleObjects DemoteObjects(ObjIDs objIDs) =>
			throw ServerErrors.Error(ServerErrors.NotFound, "The vault has no external repository to demote objects to.");
	}

	public class FileDownloadSession
	{
		public int DownloadID { get; set; }
		public long FileSize { get; set; }
	}

	public partial class VaultObjectFileOperations : VaultOperations
	{
		public VaultObjectFileOperations(Vault vault) : base(vault)
		{
		}
	}

	public partial class FileVer
	{
		public string ExternalRepositoryFileID { get; set; }
		public string ExternalRepositoryFileVersionID { get; set; }
		public long ExternalRepositoryFileVersionSortKey { get; set; }
	}

	public partial class ObjectFile
	{
		public long Size { get; set; }
		public long LogicalSize => Size;
	}
}
