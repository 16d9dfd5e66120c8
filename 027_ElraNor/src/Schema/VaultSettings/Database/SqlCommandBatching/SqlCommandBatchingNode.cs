/*
 * Three server options for SQL command batching, each nullable and mapped to a key under
 * $.MFServer.Options in server JSON, with explicit Orders 1 to 3 fixing their serialized sequence.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using static CyviRel.VAF.Configuration.SecurityAttribute;

namespace ElraNor.Schema.VaultSettings.Database.SqlCommandBatching
{
	[DataContract]
	public class SqlCommandBatchingNode
	{
		/// <summary>
		/// As a bool?, its serialization default is null, not false, so an explicit false is still
		/// written out while the editor default is true; the mapped key spells SQL in capitals,
		/// unlike the member name.
		/// </summary>
		[DataMember(Name = "batchingOfSqlCommands", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_SqlCommandBatching_BatchingOfSqlCommands", DefaultValue = true)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.Options.BatchingOfSQLCommands")]
		public bool? BatchingOfSqlCommands {get;set;}

		[DataMember(Name = "maxSqlCommandsPerBatch", EmitDefaultValue = false, Order = 2 )]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_SqlCommandBatching_MaxSqlCommandsPerBatch", DefaultValue = 100)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.Options.MaxSQLCommandsPerBatch")]
		public int? MaxSqlCommandsPerBatch {get;set;}

		[DataMember(Name = "canCacheBatchQuery", EmitDefaultValue = false, Order = 3 )]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_SqlCommandBatching_CanCacheBatchQuery", DefaultValue = false)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.Options.CanCacheBatchQuery")]
		public bool? CanCacheBatchQuery {get;set;}
	}
}
