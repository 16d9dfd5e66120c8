/*
 * Holds a single list of object-type identifiers, mapped to
 * $.Common.DocumentPropertiesUI.PrefillingEnabledObjectTypeIDs in RegistryJson.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.PropertyPrefilling
{
	[DataContract]
	public class PropertyPrefillingNode
	{
		/// <summary>
		/// Values pass through MFIdentifierToStringIdMapper for the RegistryJson mapping. The list
		/// starts empty behind a private setter, and because EmitDefaultValue drops only null, an
		/// empty list is still written.
		/// </summary>
		[DataMember(Name = "prefillingEnabledObjectTypeIDs", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.PrefillingEnabledObjectTypeIDs"), JsonValueMapper(typeof(MFIdentifierToStringIdMapper), "RegistryJson")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Client_Desktop_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs")]
		[MFObjType(AllowEmpty = true)]
		public List<MFIdentifier> PrefillingEnabledObjectTypeIDs { get; private set; } = new List<MFIdentifier>();
	}
}
