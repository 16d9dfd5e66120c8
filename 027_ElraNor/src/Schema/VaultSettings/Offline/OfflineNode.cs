/*
 * Holds one nullable switch for an advanced offline mode, mapped write-only to the path given on
 * its attribute in the client JSON.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Offline
{
	[DataContract]
	public class OfflineNode
	{
		/// <summary>
		/// Null is left out when serialized but an explicit false is written, because the default
		/// of bool? is null. Only administrative users may change this switch.
		/// </summary>
		[DataMember(Name = "advancedOfflineEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Offline_AdvancedOfflineEnabled", DefaultValue = false)]
		[JsonMapping("ClientJson", "$.MFClient.Offline.AdvancedOfflineEnabled", JsonListMappingMode.WriteOnly)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrative)]
		public bool? AdvancedOfflineEnabled { get; set; }
    }
}
