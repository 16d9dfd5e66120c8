using System;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>A configured connection's own information.</summary>
	[Serializable]
	public class ConnectionInfo
	{
	}

	/// <summary>A repository connector's declaration in a form that crosses remoting boundaries.</summary>
	[Serializable]
	public class SerializableRepositoryConnectorDeclaration
	{
		public string DisplayName { get; set; }
	}
}
