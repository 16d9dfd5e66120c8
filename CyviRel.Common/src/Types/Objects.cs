/*
 * Describes vault objects for transfer between processes: files, what holds for a whole object,
 * what holds for one version, and combinations of these returned by searches and visibility
 * checks. ObjectVersionEx joins an ObjectLevelInfo and an ObjectVersion, and its pass-through
 * members read and write those two parts directly, so a change made through either side shows on
 * the other. A new instance gets a fresh nested object for each member that has an initializer;
 * members without one stay null until set.
 */
using System;
using System.Collections.Generic;

namespace CyviRel.Common.Types
{
	/// <summary>
	/// Unknown is 0, so an ObjectFile built with the parameterless constructor reports Unknown
	/// precision.
	/// </summary>
	public enum FileSizePrecision
	{
		Unknown = 0,
		Accurate = 1,
		Approximate = 2,
	}

	/// <summary>A file of an object version.</summary>
	[Serializable]
	public class ObjectFile
	{
		public ObjectFile()
		{
		}

		/// <summary>A file named "title.extension" (the extension is what follows the last period).</summary>
		public ObjectFile(string name, FileVer fileVersion, long size, FileSizePrecision sizePrecision, DateTime creationTime, DateTime lastWriteTime, DateTime lastAccessTime, DateTime changeTime, bool contentIsVolatile)
		{
			// Splits at the last period: "a.b.pdf" gives Title "a.b" and Extension "pdf"; "README"
			// gives Extension ""; ".txt" gives Title "" and Extension "txt"; "a." gives Title "a"
			// and Extension "". A null name throws NullReferenceException.
			var period = name.LastIndexOf('.');
			this.Title = period < 0 ? name : name.Substring(0, period);
			this.Extension = period < 0 ? "" : name.Substring(period + 1);
			this.FileVersion = fileVersion;
			this.Size = size;
			this.SizePrecision = sizePrecision;
			this.CreationTime = creationTime;
			this.LastWriteTime = lastWriteTime;
			this.LastAccessTime = lastAccessTime;
			this.ChangeTime = changeTime;
			this.ContentIsVolatile = contentIsVolatile;
		}

		public string Title { get; set; }
		public string Extension { get; set; }
		public FileVer FileVersion { get; set; }
		/// <summary>
		/// Read Size together with SizePrecision, which says whether the number is exact,
		/// approximate or unknown.
		/// </summary>
		public long Size { get; set; }
		public FileSizePrecision SizePrecision { get; set; }
		public DateTime CreationTime { get; set; }
		public DateTime LastWriteTime { get; set; }
		public DateTime LastAccessTime { get; set; }
		public DateTime ChangeTime { get; set; }
		public bool ContentIsVolatile { get; set; }
	}

	/// <summary>
	/// Missing is 0, so a new ObjectLevelInfo has ExtIDStatus Missing until it is set.
	/// </summary>
	public enum ExtIdStatus
	{
		Missing = 0,
		Available = 1,
	}

	[Serializable]
	public class ObjectItemFlags
	{
		public bool IsDeleted { get; set; }
		public bool IsNormal { get; set; }
		public bool HasExternalData { get; set; }
		public bool IsView { get; set; }
	}

	/// <summary>What an object allows.</summary>
	[Serializable]
	public class ObjectCapabilityFlags
	{
		public bool CanHaveHistory { get; set; }
		public bool CanHaveRelationships { get; set; }
		public bool EditableOldVersionDetails { get; set; }
		public bool CanBeDeleted { get; set; }
		public bool CanBeDestroyed { get; set; }
		public bool CanBeUndeleted { get; set; }
		public bool CanBeRenamed { get; set; }
		public bool EditableMetadata { get; set; }
		public bool EditableAssignments { get; set; }
		public bool EditableWorkflows { get; set; }
		public bool EditableFiles { get; set; }
		public bool EditableVersionComments { get; set; }
		public bool SingleFileMultiFileConversion { get; set; }
		public bool AddAndRemoveFiles { get; set; }
		public bool CanChangeFileType { get; set; }
	}

