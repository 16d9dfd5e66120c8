// Stand-in for the vault server's COM API (see README): the property writes and version identities that the bulk
// metadata agent (031) uses on the in-memory vault.
using System;
using System.Linq;

namespace CyviRelAPI
{
	/// <summary>A version's identity with an external repository's version.</summary>
	[System.Serializable]
	public class ObjVerVersion
	{
		public MFObjVerVersionType Type { get; set; }
		public int Version { get; set; }
		public string ExternalRepositoryVersionID { get; set; }
		public string ExternalRepositoryVersionSortKey { get; set; }
		public string ExternalRepositoryVersionSortKeyAsString { get; set; }
	}

	[System.Serializable]
	public class ObjVerVersionClass : ObjVerVersion
	{
	}

	public partial class ObjVer
	{
		private ObjVerVersion versionEx;

		/// <summary>The version's identity; for the vault's own objects, the specific version.</summary>
		public ObjVerVersion VersionEx
		{
			get => versionEx ?? new ObjVerVersionClass { Type = MFObjVerVersionType.MFObjVerVersionTypeSpecific, Version = Version };
			set => versionEx = value;
		}
	}

	public class PropertyDefClass : PropertyDef
	{
	}

	public partial class VaultObjectOperations
	{
		/// <summary>Whether the object's latest version is checked out (to anyone).</summary>
		public bool IsObjectCheckedOut(ObjID objID, bool updateFromServer)
		{
			lock (Store.SyncRoot)
				return Record(objID).CheckedOutTo != 0;
		}
	}

	public partial class VaultObjectPropertyOperations
	{
		/// <summary>Sets the values on the checked-out version, keeping its other properties.</summary>
		public ObjectVersionAndProperties SetPropertiesEx(ObjVer objVer, PropertyValues propertyValues, bool allowModifyingCheckedInObject) =>
			SetProperties(objVer, propertyValues);

		/// <summary>Makes the checked-out version's properties exactly the values.</summary>
		public ObjectVersionAndProperties SetAllPropertiesEx(ObjVer objVer, bool allowModifyingCheckedInObject, bool allowIncompleteMetadata, PropertyValues propertyValues)
		{
			var objects = vault.ObjectOperations;
			lock (Store.SyncRoot)
			{
				var version = objects.Record(objVer.ObjID).Versions[objVer.Version - 1];
				foreach (var existing in version.ToList())
					if (propertyValues.Find(existing.PropertyDef) == null)
						version.Remove(version.IndexOf(existing.PropertyDef));
			}
			return SetProperties(objVer, propertyValues);
		}

		/// <summary>Records who last modified the version (the "last modified by" property, 23).</summary>
		public ObjectVersionAndProperties SetLastModificationInfoAdmin(ObjVer objVer, bool updateLastModifiedBy, TypedValue lastModifiedBy, bool updateLastModified, TypedValue lastModifiedUtc)
		{
			var values = new PropertyValues();
			if (updateLastModifiedBy)
			{
				var value = new PropertyValue { PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefLastModifiedBy };
				value.Value.SetValue(GalreNixType.MFDatatypeLookup, lastModifiedBy.Value);
				values.Add(-1, value);
			}
			lock (Store.SyncRoot)
				vault.ObjectOperations.Record(objVer.ObjID).Versions[objVer.Version - 1].SetFrom(values);
			return vault.ObjectOperations.GetObjectVersionAndProperties(objVer);
		}
	}
}
