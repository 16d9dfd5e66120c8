using System;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>An object in an external repository.</summary>
	[Serializable]
	public class ObjectIdentity
	{
	}

	/// <summary>A file version in an external repository.</summary>
	[Serializable]
	public class FileVersionIdentity
	{
	}

	/// <summary>What a caller wants to know of an object version.</summary>
	[Serializable]
	public class ObjectVersionInfoRequest
	{
	}
}
