using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>A connection the host keeps: the connection, the application that serves it and the service that made it.</summary>
	public class StoredConnection
	{
		public StoredConnection(string id, CacheableConnection connection, IApplicationContext applicationContext, RemoteRef<IRepositoryConnectorService> service)
		{
			this.Id = id;
			this.CacheableConnection = connection;
			this.ApplicationContext = applicationContext;
			this.serviceHandle = service;
		}

		public StoredConnection(string id, RemoteRef<IRepositoryConnection> connection, IApplicationContext applicationContext, RemoteRef<IRepositoryConnectorService> service)
			: this(id, new CacheableConnection(connection), applicationContext, service)
		{
		}

		private readonly RemoteRef<IRepositoryConnectorService> serviceHandle;

		public string Id { get; }
		public CacheableConnection CacheableConnection { get; }
		public IApplicationContext ApplicationContext { get; }
		public IRepositoryConnectorService Service => this.serviceHandle?.Target;

		/// <summary>How the host checks that the connection answers (from its declaration).</summary>
		public ResponsivenessCheckOptions ResponsivenessCheck => this.CacheableConnection.Declaration.ResponsivenessCheck ?? new ResponsivenessCheckOptions();

		/// <summary>"Name (id)", as errors of the connection are reported.</summary>
		public string GetConnectionFullNameAndId()
		{
			var name = this.CacheableConnection?.Declaration?.DisplayName;
			return string.IsNullOrEmpty(name) ? this.Id : $"{name} ({this.Id})";
		}
	}
}
