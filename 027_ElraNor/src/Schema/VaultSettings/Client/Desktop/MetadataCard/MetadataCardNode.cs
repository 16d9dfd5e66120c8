/*
 * Describes the desktop metadata card settings as one data-contract node. It holds nullable flags
 * that JsonMapping ties to paths under $.Common.DocumentPropertiesUI or $.MFShell in RegistryJson.
 * It also holds child nodes for hidden properties, prefilling, value-list lookups, warnings and
 * check-in options, each of which declares its own mappings. Every member uses EmitDefaultValue =
 * false and Order = 99, so unset flags and absent child nodes are omitted from output. The flags
 * are bool?, which lets null mean not configured, as distinct from an explicit false.
 * UseValueSuggestions is the one flag whose editor attribute sets no DefaultValue.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard
{
	using ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.HiddenProperties;
	using ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.PropertyPrefilling;
	using ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.ValueListBasedProperties;
	using ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.Warnings;
	using ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.CheckInOptions;

	[DataContract]
	public class MetadataCardNode
	{
		/// <summary>
		/// Unlike the other flags here, this one maps under $.MFShell rather than
		/// $.Common.DocumentPropertiesUI. DefaultValue = false is only the editor's default: the
		/// property starts null and is omitted until set. An explicit false is still written,
		/// because the default of bool? is null.
		/// </summary>
		[DataMember(Name = "enableSingleMetadataPopupMode", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.MFShell.EnableSingleMetadataPopupMode")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_EnableSingleMetadataPopupMode", DefaultValue = false)]
		public bool? EnableSingleMetadataPopupMode { get; set; }

		/// <summary>
		/// Does M-Files Desktop automatically add the logged-in user to the Monitored By list when viewing a document's properties.
		/// Overrides the global default from shell settings.
		/// </summary>
		[DataMember(Name = "appendCurrentUserToMonitoredByList", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.AppendCurrentUserToMonitoredByList")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_AppendCurrentUserToMonitoredByList", DefaultValue = true)]
		public bool? AppendCurrentUserToMonitoredByList { get; set; }

		/// <summary>
		/// This child node has no mapping at this level. Its lists of property identifiers map
		/// under $.Common.DocumentPropertiesUI.HiddenProperties, and leaving it null drops the
		/// whole subtree from output.
		/// </summary>
		[DataMember(Name = "hiddenProperties", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_HiddenProperties")]
		public HiddenPropertiesNode HiddenProperties { get; set; }

		/// <summary>
		/// Use P0 (Class) instead of B0 (Object type) as a grouping property.
		/// </summary>
		[DataMember(Name = "hideDefaultPropertyOfObjectType", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.HideDefaultPropertyOfObjectType")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_HideDefaultPropertyOfObjectType", DefaultValue = true)]
		public bool? HideDefaultPropertyOfObjectType { get; set; }

		/// <summary>
		/// Null omits the prefilling subtree. When present, its object-type list maps to
		/// $.Common.DocumentPropertiesUI.PrefillingEnabledObjectTypeIDs.
		/// </summary>
		[DataMember(Name = "propertyPrefilling", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_PropertyPrefilling")]
		public PropertyPrefillingNode PropertyPrefilling { get; set; }

		/// <summary>
		/// Show internal IDs for users on the Metadata Card
		/// </summary>
		[DataMember(Name = "showRawAssignedToAndCompletedBy", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.ShowRawAssignedToAndCompletedBy")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_ShowRawAssignedToAndCompletedBy", DefaultValue = false)]
		public bool? ShowRawAssignedToAndCompletedBy { get; set; }

		/// <summary>
		/// Automatically suggests appropriate values for values with value list lookups and "User" data type.
		/// </summary>
		[DataMember(Name = "useValueSuggestions", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.UseValueSuggestions")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_UseValueSuggestions")]
		public bool? UseValueSuggestions { get; set; }

		/// <summary>
		/// Groups the lookup-list limit and the filtering-indicator flag. Both map to paths
		/// directly under $.Common.DocumentPropertiesUI, so this nesting shapes only the editor
		/// tree and the serialized JSON, while their RegistryJson paths stay flat.
		/// </summary>
		[DataMember(Name = "valueListBasedProperties", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_ValueListBasedProperties")]
		public ValueListBasedPropertiesNode ValueListBasedProperties { get; set; }

		/// <summary>
		/// Null omits the warnings subtree. Inside it, the access-warning flags are not nullable
		/// and start with Read, Edit and ChangePermissions set.
		/// </summary>
		[DataMember(Name = "warnings", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_Warnings")]
		public WarningsNode Warnings { get; set; }

		/// <summary>
		/// Holds the enum-valued check-in suggestions for single-file, multi-file and drag-and-drop
		/// documents. Null omits all three.
		/// </summary>
		[DataMember(Name = "checkInOptions", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions")]
		public CheckInOptionsNode CheckInOptions { get; set; }

		/// <summary>
		/// Does M-Files Desktop suggest the check in after changing the filename or moving the file in Multi-file documents.
		/// </summary>
		[DataMember(Name = "suggestImmediateCheckInForMultiFileDocuments", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.SuggestImmediateCheckInForMultiFileDocuments")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForMultiFileDocuments", DefaultValue = false)]
		public bool? SuggestImmediateCheckInForMultiFileDocuments { get; set; }

	}
}
