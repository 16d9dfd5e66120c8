using System;
using CyviRel.Extensibility.IntelligenceServices;

namespace CyviRel.ExternalConnectorHost
{
	/// <summary>Maps the results of an application's metadata analysis to the vault's values, by the mappings the application gives.</summary>
	public class MetadataAnalysisResultMapper : MarshalByRefObject, IMetadataAnalysisResultMapper
	{
		public MetadataAnalysisResultMapper(IMetadataAnalysisValueMappings valueMappings, IServerVaultDataAccess serverVaultDataAccess)
		{
			this.ValueMappings = valueMappings;
			this.ServerVaultDataAccess = serverVaultDataAccess;
		}

		public IMetadataAnalysisValueMappings ValueMappings { get; }
		public IServerVaultDataAccess ServerVaultDataAccess { get; }
	}
}
