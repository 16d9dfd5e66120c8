using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.HiddenProperties
{
	/// <summary>
	/// The Order values 1, 2, 3 set the serialized order: hidden list, then the multi-select limit,
	/// then the visible list. These differ from the declaration order here.
	/// </summary>
	[DataContract]
	public class HiddenPropertiesNode
	{
		/// <summary>
		/// Maximum number of allowed values to be selected in multi-select lookup, 0 for unlimited.
		/// </summary>
		[DataMember(Name = "maximumAllowedValuesInMultiSelectLookup", EmitDefaultValue = false, Order = 2)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.HiddenProperties.MaximumAllowedValuesInMultiSelectLookup")]
		[JsonConfIntegerEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_HiddenProperties_MaximumAllowedValuesInMultiSelectLookup", DefaultValue = 0)]
		public int? MaximumAllowedValuesInMultiSelectLookup { get; set; }

		/// <summary>
		/// Properties that should always be hidden on the metadata card in the desktop client.
		/// Applied even before defining the order with property ordering settings.
		/// </summary>
		[DataMember(Name = "alwaysHiddenPropertyDefs", EmitDefaultValue = false, Order = 1)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.HiddenProperties.AlwaysHiddenPropertyDefs")]
		[JsonValueMapper(typeof(MFIdentifierToStringIdMapper), "RegistryJson")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Client_Desktop_MetadataCard_HiddenProperties_AlwaysHiddenPropertyDefs")]
		[MFPropertyDef(AllowEmpty = true)]
		public List<MFIdentifier> AlwaysHiddenPropertyDefs { get; private set; } = new List<MFIdentifier>();

		/// <summary>
		/// Properties that should always be visible on the metadata card in the desktop client.
		/// </summary>
		[DataMember(Name = "alwaysVisiblePropertyDefs", EmitDefaultValue = false, Order = 3)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.HiddenProperties.AlwaysVisiblePropertyDefs")]
		[JsonValueMapper(typeof(MFIdentifierToStringIdMapper), "RegistryJson")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Client_Desktop_MetadataCard_HiddenProperties_AlwaysVisiblePropertyDefs")]
		[MFPropertyDef(AllowEmpty = true)]
		public List<MFIdentifier> AlwaysVisiblePropertyDefs { get; private set; } = new List<MFIdentifier>();

	}
}
