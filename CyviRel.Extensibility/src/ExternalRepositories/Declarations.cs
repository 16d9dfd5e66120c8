using System;

namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>A configured connection's own information.</summary>
	[Serializable]
	public class ConnectionInfo
	{
		public ConnectionInfo(string iconId, string rootFolderId)
		{
			this.IconId = iconId;
			this.RootFolderId = rootFolderId;
		}

		public string IconId { get; }
		public string RootFolderId { get; }
	}

	/// <summary>A repository connector's declaration in a form that crosses remoting boundaries.</summary>
	[Serializable]
	public class SerializableRepositoryConnectorDeclaration
	{
		public string DisplayName { get; set; }
		public bool Enabled { get; set; }
	}
}
