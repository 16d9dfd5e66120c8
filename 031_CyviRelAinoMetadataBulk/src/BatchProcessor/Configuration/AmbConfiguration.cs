/*
 * Holds one instance's settings for the metadata batch component as a data-contract object.
 * Members marked DataMember are serialized under their given names, while members marked
 * JsonIgnore are kept out of JSON and start at their initializer values. Nested sections such as
 * the search target, scenario, review and logging settings are separate objects owned by this
 * instance and created by property initializers. Read-only members such as TargetConfiguration and
 * InstanceLogConfig hand those same objects to interface consumers, so replacing a section through
 * its serialized property also changes what the interface sees.
 */
using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Polly;

using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.BatchProcessor.Scenarios;
using CyviRel.AinoMetadataBulk.Logging;
using CyviRel.AIVaultAppFramework.Logging;
using CyviRel.AIVaultAppFramework.Providers.IDSIngestionQueueProvider;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.Extensibility.Framework.IntelligenceServices.Declaration;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Logging.NLog;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Configuration
{
	/// <summary>
	/// DataMember Order values repeat: 5 is used by hilConfiguration and overwriteValues, and 7 by
	/// the scenario section and logConfig. The data-contract serializer breaks such ties
	/// alphabetically by member name. Members without an Order, such as MonitoringInterval and
	/// ExecutionMode, are written first, under their property names.
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConfEditor]
	public class AmbConfiguration : IIntelligenceComponentConfiguration, IInstanceConfiguration, IBatchConfiguration
    {
		/// <summary>
		/// Default monitoring interval.
		/// </summary>
		[JsonIgnore] [MFSkip]
		public const int DefaultMonitoringInterval = 2;

		/// <summary>
		/// Default dashboard message queue length.
		/// </summary>
		internal const uint DefaultDashboardMsgQueueLength = 50u;

		/// <summary>
		/// Monitoring interval.
		/// </summary>
		[DataMember(IsRequired = false)]
		[JsonConfEditor(Label = "Monitoring interval, minutes", DefaultValue = 2, HelpText = "This setting defines the time interval for Monitoring processing mode.", ShowWhen = ".parent._children{ .key == 'ExecutionMode' && .value == 'RunIndefinitely' }")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public int MonitoringInterval { get; set; } = DefaultMonitoringInterval;
		
		/// <summary>
		/// The size of a batch of objects.
		/// </summary>
		[JsonIgnore][MFSkip]
		public uint BatchSize { get; set; } = 20;

		/// <summary>
		/// The configuration parameters for this component.
		/// </summary>
		[JsonIgnore][MFSkip]
		public CustomConfiguration CustomConfiguration { get; set; } = new CustomConfiguration();

		/// <summary>
		/// The display name that will appear in the instance picker.
		/// </summary>
		[DataMember(Name = "displayName", IsRequired = false, Order = 1)]
		[TextEditor(Label = "Display Name", DefaultValue = "Display name", MaxLength = 100, HelpText = "An informative display name for this configuration instance. It will be displayed in the list of configured instances.", IsRequired = true)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public string DisplayName { get; set; } = "<New Configuration>";

		/// <summary>
		/// The description that will appear in the instance picker.
		/// </summary>
		[DataMember(Name = "description", IsRequired = false, Order = 4)]
		[MultilineTextEditor(Label = "Description", HelpText = "Use Aino Metadata to automatically add metadata.", DefaultValue = "Use Aino Metadata to automatically add metadata.", Hidden = false, MaxRowHeight = 5)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public string Description { get; set; } = "Use Aino Metadata to automatically add metadata";

		/// <summary>
		/// The target configuration details.
		/// </summary>
		[DataMember(Name = "targetConfiguration", IsRequired = false, Order = 6)]
		[JsonConfEditor(Label = "Target Repository", HelpText = "Specify the search conditions for the objects to be processed.")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public VaultSearchTargetConfiguration VaultSearchConfiguration { get; set; } = new VaultSearchTargetConfiguration();

		/// <summary>
		/// Scenario configuration details.
		/// </summary>
		[DataMember(Name = "scenarioAinoMetadataBulkConfiguration", IsRequired = false, Order = 7)]
		[JsonConfEditor(Label = "Scenario Settings")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public AinoMetadataScenarioConfiguration AinoMetadataScenarioConfiguration { get; set; } = new AinoMetadataScenarioConfiguration();

		/// <summary>
		/// The Human in the Loop component.
		/// </summary>
		[DataMember( Name = "hilConfiguration", IsRequired = false, Order = 5)]
		[JsonConfEditor(Label = "Document Review", IsRequired = false, Hidden = false)]
		public HumanInTheLoopConfiguration HilConfiguration { get; set; } = new HumanInTheLoopConfiguration();

		/// <summary>
		/// Alias of the instance configuration.
		/// </summary>
		[DataMember(Name = "alias", IsRequired = false)]
		[TextEditor(Label = "Alias Name", DefaultValue = "", Hidden = true)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public string Alias { get; set; } = "";

		/// <summary>
		/// Concurrency of the background tasks.
		/// </summary>
		[DataMember(Name = "backgroundTaskConcurrency", IsRequired = false)]
		[JsonConfIntegerEditor(Label = "Max concurrency.", Hidden = true, Min = 1, Max = 1, HelpText = "The maximum number of background tasks that can be run concurrently.")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public uint BackgroundTaskConcurrency { get; set; } = 1;

		/// <summary>
		/// Number of analysis objects in one background task batch.
		/// </summary>
		[DataMember(Name = "analyzeBatchSize", IsRequired = false)]
		[JsonConfIntegerEditor(Label = "Analyze batch size.", Hidden = true, Min = 1, Max = 100, HelpText = "The maximum number of analysis objects in one background task batch.")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public uint AnalyzeBatchSize { get; set; } = 1;

		/// <summary>
		/// Backing field for DashboardMessageQueueLength, starting at 50. It has no DataMember of
		/// its own, so it is serialized only through that property.
		/// </summary>
		private uint dashboardMsgQueueLength = DefaultDashboardMsgQueueLength;

		/// <summary>
		/// Keep this hidden until the log is fixed to handle multiple instances.
		/// </summary>
		[DataMember( Name = "dashboardLogsThisAppOnly" )]
		[JsonConfIntegerEditor(Hidden = true, IsRequired = false )]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public bool DashboardLogsAreFromThisAppOnly { get; set; } = true;

		/// <summary>
		/// Default 1000 lies inside the editor's declared range of 200 to 1600. The editor
		/// attribute is a float editor while the property is an int, and its DefaultValue is given
		/// as an int.
		/// </summary>
		[DataMember(Name = "maxInstructionLengthInChars" )]
		[JsonConfFloatEditor(Label = "Property Instruction Max Length", HelpText = "The maximum length of the text in the instructions field.", DefaultValue = (int)1000, Hidden = true, Min = 200, Max = 1600, IsRequired = false)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public int MaxInstructionLengthInChars { get; set; } = (int)1000;

		/// <summary>
		/// The unit is not stated in this code. The default of 600 lies inside the declared editor
		/// range of 0 to 800, but the property itself accepts any uint.
		/// </summary>
		[DataMember(Name = "httpTimeout")]
		[JsonConfIntegerEditor(Label = "HTTP Timeout", HelpText = "HTTP Timeout for calls to the cloud service.", DefaultValue = (int)600, Hidden = true, Min = 0, Max = 800, IsRequired = false)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public uint HttpTimeout { get; set; } = 600;

		/// <summary>
		/// The default of 5 equals the editor maximum, so the declared range of 1 to 5 only allows
		/// lowering it.
		/// </summary>
		[DataMember(Name = "maxBatches" )]
		[JsonConfIntegerEditor(Label = "Max Batches", HelpText = "The batch count limit.", DefaultValue = (int)5, Hidden = true, Min = 1, Max = 5, IsRequired = false)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public uint MaxBatches { get; set; } = 5;

		/// <summary>
		/// 10,000,000 is both the default and the editor maximum, and it fits well within a uint,
		/// whose maximum is about 4.29 billion.
		/// </summary>
		[DataMember(Name = "jobsPerBatch" )]
		[JsonConfIntegerEditor(Label = "Jobs Per Batch", HelpText = "The jobs per batch limit.", DefaultValue = (int)10000000, Hidden = true, Min = 1, Max = 10000000, IsRequired = false)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public uint JobsPerBatch { get; set; } = 10000000;

		/// <summary>
		/// The default of 10 sits at the top of the declared range of 1 to 10.
		/// </summary>
		[DataMember(Name = "maxBatchAttempts" )]
		[JsonConfIntegerEditor(Label = "Maximum Batch Attempts.", HelpText = "Maximum batch attempts allowed.", DefaultValue = (int)10, Hidden = true, Min = 1, Max = 10, IsRequired = false)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public uint MaxBatchAttempts { get; set; } = 10;

		/// <summary>
		/// The default of 5 is the upper end of the range 1 to 5; the auto-property does not
		/// enforce these bounds itself.
		/// </summary>
		[DataMember(Name = "maxJobAttempts")]
		[JsonConfIntegerEditor(Label = "Maximum Job Attempts.", HelpText = "Maximum job attempts allowed.", DefaultValue = (int)5, Hidden = true, Min = 1, Max = 5, IsRequired = false)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public uint MaxJobAttempts { get; set; } = 5;

		/// <summary>
		/// Every default comes from the property and field initializers. If an instance is read
		/// back by DataContractSerializer, which creates objects without running constructors or
		/// initializers, members missing from the data keep CLR defaults instead, for example
		/// LogConfig null and BatchSize 0.
		/// </summary>
		public AmbConfiguration()
		{
		}

		/// <summary>
		/// Exposes VaultSearchConfiguration through ITargetConfiguration as the same object, not a
		/// copy. It is excluded from JSON, so the target appears in JSON only under
		/// targetConfiguration.
		/// </summary>
		[JsonIgnore][MFSkip]
		public ITargetConfiguration TargetConfiguration => VaultSearchConfiguration;

		/// <summary>
		/// The processing mode selected by the user.
		/// </summary>
		[DataMember(IsRequired = false)]
		[JsonConfEditor(Label = "Processing Mode", DefaultValue = ExecutionModeType.Batch, Hidden = true, HelpText = "This setting defines the default processing mode when processing is (re)started. \r\nDepending on the mode, analysis is either continued indefinitely and processing the next batch is started automatically (if new or modified objects are available ), or processing is automatically paused after finishing the analysis of the current batch.")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public ExecutionModeType ExecutionMode { get; set; }

		/// <summary>
		/// Time zone offset for consecutive queries.
		/// </summary>
		[DataMember(Name = "timeZoneOffset", IsRequired = false)]
		[JsonConfIntegerEditor(Label = "Time zone offset, hours", DefaultValue = 0,  Min = -12, Max = 12, Hidden = true, HelpText = "This setting defines the time zone offset for consecutive searches for Monitoring processing mode.", ShowWhen = ".parent._children{ .key == 'ExecutionMode' && .value == 'RunIndefinitely' }")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public int TimeZoneOffset { get; set; } = 0;

		/// <summary>
		/// Excluded from JSON and initialized to false, so file-size tracking stays off unless code
		/// sets it directly.
		/// </summary>
		[JsonIgnore][MFSkip]
		public bool TrackFileSize { get; set; } = false;

		/// <summary>
		/// Batch component scenario type.
		/// </summary>
		[JsonIgnore][MFSkip]
		public BatchScenarioType BatchScenarioType => new BatchScenarioType(BatchScenarioType.ScenarioType.AinoMetadata);

		/// <summary>
		/// Value determining if this instance is enabled for batch processing.
		/// </summary>
		[DataMember(Name = "enabled", IsRequired = false, Order = 2)]
		[JsonConfEditor(Label = "Enabled", DefaultValue = false)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public bool Enabled { get; set; }

		/// <summary>
		/// Allow incomplete metadata
		/// </summary>
		[DataMember(Name = "allowIncompleteMetadata", IsRequired = false, Order = 3)]
		[JsonConfEditor(Label = "Allow Incomplete Metadata", DefaultValue = false, HelpText = "If this is set to Yes, the service can change the object's class even when this causes the metadata to have empty values for required properties. Normally, metadata changes cannot be saved if properties that are required do not have a value. If the service causes an object to have these empty values, a user must enter the values the next time they edit the object metadata.")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public bool AllowIncompleteMetadata { get; set; }

		/// <summary>
		/// Value determining whether to overwrite existing values
		/// </summary>
		[DataMember(Name = "overwriteValues", Order = 5)]
		[JsonConfEditor(Label = "Overwrite Existing Property Values", DefaultValue = false, HelpText = "This setting has an effect only on managed objects (external repository objects that have M-Files metadata). If this is set to \"Yes\", Discovery overwrites existing property values of objects in the vault, unless the new and existing value are identical.")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public bool OverwriteValues { get; set; }

		/// <summary>
		/// The logging configuration for the instance.
		/// </summary>
		[DataMember(Name = "logConfig", IsRequired = false, Order = 7)]
		[JsonConfEditor(Label = "Logging", HelpText = "The configuration to use for logging.", IsRequired = false, Hidden = false)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public AmbInstanceLoggingConfiguration LogConfig { get; set; } = null;

		/// <summary>
		/// Returns LogConfig as the interface's logging type. Because LogConfig starts as null,
		/// this is null until a logging section is configured, so callers must handle null.
		/// </summary>
		public MultiInstanceNLogConfiguration InstanceLogConfig => LogConfig;

		/// <summary>
		/// Metric log output is off by default.
		/// </summary>
		[DataMember(Name = "showMetricLogs", IsRequired = false)]
		[JsonConfEditor(Label = "Whether to show metric logs.", Hidden = true, DefaultValue = false, HelpText = "Whether to show metric logs.")]
		[Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.MFSystemAdmin)]
		public bool ShowMetricLogs { get; set; } = false;

		/// <summary>
		/// The editor declares a range of 1 to 1000, with the default of 50 taken from
		/// DefaultDashboardMsgQueueLength and cast to int for the attribute argument.
		/// </summary>
		[DataMember(Name = "dashboardMessageQueueLength", IsRequired = false)]
		[JsonConfIntegerEditor(Label = "Sets the dashboard message queue length", Hidden = true, DefaultValue = (int)DefaultDashboardMsgQueueLength, Min = 1, Max = 1000, HelpText = "The number of log messages to show on the dashboard.")]
		[Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.MFSystemAdmin)]
		public uint DashboardMessageQueueLength
		{
			get
			{
				return this.dashboardMsgQueueLength;
			}
			set
			{
				// Stores the value as given, so 0, or any value above 1000, passes through
				// unchecked; the range is declared only on the editor attribute.
				this.dashboardMsgQueueLength = value;
			}
		}

		/// <summary>
		/// Serialized under the name useMockMetadataQueue even though the property is named
		/// UseMockBackend. Renaming the property keeps stored data readable only as long as the
		/// Name stays the same.
		/// </summary>
		[DataMember(Name = "useMockMetadataQueue", IsRequired = false)]
		[JsonConfEditor(Label = "Use Mock Metadata Queue", DefaultValue = false, Hidden = true, IsRequired = false)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public bool UseMockBackend { get; set; }

		/// <summary>
		/// Not serialized: each instance gets its own new WatchdogConfiguration with that type's
		/// defaults.
		/// </summary>
		[JsonIgnore][MFSkip]
		public WatchdogConfiguration WatchdogConfiguration { get; set; } = new WatchdogConfiguration();
		
	}
}