	/// <summary>What holds for all versions of an object.</summary>
	[Serializable]
	public class ObjectLevelInfo
	{
		/// <summary>
		/// Each instance gets its own ObjID, so ObjID is not null on a new instance; OriginalObjID,
		/// by contrast, starts null.
		/// </summary>
		public ObjID ObjID { get; set; } = new ObjID();
		public ObjID OriginalObjID { get; set; }
		public DateTime Created { get; set; }
		public ExtIdStatus ExtIDStatus { get; set; }
		public string ExtID { get; set; }
		public ObjVerVersion LatestCheckedInVersion { get; set; }
		public ItemID AssociatedViewID { get; set; }
		public ItemID PrimaryViewID { get; set; }
		public string IconID { get; set; }
		/// <summary>
		/// Both flag holders are created here, so callers can set single flags on a new instance
		/// without allocating them first.
		/// </summary>
		public ObjectCapabilityFlags ObjectCapabilityFlags { get; set; } = new ObjectCapabilityFlags();
		public ObjectItemFlags ItemFlags { get; set; } = new ObjectItemFlags();
	}

	[Serializable]
	public class ObjectVersionFlags
	{
		public bool HasRelatedObjects { get; set; }
	}

	/// <summary>What a version of an object holds.</summary>
	[Serializable]
	public class ObjectVersion
	{
		/// <summary>
		/// A new version starts with the value ObjVerVersion.Latest() returns, not with a null
		/// Version.
		/// </summary>
		public ObjVerVersion Version { get; set; } = ObjVerVersion.Latest();
		public string Title { get; set; }
		public string VersionDisplayName { get; set; }
		public int Class { get; set; }
		public DateTime LastModified { get; set; }
		public bool SingleFile { get; set; }
		public bool HasDocRelationshipsFromThis { get; set; }
		public bool HasDocRelationshipsToThis { get; set; }
		public List<ObjectFile> Files { get; set; } = new List<ObjectFile>();
		/// <summary>
		/// BaseProperties starts null, unlike Files, which starts as an empty list.
		/// </summary>
		public PropertyValueCollection BaseProperties { get; set; }
		public ObjectVersionFlags ObjectVersionFlags { get; set; } = new ObjectVersionFlags();
	}

	/// <summary>An object version with what holds for the whole object.</summary>
	[Serializable]
	public class ObjectVersionEx
	{
		public ObjectVersionEx()
		{
		}

		/// <summary>
		/// Stores both references without copying them; passing null makes the pass-through members
		/// below throw NullReferenceException when read.
		/// </summary>
		public ObjectVersionEx(ObjectLevelInfo objectLevelInfo, ObjectVersion objectVersion)
		{
			this.ObjectLevelInfo = objectLevelInfo;
			this.ObjectVersion = objectVersion;
		}

		/// <summary>
		/// Initializers run before the two-argument constructor's body, which then replaces these
		/// fresh objects with the given ones.
		/// </summary>
		public ObjectLevelInfo ObjectLevelInfo { get; set; } = new ObjectLevelInfo();
		public ObjectVersion ObjectVersion { get; set; } = new ObjectVersion();

		/// <summary>
		/// Reads through ObjectLevelInfo on every access, so replacing ObjectLevelInfo or its ObjID
		/// changes what this returns.
		/// </summary>
		public ObjID ObjID => this.ObjectLevelInfo.ObjID;
		/// <summary>
		/// Builds its value from ObjectLevelInfo.ObjID on each read, through a conversion from
		/// ObjID.
		/// </summary>
		public ExternalRepositoryID ExternalRepositoryID => this.ObjectLevelInfo.ObjID;
		/// <summary>
		/// Builds a new ObjVer on each read from the current ObjID and Version; changing the
		/// returned ObjVer does not change this object.
		/// </summary>
		public ObjVer ObjVer => new ObjVer(this.ObjID, this.Version);

