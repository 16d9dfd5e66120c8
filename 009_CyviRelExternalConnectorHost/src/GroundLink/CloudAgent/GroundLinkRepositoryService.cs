namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
	using System.Linq;
	using System.Collections.Generic;

	using CyviRel.Extensibility.Applications;
	using CyviRel.Extensibility.ExternalRepositories;
	using CyviRel.GroundLink;


	/// <summary>
	/// Represents the connection service between the ExternalConnectorHost and Cloud Agent.
	/// </summary>
	public class GroundLinkRepositoryService
		: GroundLinkService<IRepositoryConnectorService>
		, IRepositoryConnectorService
		, IService
	{
		/// <summary>
		/// The currently cached repository connections.
		/// </summary>
		private readonly List<GroundLinkRepositoryConnection> connections
			= new List<GroundLinkRepositoryConnection>();

		/// <summary>
		/// The repository connection factory.
		/// </summary>
		public virtual GroundLinkRepositoryConnectionFactory ConnectionFactory { get; protected set; }

		/// <summary>
		/// Gets the connections that this service instance knows about.
		/// </summary>
		public virtual IEnumerable<GroundLinkRepositoryConnection> Connections
		{
			get
			{
				// A copy is returned so callers can enumerate it while UpdateConnections clears
				// and refills the list.
				return this.connections.ToArray();
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="serviceInfo">The service information.</param>
		/// <param name="connectionFactory">The repository connection factory. If null, uses a new <see cref="GroundLinkRepositoryConnectionFactory" />.</param>
		public GroundLinkRepositoryService(
			RemoteServiceInfo serviceInfo,
			GroundLinkRepositoryConnectionFactory connectionFactory = null
		)
			: base(serviceInfo)
		{
			// When no factory is given, a default one is created, so ConnectionFactory is never
			// null after construction.
			this.ConnectionFactory = connectionFactory ?? new GroundLinkRepositoryConnectionFactory();

			// The connection list is filled in the constructor, so a new service already knows its
			// connections.
			this.UpdateConnections();
		}


		/// <summary>
		/// Updates the list of connections.
		/// </summary>
		protected override void UpdateConnections()
		{
			// The list is cleared and rebuilt under the lock, so readers that take the same lock
			// never see a partly filled list.
			lock (this.connections)
			{
				this.connections.Clear();
				foreach (var conn in this.ServiceInfo.GetConnections())
				{
					// Connections marked as duplicates are skipped and never exposed.
					if (conn.Item1.Duplicate)
						continue;

					// Each connection info is stamped with this service's remote GUID before
					// wrapping, which changes the shared info object.
					conn.Item1.RemoteServiceGuid = this.ServiceInfo.RemoteGuid;
					var remoteConn = this.ConnectionFactory.Create(conn.Item1, conn.Item2);
					this.connections.Add(remoteConn);
				}
			}
		}

		/// <summary>
		/// Gets the IDs of the available repositories.
		/// </summary>
		/// <param name="operationContext">The operation context.</param>
		/// <param name="refresh">If true, the connector must refresh the underlying data. If false, cached data may be returned.</param>
		/// <returns>IDs of all connections known to this service.</returns>
		public virtual IEnumerable<string> GetRepositoryConnectionIds(IOperationContext operationContext, bool refresh)
		{
			lock (this.connections)
			{
				return this.connections
					.Select(c => c.Info.Id)
					.ToArray();
			}
		}

		/// <summary>
		/// Creates a new connection to a specific repository.
		/// </summary>
		/// <param name="operationContext">The operation context.</param>
		/// <param name="connectionId">The connection ID.</param>
		/// <returns>The connection to the specific repository.</returns>
		public virtual IRepositoryConnection CreateRepositoryConnection(
			IOperationContext operationContext,
			string connectionId
		)
		{
			// First throws InvalidOperationException when no connection has the given ID, and the
			// cached wrapper itself is returned rather than a new connection.
			lock (this.connections)
			{
				return this.connections
					.First(c => c.Info.Id == connectionId);
			}
		}
	}
}
