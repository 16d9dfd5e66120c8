/*
 * Groups the vault's database settings: one server-wide integer mapped straight into server JSON,
 * and eight nested nodes that carry their own mappings. Every member is nullable or a reference,
 * so with EmitDefaultValue off an unset member is simply absent from the serialized form. The
 * Security attributes name the level needed to change each part, Administrator for most and
 * VaultSettingsWriter for optimization, while databaseTables, nightlyMaintenance and verification
 * carry none.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using static CyviRel.VAF.Configuration.SecurityAttribute;

namespace ElraNor.Schema.VaultSettings.Database
{
	[DataContract]
	public class DatabaseNode
	{
		/// <summary>
		/// Order 1 puts this member ahead of the eight Order 99 members, which data contract
		/// ordering then sorts by name: databaseSessionCache, databaseTables, nightlyMaintenance,
		/// operationTimeouts, optimization, retryBehavior, sqlCommandBatching, verification.
		/// </summary>
		[DataMember(Name = "multilineTextSize", EmitDefaultValue = false, Order = 1 )]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_MultilineTextSize", DefaultValue = 4000)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.MultilineTextSize")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public int? MultilineTextSize { get; set; }

		/// <summary>
		/// The ShowWhen condition finds this node's own key among its siblings and accepts a truthy
		/// value or any of '', false, 0 or a zero length, so falsy values match as well as truthy
		/// ones. The same expression is repeated for databaseTables, sqlCommandBatching and
		/// operationTimeouts with their own keys.
		/// </summary>
		[DataMember(Name = "databaseSessionCache", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_DatabaseSessionCache", ShowWhen = ".parent._children{.key == 'databaseSessionCache' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public Database.DatabaseSessionCache.DatabaseSessionCacheNode DatabaseSessionCache {get; set;}

		[DataMember(Name = "databaseTables", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_DatabaseTables", ShowWhen = ".parent._children{.key == 'databaseTables' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		public Database.DatabaseTables.DatabaseTablesNode DatabaseTables {get; set;}

		[DataMember(Name = "nightlyMaintenance", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_NightlyMaintenance")]
		public Database.NightlyMaintenance.NightlyMaintenanceNode NightlyMaintenance {get; set;}

		[DataMember(Name = "retryBehavior", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public Database.RetryBehavior.RetryBehaviorNode RetryBehavior {get; set;}

		[DataMember(Name = "sqlCommandBatching", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_SqlCommandBatching", ShowWhen = ".parent._children{.key == 'sqlCommandBatching' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public  Database.SqlCommandBatching.SqlCommandBatchingNode SqlCommandBatching { get; set;}

		[DataMember(Name = "verification", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification")]
		public  Database.Verification.VerificationNode Verification { get; set;}

		[DataMember(Name = "operationTimeouts", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_OperationTimeouts", ShowWhen = ".parent._children{.key == 'operationTimeouts' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public Database.OperationTimeouts.OperationTimeoutsNode OperationTimeouts {get;set;}

		[DataMember(Name = "optimization", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Optimization")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.VaultSettingsWriter)]
		public Database.Optimization.OptimizationNode Optimization {get;set;}
	}
}
