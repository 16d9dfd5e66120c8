using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.DatabaseSessionCache
{
	/// <summary>
	/// Database session cache.
	/// </summary>
	/// <remarks>
	/// This class corresponds to object with type $schema=http://json-schema.org/draft-07/schema# at json-paths /Database/DatabaseSessionCache.
	/// </remarks>
	[DataContract]
	public class DatabaseSessionCacheNode
	{
		/// <summary>
		/// Gets or sets maximum number of cached database sessions per connection string.
		/// </summary>
		[DataMember( Name = "maxCachedDbSessionsPerConnectionString", EmitDefaultValue = false, Order = 1 )]
		[JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_DatabaseSessionCache_MaxCachedDbSessionsPerConnectionString", DefaultValue = 50, Min = 1 )]
		[JsonMapping( "ServerJson", "$.MFServer.MaxCachedDBSessionsPerConnectionString", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int? MaxCachedDbSessionsPerConnectionString { get; set; }

		/// <summary>
		/// Gets or sets timeout for executing SQL commands using cached database connections (in seconds).
		/// </summary>
		[DataMember( Name = "cachedDbCommandTimeoutInSeconds", EmitDefaultValue = false, Order = 99 )]
		[JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_DatabaseSessionCache_CachedDbCommandTimeoutInSeconds", DefaultValue = 3600, Min = 1 )]
		[JsonMapping( "ServerJson", "$.MFServer.CachedDBCommandTimeoutInSeconds", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int? CachedDbCommandTimeoutInSeconds { get; set; }


		/// <summary>
		/// Gets or sets validity time for the cached database sessions (in seconds).
		/// </summary>
		[DataMember( Name = "cachedDbSessionTimeoutInSeconds", EmitDefaultValue = false, Order = 99 )]
		[JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_DatabaseSessionCache_CachedDbSessionTimeoutInSeconds", DefaultValue = 864000, Min = 1 )]
		[JsonMapping( "ServerJson", "$.MFServer.CachedDBSessionTimeoutInSeconds", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int? CachedDbSessionTimeoutInSeconds { get; set; }
	}
}
