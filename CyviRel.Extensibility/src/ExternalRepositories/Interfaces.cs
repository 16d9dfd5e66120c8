namespace CyviRel.Extensibility.ExternalRepositories
{
	/// <summary>A service that creates connections to external repositories.</summary>
	public interface IRepositoryConnectorService : Applications.IService
	{
	}

	/// <summary>A configured connection to an external repository.</summary>
	public interface IRepositoryConnection
	{
	}

	/// <summary>A user's session on an external repository.</summary>
	public interface IRepositorySession
	{
	}
}