		/// <summary>
		/// The setters write into ObjectVersion, so values set here and values read from
		/// ObjectVersion are always the same.
		/// </summary>
		public ObjVerVersion Version { get => this.ObjectVersion.Version; set => this.ObjectVersion.Version = value; }
		public string Title { get => this.ObjectVersion.Title; set => this.ObjectVersion.Title = value; }
		public string VersionDisplayName { get => this.ObjectVersion.VersionDisplayName; set => this.ObjectVersion.VersionDisplayName = value; }
		public int Class { get => this.ObjectVersion.Class; set => this.ObjectVersion.Class = value; }
		public DateTime LastModified { get => this.ObjectVersion.LastModified; set => this.ObjectVersion.LastModified = value; }
		public bool SingleFile { get => this.ObjectVersion.SingleFile; set => this.ObjectVersion.SingleFile = value; }
		public bool HasDocRelationshipsFromThis { get => this.ObjectVersion.HasDocRelationshipsFromThis; set => this.ObjectVersion.HasDocRelationshipsFromThis = value; }
		public bool HasDocRelationshipsToThis { get => this.ObjectVersion.HasDocRelationshipsToThis; set => this.ObjectVersion.HasDocRelationshipsToThis = value; }
		/// <summary>
		/// Get-only, but it returns the same list ObjectVersion holds: adding or removing files
		/// here changes ObjectVersion.Files.
		/// </summary>
		public List<ObjectFile> Files => this.ObjectVersion.Files;
		public PropertyValueCollection BaseProperties { get => this.ObjectVersion.BaseProperties; set => this.ObjectVersion.BaseProperties = value; }
		public ObjectVersionFlags ObjectVersionFlags => this.ObjectVersion.ObjectVersionFlags;
	}

	/// <summary>An object version as a search or a listing returns it.</summary>
	[Serializable]
	public class SearchResultsItem : ObjectVersionEx
	{
		/// <summary>How well the object matched the search.</summary>
		public double Score { get; set; }
	}

	[Serializable]
	public class SearchResultsItemCollection : List<SearchResultsItem>
	{
	}

	/// <summary>An object version with its properties and permissions.</summary>
	[Serializable]
	public class ObjectVersionExWithProperties
	{
		public ObjectVersionExWithProperties()
		{
		}

		public ObjectVersionExWithProperties(ObjectVersionEx objectVersion, PropertyValueCollection properties, AccessControlList acl)
		{
			this.ObjectVersion = objectVersion;
			this.Properties = properties;
			this.Acl = acl;
		}

		/// <summary>
		/// ObjectVersion starts non-null, while Properties and Acl stay null unless the
		/// three-argument constructor or a setter fills them.
		/// </summary>
		public ObjectVersionEx ObjectVersion { get; set; } = new ObjectVersionEx();
		public PropertyValueCollection Properties { get; set; }
		public AccessControlList Acl { get; set; }
		/// <summary>
		/// Reads through ObjectVersion, so it throws NullReferenceException if ObjectVersion has
		/// been set to null.
		/// </summary>
		public ObjectLevelInfo ObjectLevelInfo => this.ObjectVersion.ObjectLevelInfo;
	}

	/// <summary>An object of an external repository after an operation on it: whether it and its latest version can still be seen.</summary>
	[Serializable]
	public class ExtObjectInfo
	{
		/// <summary>
		/// Both flags are false on a new instance.
		/// </summary>
		public bool ObjectVisible { get; set; }
		public bool LatestVisible { get; set; }
		public ObjectLevelInfo ObjectLevelInfo { get; set; }
		public ObjectVersionExWithProperties LatestObjectVersionInfo { get; set; }
		public ObjVer OriginalObjVer { get; set; }
	}

	/// <summary>How an object relates to another.</summary>
	public enum RelationshipType
	{
		/// <summary>
		/// There is no member for 0, so default(RelationshipType) matches neither From nor To.
		/// </summary>
		From = 1,
		To = 2,
	}

	public enum VersionVisibilityCheckContext
	{
		Unknown = 0,
		SearchResults = 1,
	}

	/// <summary>Whether a user sees an object version, and the latest version the user sees.</summary>
	[Serializable]
	public class VersionVisibilityCheckResult
	{
		public ObjVer ObjVer { get; set; }
		public bool VersionVisible { get; set; }
		public ObjectVersionEx LatestVisibleVersion { get; set; }
	}
}
