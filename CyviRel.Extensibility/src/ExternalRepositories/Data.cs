using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Extensibility.ExternalRepositories
{
	public enum FileSizePrecision
	{
		Unknown = 0,
		Accurate = 1,
		Approximate = 2,
		Missing = 3,
	}

	/// <summary>How an object's files are shown: as files of a document, or not at all.</summary>
	public enum FileContainerType
	{
		None = 0,
		FileAsFile = 1,
	}

	/// <summary>A file of an object version.</summary>
	[Serializable]
	public class ObjectFileInfo
	{
		public FileVersionIdentity Identity { get; set; }
		public string Name { get; set; }
		public long Size { get; set; }
		public FileSizePrecision SizePrecision { get; set; }
		public DateTime? CreatedAt { get; set; }
		public DateTime? ModifiedAt { get; set; }
		public bool ContentIsVolatile { get; set; }
	}

	/// <summary>What a connector allows on an object.</summary>
	[Serializable]
	public class ObjectCapabilities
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

	/// <summary>What a connector tells of an object version.</summary>
	[Serializable]
	public class ObjectVersionInfo
	{
		public ObjectVersionIdentity Identity { get; set; }
		public string Type => this.Identity?.Type;
		public string Name { get; set; }
		public string DisplayId { get; set; }
		public DateTime? CreatedAt { get; set; }
		public DateTime? ModifiedAt { get; set; }
		public DateTime? DeletedAt { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsFolder { get; set; }
		public string IconId { get; set; }
		public FolderIdentity ParentFolderId { get; set; }
		public bool HasRelationships { get; set; }
		public FileContainerType FileContainerType { get; set; }
		public List<ObjectFileInfo> Files { get; set; } = new List<ObjectFileInfo>();
		public ObjectCapabilities ObjectCapabilities { get; set; } = new ObjectCapabilities();

		/// <summary>Does it name an object version and the object's name?</summary>
		public bool IsValid() => this.Identity != null && this.Identity.IsValid() && this.Name != null;
	}

	/// <summary>A property value of an object in the connector's terms: the external property and its value as shown.</summary>
	[Serializable]
	public class PropertyValue
	{
		public string PropertyName { get; set; }
		public string DisplayValue { get; set; }
	}

	/// <summary>A text property value.</summary>
	[Serializable]
	public class TextPropertyValue : PropertyValue
	{
		public string Value { get; set; }
	}

	[Serializable]
	public class PropertyValueCollection : List<PropertyValue>
	{
	}

	public enum PermissionType
	{
		Allow = 1,
		Deny = 2,
	}

	public enum SubjectType
	{
		User = 1,
		UserGroup = 2,
	}

	/// <summary>An identity the server has resolved to one of its own (a user or group id).</summary>
	public interface IInternalIdentity<T>
	{
		T InternalIdentity { get; }
	}

	/// <summary>A user or user group of a repository.</summary>
	[Serializable]
	public class Subject
	{
		public Identity Identity { get; set; }
		public SubjectType SubjectType { get; set; }
		public string Name { get; set; }

		/// <summary>Compares subjects by kind and id.</summary>
		public static IEqualityComparer<Subject> EqualityComparer { get; } = new SubjectComparer();

		private class SubjectComparer : IEqualityComparer<Subject>
		{
			public bool Equals(Subject x, Subject y) =>
				ReferenceEquals(x, y) || x != null && y != null && x.SubjectType == y.SubjectType && x.Identity?.Id == y.Identity?.Id;

			public int GetHashCode(Subject obj) => ((int)obj.SubjectType * 23) ^ (obj.Identity?.Id?.GetHashCode() ?? 0);
		}
	}

	/// <summary>What a subject may do with a folder.</summary>
	[Serializable]
	public class Permissions
	{
		public Subject Subject { get; set; }
		public PermissionType? Read { get; set; }
	}

	/// <summary>What a subject may do with an object.</summary>
	[Serializable]
	public class ObjectPermissions : Permissions
	{
		public PermissionType? Edit { get; set; }
		public PermissionType? Delete { get; set; }
		public PermissionType? ChangePermissions { get; set; }
	}

	/// <summary>A path of folders in a repository, from the root, with its name as shown.</summary>
	[Serializable]
	public class RepositoryPath
	{
		public List<FolderIdentity> Folders { get; set; } = new List<FolderIdentity>();
		public string DisplayName { get; set; }
	}

	/// <summary>Where an object or folder lies.</summary>
	[Serializable]
	public class Location
	{
		public RepositoryPath Path { get; set; }
		public string IconId { get; set; }
	}

	[Serializable]
	public class IndexingInfo
	{
		/// <summary>When what the index holds of the object last changed.</summary>
		public DateTime? LastChange { get; set; }
	}

	/// <summary>What a connector returns of an object version: the parts that were asked for.</summary>
	[Serializable]
	public class ObjectVersionData
	{
		public ObjectVersionData(ObjectVersionIdentity identity)
		{
			this.Identity = identity;
		}

		public ObjectVersionIdentity Identity { get; set; }
		public ObjectVersionInfo ObjectVersionInfo { get; set; }
		public PropertyValueCollection Properties { get; set; }
		public List<Permissions> Permissions { get; set; }
		public Location Location { get; set; }
		public IndexingInfo IndexingInfo { get; set; }

		public bool IsValid() => this.Identity != null && this.Identity.IsValid() && (this.ObjectVersionInfo == null || this.ObjectVersionInfo.IsValid());
	}

	/// <summary>A folder of a repository.</summary>
	[Serializable]
	public class FolderInfo
	{
		public FolderIdentity Identity { get; set; }
		public string Name { get; set; }
		public string IconId { get; set; }
		public bool IsRoot { get; set; }
		public RepositoryPath Path { get; set; }

		public bool IsValid() => this.Identity != null && this.Identity.IsValid();

		/// <summary>The root folder of a repository, by its item id.</summary>
		public static FolderInfo CreateRootFolder(string id, string name) =>
			new FolderInfo { Identity = new FolderIdentity(id), Name = name, IsRoot = true };
	}

	/// <summary>What a connector returns of a folder: the parts that were asked for.</summary>
	[Serializable]
	public class FolderData
	{
		public FolderData(FolderIdentity identity)
		{
			this.Identity = identity;
		}

		public FolderIdentity Identity { get; set; }
		public FolderInfo FolderInfo { get; set; }
		public ObjectVersionData ObjectData { get; set; }
		public List<Permissions> Permissions { get; set; }

		public bool IsValid() => this.Identity != null && this.Identity.IsValid() && (this.ObjectData == null || this.ObjectData.IsValid());
	}

	/// <summary>The subfolders and objects of a folder.</summary>
	[Serializable]
	public class FolderContents
	{
		public List<FolderData> Folders { get; set; } = new List<FolderData>();
		public List<ObjectVersionData> Objects { get; set; } = new List<ObjectVersionData>();
	}

	/// <summary>The content of a file, read from a repository.</summary>
	[Serializable]
	public class FileContent : IDisposable
	{
		public FileContent(System.IO.Stream stream, long size)
		{
			this.Stream = stream;
			this.Size = size;
		}

		/// <summary>The content; a stream of another application domain is a remoting proxy.</summary>
		public System.IO.Stream Stream { get; }

		/// <summary>The size in bytes, or -1 where it is not known.</summary>
		public long Size { get; }

		public void WriteToDisk(string path)
		{
			using (var file = System.IO.File.Create(path))
				this.Stream.CopyTo(file);
		}

		/// <summary>The text of the file as content of its own (UTF-8).</summary>
		public FileContent CreatePlaintextCopy(string text)
		{
			var bytes = System.Text.Encoding.UTF8.GetBytes(text ?? "");
			return new FileContent(new System.IO.MemoryStream(bytes), bytes.Length);
		}

		public void Dispose() => this.Stream?.Dispose();
	}

	/// <summary>A folder of a repository connection, as the server lists the connections' roots.</summary>
	[Serializable]
	public class FolderInExternalRepository
	{
		public FolderInExternalRepository(string repositoryConnectionId, string displayName, FolderInfo folder)
		{
			this.RepositoryConnectionId = repositoryConnectionId;
			this.DisplayName = displayName;
			this.Folder = folder;
		}

		public string RepositoryConnectionId { get; }
		public string DisplayName { get; }
		public FolderInfo Folder { get; }
	}

	/// <summary>How the text of a file is extracted.</summary>
	[Serializable]
	public class ContentExtractionOptions
	{
		/// <summary>The most characters extracted.</summary>
		public int MaxLength { get; set; }
		/// <summary>Archives (zip, ...) are opened and their files' text extracted.</summary>
		public bool UnpackContainerFiles { get; set; }
	}

	/// <summary>What a crawler instance shows of itself (no longer shown).</summary>
	[Serializable]
	public class CrawlerInstanceDisplayData
	{
	}
}
