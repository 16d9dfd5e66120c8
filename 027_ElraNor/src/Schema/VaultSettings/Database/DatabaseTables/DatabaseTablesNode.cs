using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.DatabaseTables
{
	/// <summary>
	/// Database tables.
	/// </summary>
	/// <remarks>
	/// This class corresponds to object with type $schema=http://json-schema.org/draft-07/schema# at json-paths /Database/DatabaseTables.
	/// </remarks>
	[DataContract]
	public class DatabaseTablesNode
	{
		/// <summary>
		/// Gets or sets populate object type specific values before creating foreign key relationships and indexes.
		/// </summary>
		[DataMember( Name = "populateObjectTypeSpecificTargetBeforeCreatingIndexes", EmitDefaultValue = false, Order = 99 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_DatabaseTables_PopulateObjectTypeSpecificTargetBeforeCreatingIndexes" )]
		[JsonMapping( "ServerJson", "$.MFServer.Options.SeparatePropertyStorage.PopulateObjectTypeSpecificTargetBeforeCreatingIndexes", jsonListMappingMode: JsonListMappingMode.Expand )]
		public bool? PopulateObjectTypeSpecificTargetBeforeCreatingIndexes { get; set; }

		/// <summary>
		/// Gets or sets repopulate source values table instead of deleting and relying on cleanup job for object type specific property column deletion.
		/// </summary>
		[DataMember( Name = "repopulateCommonSourceInsteadOfDelete", EmitDefaultValue = false, Order = 99 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_DatabaseTables_RepopulateCommonSourceInsteadOfDelete", DefaultValue = false )]
		[JsonMapping( "ServerJson", "$.MFServer.Options.SeparatePropertyStorage.RepopulateCommonSourceInsteadOfDelete", jsonListMappingMode: JsonListMappingMode.Expand )]
		public bool? RepopulateCommonSourceInsteadOfDelete { get; set; }
	}
}
