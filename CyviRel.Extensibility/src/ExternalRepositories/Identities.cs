using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>Something of an external repository, by its id there. Identities are equal when their kind and fields are.</summary>
	[Serializable]
	[DataContract]
	public abstract class Identity
	{
		protected Identity()
		{
		}

		protected Identity(string id)
		{
			this.Id = id;
		}

		[DataMember(Name = "id")]
		public string Id { get; set; }

		/// <summary>Does it name something (has an id)?</summary>
		public virtual bool IsValid() => this.Id != null;

		public override bool Equals(object obj) => obj is Identity other && other.GetType() == this.GetType() && this.Id == other.Id && this.EqualParts(other);

		public override int GetHashCode() => (this.GetType().GetHashCode() * 23) ^ (this.Id?.GetHashCode() ?? 0);

		public static bool operator ==(Identity left, Identity right) => ReferenceEquals(left, right) || left is object && left.Equals(right);

		public static bool operator !=(Identity left, Identity right) => !(left == right);

		/// <summary>Do the fields a subclass adds equal the other's?</summary>
		protected virtual bool EqualParts(Identity other) => true;

		public override string ToString() => this.Id;
	}

	/// <summary>A folder of an external repository.</summary>
	[Serializable]
	[DataContract]
	public class FolderIdentity : Identity
	{
		public FolderIdentity(string id) : base(id)
		{
		}
	}

	[Serializable]
	public class UserIdentity : Identity
	{
		public UserIdentity(string id) : base(id)
		{
		}
	}

	[Serializable]
	public class UserGroupIdentity : Identity
	{
		public UserGroupIdentity(string id) : base(id)
		{
		}
	}

	/// <summary>An object in an external repository: its type there and its id.</summary>
	[Serializable]
	[DataContract]
	public class ObjectIdentity : Identity
	{
		public ObjectIdentity(string type, string id) : base(id)
		{
			this.Type = type;
		}

		[DataMember(Name = "type")]
		public string Type { get; set; }

		/// <summary>Compares the object (type and id) only, not the version.</summary>
		public static IEqualityComparer<ObjectIdentity> EqualityComparer { get; } = new ObjectComparer();

		public override bool IsValid() => base.IsValid() && !string.IsNullOrEmpty(this.Type);

		protected override bool EqualParts(Identity other) => this.Type == ((ObjectIdentity)other).Type;

		public override int GetHashCode() => base.GetHashCode() ^ (this.Type?.GetHashCode() ?? 0);

		public override string ToString() => this.Type + ":" + this.Id;

		private class ObjectComparer : IEqualityComparer<ObjectIdentity>
		{
			public bool Equals(ObjectIdentity x, ObjectIdentity y) => ReferenceEquals(x, y) || x != null && y != null && x.Type == y.Type && x.Id == y.Id;

			public int GetHashCode(ObjectIdentity obj) => ((obj.Type?.GetHashCode() ?? 0) * 23) ^ (obj.Id?.GetHashCode() ?? 0);
		}
	}

	/// <summary>A version of an object in an external repository; without a version id it is the latest one.</summary>
	[Serializable]
	[DataContract]
	public class ObjectVersionIdentity : ObjectIdentity
	{
		public ObjectVersionIdentity(string type, string id, string versionId, long sortKey) : base(type, id)
		{
			this.VersionId = versionId;
			this.SortKey = sortKey;
		}

		[DataMember(Name = "versionId")]
		public string VersionId { get; set; }

		/// <summary>Orders the versions of an object: a later version has a larger key.</summary>
		[DataMember(Name = "sortKey")]
		public long SortKey { get; set; }

		public bool IsLatest => this.VersionId == null;

		protected override bool EqualParts(Identity other) => base.EqualParts(other) && this.VersionId == ((ObjectVersionIdentity)other).VersionId && this.SortKey == ((ObjectVersionIdentity)other).SortKey;

		public override string ToString() => base.ToString() + (this.IsLatest ? "" : "/" + this.VersionId);
	}

	/// <summary>A file version in an external repository; without a version id it is the latest one.</summary>
	[Serializable]
	public class FileVersionIdentity : Identity
	{
		public FileVersionIdentity(string id, string fileVersionId, long sortKey) : base(id)
		{
			this.FileVersionId = fileVersionId;
			this.SortKey = sortKey;
		}

		public string FileVersionId { get; set; }
		public long SortKey { get; set; }
		public bool IsLatest => this.FileVersionId == null;

		protected override bool EqualParts(Identity other) => this.FileVersionId == ((FileVersionIdentity)other).FileVersionId && this.SortKey == ((FileVersionIdentity)other).SortKey;
	}

	/// <summary>A file version of an object in an external repository.</summary>
	[Serializable]
	public class ObjectFileVersionIdentity : Identity
	{
		public ObjectFileVersionIdentity(ObjectIdentity objectIdentity, FileVersionIdentity fileVersionIdentity) : base(fileVersionIdentity.Id)
		{
			this.ObjectIdentity = objectIdentity;
			this.FileVersionIdentity = fileVersionIdentity;
		}

		public ObjectIdentity ObjectIdentity { get; }
		public FileVersionIdentity FileVersionIdentity { get; }

		protected override bool EqualParts(Identity other) =>
			Equals(this.ObjectIdentity, ((ObjectFileVersionIdentity)other).ObjectIdentity) && Equals(this.FileVersionIdentity, ((ObjectFileVersionIdentity)other).FileVersionIdentity);
	}
}
