using CyviRel.Extensibility.ExternalRepositories;
using System;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Stores context information related to the established connection, such as
	/// the identifier that is to unique the established connection/session throughout
	/// the lifetime of the external connector, as well as information about what
	/// the connection actually works with and the connection settings.
	/// </summary>
	public class ConnectionContext
	{
		public string Id { get; private set; }

		public CacheableConnection Connection
		{
			get
			{
				// Read through on every access, so this reflects the stored connection's current
				// cacheable connection.
				return storedConnection.CacheableConnection;
			}
		}

		StoredConnection storedConnection;
		public ConnectionContext(StoredConnection connection)
		{
			Id = connection.Id;
			this.storedConnection = connection;
		}

		static readonly Guid nfcApplicationGuid = new Guid("92A4E281-2E35-492B-8342-B8A713393A8F");

		public bool UseLegacyCompatibilityModeForLocationDataIssue()
		{
			if (storedConnection.ApplicationContext.ApplicationInfo.Guid == nfcApplicationGuid
				&& new Version(storedConnection.ApplicationContext.ApplicationInfo.Version) < new Version(20, 10, 9516, 2))
			{
				return true;
			}
			return false;
		}
	}
}
