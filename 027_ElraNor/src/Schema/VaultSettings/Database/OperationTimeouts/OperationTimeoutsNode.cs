using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.OperationTimeouts
{
	/// <summary>
	/// Operation timeouts.
	/// </summary>
	/// <remarks>
	/// This class corresponds to object with type $schema=http://json-schema.org/draft-07/schema# at json-paths /Database/OperationTimeouts.
	/// </remarks>
	[DataContract]
	public class OperationTimeoutsNode
	{
		/// <summary>
		/// Gets or sets uSing internal database mechanism to fetch structure of database tables used in storing given objects..
		/// </summary>
		[DataMember( Name = "getObjectDBStructureAspectsForObjects", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_OperationsTimeout_GetObjectDBStructureAspectsForObjects", DefaultValue = 0 )]
		[JsonMapping( "ServerJson", "$.MFServer.InternalOperationTimeout_GetObjectDBStructureAspectsForObjects", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int GetObjectDBStructureAspectsForObjects { get; set; }
	}
}
