using System;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>The content of a file, read from a repository.</summary>
	[Serializable]
	public class FileContent
	{
	}
}
