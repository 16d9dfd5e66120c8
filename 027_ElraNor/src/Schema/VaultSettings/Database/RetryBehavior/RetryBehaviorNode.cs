using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.RetryBehavior
{
	/// <summary>
	/// Retry behavior.
	/// </summary>
	/// <remarks>
	/// This class corresponds to object with type $schema=http://json-schema.org/draft-07/schema# at json-paths /Database/RetryBehavior.
	/// </remarks>
	[DataContract]
	public class RetryBehaviorNode
	{
		/// <summary>
		/// Gets or sets database retry log level.
		/// </summary>
		[DataMember( Name = "databaseRetryLogLevel", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_DatabaseRetryLogLevel", DefaultValue = 1 )]
		[JsonMapping( "ServerJson", "$.MFServer.DatabaseRetryLogLevel", jsonListMappingMode: JsonListMappingMode.Expand )]
		public RetryLoggingLevel DatabaseRetryLogLevel { get; set; }

		/// <summary>
		/// Gets or sets short wait periods.
		/// </summary>
		[DataMember( Name = "shortWaitPeriods", EmitDefaultValue = false, Order = 2 )]
		[MapObjectToArray]
		[JsonConfEditor( Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_ShortWaitPeriods" )]
		[JsonMapping( "ServerJson", "$.MFServer.DatabaseRetryWaitPeriodsShort", jsonListMappingMode: JsonListMappingMode.Expand )]
		public ElraNor.Schema.VaultSettings.Database.RetryBehavior.ShortWaitPeriods.ShortWaitPeriodsNode ShortWaitPeriods { get; set; }

		/// <summary>
		/// Gets or sets long wait periods.
		/// </summary>
		[DataMember( Name = "longWaitPeriods", EmitDefaultValue = false, Order = 3 )]
		[MapObjectToArray]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods" )]
		[JsonMapping( "ServerJson", "$.MFServer.DatabaseRetryWaitPeriodsLong", jsonListMappingMode: JsonListMappingMode.Expand )]
		public ElraNor.Schema.VaultSettings.Database.RetryBehavior.LongWaitPeriods.LongWaitPeriodsNode LongWaitPeriods { get; set; }
	}
}
