using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Common.Types
{
	/// <summary>An item of an external repository: the connection that serves it and the item's id there.</summary>
	[Serializable]
	public class ExternalRepositoryID
	{
		public ExternalRepositoryID()
		{
		}

		public ExternalRepositoryID(string repositoryConnectionId, string repositoryItemId)
		{
			this.RepositoryConnectionId = repositoryConnectionId;
			this.RepositoryItemId = repositoryItemId;
		}

		public string RepositoryConnectionId { get; set; }
		public string RepositoryItemId { get; set; }

		public override string ToString() => $"{this.RepositoryConnectionId}:{this.RepositoryItemId}";
	}

	/// <summary>An object of the vault: its type and id, or, for an object of an external repository (unmanaged), its connection and item id.</summary>
	[Serializable]
	public class ObjID : ExternalRepositoryID
	{
		public int Type { get; set; }
		public int ID { get; set; }

		public static ObjID Unmanaged(int type, string repositoryConnectionId, string repositoryItemId) =>
			new ObjID { Type = type, RepositoryConnectionId = repositoryConnectionId, RepositoryItemId = repositoryItemId };

		public override string ToString() => this.RepositoryConnectionId == null ? $"{this.Type}-{this.ID}" : $"{this.Type}-{base.ToString()}";
	}

	public enum ObjVerVersionType
	{
		Latest = 0,
		Specific = 1,
		RepositoryVersion = 2,
	}

	/// <summary>A version of an object: the latest one, a numbered one, or a version of an external repository with its sort key.</summary>
	[Serializable]
	public class ObjVerVersion
	{
		public ObjVerVersionType VersionSpecifier { get; set; }
		public int Version { get; set; }
		public string RepositoryObjectVersionId { get; set; }
		public long SortKey { get; set; }

		public static ObjVerVersion Latest() => new ObjVerVersion { VersionSpecifier = ObjVerVersionType.Latest, Version = -1 };

		public static ObjVerVersion Unmanaged(string repositoryObjectVersionId, long sortKey) =>
			new ObjVerVersion { VersionSpecifier = ObjVerVersionType.RepositoryVersion, RepositoryObjectVersionId = repositoryObjectVersionId, SortKey = sortKey };

		public override string ToString() =>
			this.VersionSpecifier == ObjVerVersionType.Latest ? "latest" :
			this.VersionSpecifier == ObjVerVersionType.RepositoryVersion ? this.RepositoryObjectVersionId : this.Version.ToString();
	}

	/// <summary>An object version.</summary>
	[Serializable]
	public class ObjVer : ObjID
	{
		public ObjVer()
		{
			this.Version = ObjVerVersion.Latest();
		}

		public ObjVer(ObjID objId, ObjVerVersion version)
		{
			this.Type = objId.Type;
			this.ID = objId.ID;
			this.RepositoryConnectionId = objId.RepositoryConnectionId;
			this.RepositoryItemId = objId.RepositoryItemId;
			this.Version = version;
		}

		public ObjVerVersion Version { get; set; }

		public override string ToString() => $"{base.ToString()}-{this.Version}";

		/// <summary>Names no object: neither an id in the vault nor an item of a repository.</summary>
		public bool IsUninitialized() => this.ID <= 0 && string.IsNullOrEmpty(this.RepositoryItemId);
	}

	[Serializable]
	public class ObjVerCollection : List<ObjVer>
	{
		public ObjVerCollection()
		{
		}

		public ObjVerCollection(IEnumerable<ObjVer> objVers) : base(objVers)
		{
		}
	}

	/// <summary>A file of the vault or of an external repository.</summary>
	[Serializable]
	public class FileId
	{
		public int ID { get; set; }
		public string RepositoryFileId { get; set; }
		public FileIdType FileIdType { get; set; }
		/// <summary>The file's id in the vault.</summary>
		public int File { get => this.ID; set => this.ID = value; }
	}

	public enum FileIdType
	{
		VaultFileId = 0,
		RepositoryFileId = 1,
	}

	public enum FileVerType
	{
		Latest = 0,
		Specific = 1,
		RepositoryVersion = 2,
		RepositoryFileVersion = RepositoryVersion,
	}

	/// <summary>A file version: the latest one, or a version of an external repository with its sort key.</summary>
	[Serializable]
	public class FileVer
	{
		public FileId FileId { get; set; } = new FileId();
		public FileVerType FileVerType { get; set; }
		public string RepositoryFileVersionId { get; set; }
		public long VersionSortKey { get; set; }
		/// <summary>The file's version in the vault.</summary>
		public int FileVersion { get; set; }

		public static FileVer Unmanaged(string repositoryFileId) =>
			new FileVer { FileId = new FileId { RepositoryFileId = repositoryFileId }, FileVerType = FileVerType.Latest };

		public static FileVer Unmanaged(string repositoryFileId, string repositoryFileVersionId, long versionSortKey) =>
			new FileVer { FileId = new FileId { RepositoryFileId = repositoryFileId }, FileVerType = FileVerType.RepositoryVersion, RepositoryFileVersionId = repositoryFileVersionId, VersionSortKey = versionSortKey };
	}

	/// <summary>A file version of an object.</summary>
	[Serializable]
	public class ObjFileVer
	{
		public ObjFileVer()
		{
		}

		public ObjFileVer(ObjID objId, FileVer fileVer)
		{
			this.ObjId = objId;
			this.FileVer = fileVer;
		}

		public ObjID ObjId { get; set; }
		public FileVer FileVer { get; set; }
	}

	[Serializable]
	public class ExternalRepositoryIdCollection : List<ExternalRepositoryID>
	{
	}

	[Serializable]
	public class FileIdCollection : List<FileId>
	{
		public FileIdCollection()
		{
		}

		public FileIdCollection(IEnumerable<FileId> fileIds) : base(fileIds)
		{
		}
	}

	[Serializable]
	public class IntegerCollection : List<int>
	{
		public IntegerCollection()
		{
		}

		public IntegerCollection(IEnumerable<int> values) : base(values ?? Enumerable.Empty<int>())
		{
		}
	}

	/// <summary>A view, folder or value-list item: managed by the vault (its id) or unmanaged (a connection and an item of it).</summary>
	[Serializable]
	public class ItemID
	{
		public int ID { get; set; }
		public string RepositoryConnectionId { get; set; }
		public string RepositoryItemId { get; set; }

		public static ItemID Unmanaged(string repositoryConnectionId, string repositoryItemId) =>
			new ItemID { RepositoryConnectionId = repositoryConnectionId, RepositoryItemId = repositoryItemId };
	}

	public static class Constants
	{
		/// <summary>Zero of the Windows file time, 1601-01-01 UTC: the time of what has none.</summary>
		public static readonly DateTime ZeroFileTimeUtc = DateTime.FromFileTimeUtc(0);
	}
}
