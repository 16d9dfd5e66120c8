/*
 * Holds two nullable lookup-control settings for value-list properties. Each maps to a path
 * directly under $.Common.DocumentPropertiesUI in RegistryJson.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.ValueListBasedProperties
{
	[DataContract]
	public class ValueListBasedPropertiesNode
	{
		/// <summary>
		/// The editor offers 50 as the default, but the property starts null and is omitted until
		/// set. An explicit 0 is still written, because the default of int? is null, not 0.
		/// </summary>
		[DataMember(Name = "maxValueListItemsInLookupListing", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.MaxValueListItemsInLookupListing")]
		[JsonConfIntegerEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_ValueListBasedProperties_MaxValueListItemsInLookupListing", DefaultValue = 50)]
		public int? MaxValueListItemsInLookupListing { get; set; }

		/// <summary>
		/// Because this is bool?, null leaves the setting out of the output, while an explicit
		/// false is written.
		/// </summary>
		[DataMember(Name = "canShowFilteringIndicatorInLookupControl", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.CanShowFilteringIndicatorInLookupControl")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_ValueListBasedProperties_CanShowFilteringIndicatorInLookupControl", DefaultValue = true)]
		public bool? CanShowFilteringIndicatorInLookupControl { get; set; }
	}
}
