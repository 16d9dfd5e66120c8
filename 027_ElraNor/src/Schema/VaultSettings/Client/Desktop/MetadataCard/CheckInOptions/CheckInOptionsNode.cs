using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.CheckInOptions
{
	/// <summary>
	/// Check-in suggestions per document kind. These enums are not nullable, so their zero member
	/// is what EmitDefaultValue = false drops. Any other value, including an editor default, is
	/// serialized.
	/// </summary>
	[DataContract]
	public class CheckInOptionsNode
	{
		/// <summary>
		/// Specifies the suggested immediate check-in option for multi-file documents when using check-ins of the whole document.
		/// </summary>
		[DataMember(Name = "suggestImmediateCheckInForMultiFileDocuments", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.SuggestImmediateCheckInForMultiFileDocuments")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForMultiFileDocuments", DefaultValue = MetadataCardCheckInOptionsForMultiFile.Empty)]
		public MetadataCardCheckInOptionsForMultiFile SuggestImmediateCheckInForMultiFileDocuments { get; set; }

		/// <summary>
		/// Specifies the suggested immediate check-in option for single-file documents when using check-ins of the whole document.
		/// </summary>
		[DataMember(Name = "suggestImmediateCheckInForDocuments", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.SuggestImmediateCheckInForDocuments")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDocuments", DefaultValue = MetadataCardCheckInOptions.OpenForEditing)]
		public MetadataCardCheckInOptions CheckInOptionsForDocument { get; set; }

		/// <summary>
		/// Specifies the suggested immediate check-in option for drag'n'dropped documents.
		/// </summary>
		[DataMember(Name = "suggestImmediateCheckInForDragnAndDropDocuments", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.SuggestImmediateCheckInForDragnAndDropDocuments")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDragnAndDropDocuments", DefaultValue = MetadataCardCheckInOptions.CheckInImmediately)]
		public MetadataCardCheckInOptions SuggestImmediateCheckInForDragnAndDropDocuments { get; set; }
	}
}
