using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings;
using ElraNor.Schema.VaultSettings.AddInSettings;
using ElraNor.Schema.VaultSettings.Aino;
using ElraNor.Schema.VaultSettings.Assignments;
using ElraNor.Schema.VaultSettings.AutomaticSemanticAlias;
using ElraNor.Schema.VaultSettings.AsyncTask;
using ElraNor.Schema.VaultSettings.BlobStorage;
using ElraNor.Schema.VaultSettings.Client;
using ElraNor.Schema.VaultSettings.Columns;
using ElraNor.Schema.VaultSettings.Database;
using ElraNor.Schema.VaultSettings.DocumentComparison;
using ElraNor.Schema.VaultSettings.Duplicates;
using ElraNor.Schema.VaultSettings.EventLog;
using ElraNor.Schema.VaultSettings.ExternalConnections;
using ElraNor.Schema.VaultSettings.ExternalRepositories;
using ElraNor.Schema.VaultSettings.ExternalSharing;
using ElraNor.Schema.VaultSettings.ExternalSources;
using ElraNor.Schema.VaultSettings.FileOperations;
using ElraNor.Schema.VaultSettings.FilePreviews;
using ElraNor.Schema.VaultSettings.GroundLink;
using ElraNor.Schema.VaultSettings.IntelligenceServices;
using ElraNor.Schema.VaultSettings.MasterStorage;
using ElraNor.Schema.VaultSettings.MetadataStructureCache;
using ElraNor.Schema.VaultSettings.MultiFileDocuments;
using ElraNor.Schema.VaultSettings.Notifications;
using ElraNor.Schema.VaultSettings.Offline;
using ElraNor.Schema.VaultSettings.OptionalMetadataStructure;
using ElraNor.Schema.VaultSettings.PdfConversion;
using ElraNor.Schema.VaultSettings.Performance;
using ElraNor.Schema.VaultSettings.Properties;
using ElraNor.Schema.VaultSettings.RealObjectTypeHierarchies;
using ElraNor.Schema.VaultSettings.Replication;
using ElraNor.Schema.VaultSettings.Reporting;
using ElraNor.Schema.VaultSettings.ScanningAndOcr;
using ElraNor.Schema.VaultSettings.Scripting;
using ElraNor.Schema.VaultSettings.Search;
using ElraNor.Schema.VaultSettings.Security;
using ElraNor.Schema.VaultSettings.Server;
using ElraNor.Schema.VaultSettings.Thumbnails;
using ElraNor.Schema.VaultSettings.TranslatableTitles;
using ElraNor.Schema.VaultSettings.UserGroups;
using ElraNor.Schema.VaultSettings.VaultApplications;
using ElraNor.Schema.VaultSettings.Views;
using ElraNor.Resources;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings
{
	/// <summary>
	/// Represents the schema for the vault settings.
	/// </summary>
	[DataContract]
	public partial class VaultSettingsSchema
	{

		/// <summary>
		/// Resource manager to use for localizations.
		/// </summary>
		public static System.Resources.ResourceManager ResourceManager => TextResources.ResourceManager;

		/// <summary>
		/// The AINO Transaction Service settings.
		/// </summary>
		[DataMember(Name = "Aino", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Aino"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public AinoNode? Aino { get; set; }

		/// <summary>
		/// The assignments settings.
		/// </summary>
		[DataMember(Name = "assignments", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Assignments"
		)]
		public AssignmentsNode? Assignments { get; set; }
		
		/// <summary>
		/// The AutomaticSemanticAlias settings.
		/// </summary>
		[DataMember(Name = "automaticSemanticAlias", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public AutomaticSemanticAliasNode? AutomaticSemanticAlias { get; set; }

		/// <summary>
		/// The asyncTask settings.
		/// </summary>
		[DataMember(Name = "asyncTask", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AsyncTask"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public AsyncTaskNode? AsyncTask { get; set; }
		
		/// <summary>
		/// The BlobStorage settings.
		/// </summary>
		[DataMember(Name = "blobStorage", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "BlobStorage",
			ShowWhen = ".parent._children{.key == 'blobStorage' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public BlobStorageNode? BlobStorage { get; set; }

		/// <summary>
		/// The masterStorage settings.
		/// </summary>
		[DataMember(Name = "masterStorage", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "MasterStorage",
			ShowWhen = ".parent._children{.key == 'masterStorage' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public MasterStorageNode? MasterStorage { get; set; }

		/// <summary>
		/// The externalConnections settings.
		/// </summary>
		[DataMember(Name = "externalConnections", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "ExternalConnections"
		)]
		public ExternalConnectionsNode? ExternalConnections { get; set; }
		
		/// <summary>
		/// The externalSources settings.
		/// </summary>
		[DataMember(Name = "externalSources", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "ExternalSources"
		)]
		public ExternalSourcesNode? ExternalSources { get; set; }

		/// <summary>
		/// The replication settings.
		/// </summary>
		[DataMember(Name = "replication", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Replication"
		)]
		public ReplicationNode? Replication { get; set; }

		/// <summary>
		/// The CLient settings.
		/// </summary>
		[DataMember(Name = "client", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client"
		)]
		public ClientNode? Client { get; set; }

		/// <summary>
		/// The columns settings.
		/// </summary>
		[DataMember(Name = "columns", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Columns"
		)]
		public ColumnsNode? Columns { get; set; }

		/// <summary>
		/// The database settings.
		/// </summary>
		[DataMember(Name = "database", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Database"
		)]
		public DatabaseNode? Database { get; set; }
		
		/// <summary>
		/// The documentComparison settings.
		/// </summary>
		[DataMember(Name = "documentComparison", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "DocumentComparison"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public DocumentComparisonNode? DocumentComparison { get; set; }

		/// <summary>
		/// The Duplicates settings.
		/// </summary>
		[DataMember(Name = "duplicates", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Duplicates"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public DuplicatesNode? Duplicates { get; set; }

		/// <summary>
		/// The eventLog settings.
		/// </summary>
		[DataMember(Name = "eventLog", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "EventLog"
		)]
		public EventLogNode? EventLog { get; set; }
		
		/// <summary>
		/// The externalRepositories settings.
		/// </summary>
		[DataMember(Name = "externalRepositories", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "ExternalRepositories"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public ExternalRepositoriesNode? ExternalRepositories { get; set; }

		/// <summary>
		/// The externalSharing settings.
		/// </summary>
		[DataMember(Name = "externalSharing", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "ExternalSharing"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		[Feature("COLAB720_SharingCenter1")]
		public ExternalSharingNode? ExternalSharing { get; set; }

		/// <summary>
		/// The fileOperations settings.
		/// </summary>
		[DataMember(Name = "fileOperations", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "FileOperations"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public FileOperationsNode? FileOperations { get; set; }

		/// <summary>
		/// The filePreviews settings.
		/// </summary>
		[DataMember(Name = "filePreviews", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "FilePreviews"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public FilePreviewsNode? FilePreviews { get; set; }

		/// <summary>
		/// The groundLink settings.
		/// </summary>
		[DataMember(Name = "groundLink", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "GroundLink"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public GroundLinkNode? GroundLink { get; set; }
		
		/// <summary>
		/// The metadataStructureCache settings.
		/// </summary>
		[DataMember(Name = "metadataStructureCache", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "MetadataStructureCache",
			ShowWhen = ".parent._children{.key == 'metadataStructureCache' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public MetadataStructureCacheNode? MetadataStructureCache { get; set; }

		/// <summary>
		/// The multiFileDocuments settings.
		/// </summary>
		[DataMember(Name = "multiFileDocuments", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "MultiFileDocuments"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public MultiFileDocumentsNode? MultiFileDocuments { get; set; }

		/// <summary>
		/// The notifications settings.
		/// </summary>
		[DataMember(Name = "notifications", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications"
		)]
		public NotificationsNode? Notifications { get; set; }

		/// <summary>
		/// The Offline settings.
		/// </summary>
		[DataMember(Name = "offline", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Offline",
			Hidden = true
		)]
		public OfflineNode? Offline { get; set; }

		/// <summary>
		/// The OptionalMetadataStructure settings.
		/// </summary>
		[DataMember(Name = "optionalMetadataStructure", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "OptionalMetadataStructure",
			ShowWhen = ".parent._children{.key == 'optionalMetadataStructure' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		public OptionalMetadataStructureNode? OptionalMetadataStructure { get; set; }

		/// <summary>
		/// The PDF conversion settings.
		/// </summary>
		[DataMember(Name = "pdfConversion", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "PdfConversion"
		)]
		public PdfConversionNode? PdfConversion { get; set; }

		/// <summary>
		/// The performance settings.
		/// </summary>
		[DataMember(Name = "performance", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Performance"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public PerformanceNode? Performance { get; set; }


		/// <summary>
		/// The properties settings.
		/// </summary>
		[DataMember(Name = "properties", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Properties"
		)]
		public PropertiesNode? Properties { get; set; }
		
		/// <summary>
		/// The realObjectTypeHierarchies settings.
		/// </summary>
		[DataMember(Name = "realObjectTypeHierarchies", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "RealObjectTypeHierarchies"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public RealObjectTypeHierarchiesNode? RealObjectTypeHierarchies { get; set; }

		/// <summary>
		/// The reporting settings.
		/// </summary>
		[DataMember(Name = "reporting", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Reporting"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public ReportingNode? Reporting { get; set; }
		
		/// <summary>
		/// The scanningAndOcr settings.
		/// </summary>
		[DataMember(Name = "scanningAndOcr", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "ScanningAndOcr"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public ScanningAndOcrNode? ScanningAndOcr { get; set; }

		/// <summary>
		/// The scripting settings.
		/// </summary>
		[DataMember(Name = "scripting", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Scripting"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public ScriptingNode? Scripting { get; set; }

		/// <summary>
		/// The search settings.
		/// </summary>
		[DataMember(Name = "search", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search"
		)]
		public SearchNode? Search { get; set; }

		/// <summary>
		/// The security settings.
		/// </summary>
		[DataMember(Name = "security", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Security"
		)]
		public SecurityNode? Security { get; set; }

		/// <summary>
		/// The server settings.
		/// </summary>
		[DataMember(Name = "server", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Server",
			Hidden = true
		)]
		public ServerNode? Server { get; set; }

		/// <summary>
		/// The Thumbnails settings.
		/// </summary>
		[DataMember(Name = "thumbnails", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Thumbnails"
		)]
		public ThumbnailsNode? Thumbnails { get; set; }

		/// <summary>
		/// The translatableTitles settings.
		/// </summary>
		[DataMember(Name = "translatableTitles", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "TranslatableTitles"
		)]
		public TranslatableTitlesNode? TranslatableTitles { get; set; }

		/// <summary>
		/// The userGroups settings.
		/// </summary>
		[DataMember(Name = "userGroups", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "UserGroups"
		)]
		public UserGroupsNode? UserGroups { get; set; }

		/// <summary>
		/// The VaultApplications settings.
		/// </summary>
		[DataMember(Name = "vaultApplications", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "VaultApplications",
			ShowWhen = ".parent._children{.key == 'vaultApplications' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public VaultApplicationsNode? VaultApplications { get; set; }

		/// <summary>
		/// The views settings.
		/// </summary>
		[DataMember(Name = "views", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Views"
		)]
		public ViewsNode? Views { get; set; }

		/// <summary>
		/// The IntelligenceServices settings.
		/// </summary>
		[DataMember(Name = "intelligenceServices", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "IntelligenceServices",
			ShowWhen = ".parent._children{.key == 'intelligenceServices' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		[JsonMapping("ServerJson", "$.MFServer.IntelligenceServices")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public IntelligenceServicesNode? IntelligenceServices { get; set; }

		/// <summary>
		/// The add-in settings nodes.
		/// </summary>
		[DataMember(Name = "addInSettings", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ChildName = "$$$__ChildLabel",
			ResourceIdPrefix = "AddInSettings"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		[JsonMapping("ServerJson", "$.MFServer.AddInSettings")]
		public List<AddInSettingsNode> Addins { get; set; } = new List<AddInSettingsNode>();
	}
}
