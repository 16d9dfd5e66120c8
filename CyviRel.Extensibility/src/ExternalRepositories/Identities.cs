using System;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>An object in an external repository: its type and its ID there.</summary>
	[Serializable]
	public class ObjectIdentity
	{
		public ObjectIdentity(string type, string id)
		{
			this.Type = type;
			this.Id = id;
		}

		public string Type { get; }
		public string Id { get; }
	}

	/// <summary>A file version in an external repository.</summary>
	[Serializable]
	public class FileVersionIdentity
	{
		public FileVersionIdentity(string id)
		{
			this.Id = id;
		}

		public string Id { get; }
	}

	/// <summary>What a caller wants to know of an object version.</summary>
	[Serializable]
	public class ObjectVersionInfoRequest
	{
	}
}
