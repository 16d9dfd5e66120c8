using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.NightlyMaintenance
{
	/// <summary>
	/// Nightly Maintenance.
	/// </summary>
	/// <remarks>
	/// This class corresponds to object with type $schema=http://json-schema.org/draft-07/schema# at json-paths /Database/NightlyMaintenance.
	/// </remarks>
	[DataContract]
	public class NightlyMaintenanceNode
	{
		/// <summary>
		/// Gets or sets nightly maintenance enabler.
		/// </summary>
		[DataMember( Name = "canPerformNightlyMaintenance", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_NightlyMaintenance_CanPerformNightlyMaintenance", DefaultValue = true )]
		[JsonMapping( "ServerJson", "$.MFServer.CanPerformNightlyMaintenance", jsonListMappingMode: JsonListMappingMode.Expand )]
		public bool? CanPerformNightlyMaintenance { get; set; }

		/// <summary>
		/// Gets or sets indicates whether automatic state changes will run during nightly maintenance.
		/// </summary>
		[DataMember( Name = "runAutomaticStateChangesDuringNightlyMaintenance", EmitDefaultValue = false, Order = 2 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_NightlyMaintenance_RunAutomaticStateChangesDuringNightlyMaintenance", DefaultValue = false )]
		[JsonMapping( "ServerJson", "$.MFServer.RunAutomaticStateChangesDuringNightlyMaintenance", jsonListMappingMode: JsonListMappingMode.Expand )]
		public bool? RunAutomaticStateChangesDuringNightlyMaintenance { get; set; }

		/// <summary>
		/// Gets or sets nightly maintenance hour local time.
		/// </summary>
		[DataMember( Name = "nightlyMaintenanceHourLocalTime", EmitDefaultValue = false, Order = 2 )]
		[JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_NightlyMaintenance_NightlyMaintenanceHourLocalTime", DefaultValue = 4, Min = 0, Max = 23 )]
		[JsonMapping( "ServerJson", "$.MFServer.NightlyMaintenanceHourLocalTime", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int? NightlyMaintenanceHourLocalTime { get; set; }

		/// <summary>
		/// Gets or sets nightly maintenance minute local time.
		/// </summary>
		[DataMember( Name = "nightlyMaintenanceMinuteLocalTime", EmitDefaultValue = false, Order = 3 )]
		[JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_NightlyMaintenance_NightlyMaintenanceMinuteLocalTime", DefaultValue = 30, Min = 0, Max = 59 )]
		[JsonMapping( "ServerJson", "$.MFServer.NightlyMaintenanceMinuteLocalTime", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int? NightlyMaintenanceMinuteLocalTime { get; set; }

		/// <summary>
		/// Gets or sets indicates whether automatic state changes will run on backgrond.
		/// </summary>
		[DataMember( Name = "runAutomaticStateChangesOnBackground", EmitDefaultValue = false, Order = 4 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_NightlyMaintenance_RunAutomaticStateChangesOnBackground", DefaultValue = true )]
		[JsonMapping( "ServerJson", "$.MFServer.RunAutomaticStateChangesOnBackground", jsonListMappingMode: JsonListMappingMode.Expand )]
		public bool? RunAutomaticStateChangesOnBackground { get; set; }

		/// <summary>
		/// Gets or sets indicates whether user group synchronization will be executed only during nightly maintenance.
		/// </summary>
		[DataMember( Name = "runUserGroupSynchronizationOnlyDuringNightlyMaintenance", EmitDefaultValue = false, Order = 5 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_NightlyMaintenance_RunUserGroupSynchronizationOnlyDuringNightlyMaintenance", DefaultValue = false )]
		[JsonMapping( "ServerJson", "$.MFServer.RunUserGroupSynchronizationOnlyDuringNightlyMaintenance", jsonListMappingMode: JsonListMappingMode.Expand )]
		public bool? RunUserGroupSynchronizationOnlyDuringNightlyMaintenance { get; set; }

		/// <summary>
		/// Gets or sets nightly maintenance must stop/restart before this many hours have elapsed since the current db query has started.
		/// </summary>
		[DataMember( Name = "nightlyMaintenanceSQLQueryRuntimeLimitHours", EmitDefaultValue = false, Order = 100 )]
		[JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_NightlyMaintenance_NightlyMaintenanceSQLQueryRuntimeLimitHours", DefaultValue = 48, Min = 0, Max = 168 )]
		[JsonMapping( "ServerJson", "$.MFServer.NightlyMaintenanceSQLQueryRuntimeLimitHours", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int? NightlyMaintenanceSQLQueryRuntimeLimitHours { get; set; }

		/// <summary>
		/// Gets or sets tables which need to have all their SQL statistics updated, because index and statistics maintenance do not recalculate them.
		/// </summary>
		[DataMember( Name = "tablesForFullStatsUpdatesInNightlyMaintenance", EmitDefaultValue = false, Order = 99 )]
		[JsonConfEditor( Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_NightlyMaintenance_TablesForFullStatsUpdatesInNightlyMaintenance",
			ShowWhen = ".parent._children{.key == 'tablesForFullStatsUpdatesInNightlyMaintenance' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
		[JsonMapping( "ServerJson", "$.MFServer.TablesForFullStatsUpdatesInNightlyMaintenance", jsonListMappingMode: JsonListMappingMode.Expand )]
		public List<string> TablesForFullStatsUpdatesInNightlyMaintenance { get; private set; } = new List<string>();
	}
}
