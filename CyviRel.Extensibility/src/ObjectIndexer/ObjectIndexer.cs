using CyviRel.Common.Types;

namespace CyviRel.Extensibility.ObjectIndexer
{
	/// <summary>A service that indexes objects of repositories for the vault (auxiliary metadata indexers).</summary>
	public interface IObjectIndexerService : Applications.IService
	{
		/// <summary>The indexers the service has configured.</summary>
		AuxObjectIndexerSettingsCollection GetObjectIndexerConfigurations();
	}
}
