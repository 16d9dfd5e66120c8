/*
 * Holds the metadata card's two permission-warning settings, each mapped to a path under
 * $.Common.DocumentPropertiesUI in RegistryJson. The Edit-permission warning is a nullable flag.
 * The access-loss warning is a non-nullable flags enum whose values combine with bitwise OR.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.Warnings
{
	/// <summary>
	/// ShowLosingIndividualAccessesWarning starts as Read | Edit | ChangePermissions when the
	/// constructor runs. With EmitDefaultValue = false it is omitted only when it equals the enum's
	/// zero value, so clearing every flag drops it from output rather than writing an empty mask.
	/// </summary>
	[DataContract]
	public class WarningsNode
	{
		/// <summary>
		/// Show warning, if Edit-permission isn't given.
		/// </summary>
		[DataMember(Name = "showNoFullControlWarning", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.ShowNoFullControlWarning")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_Warnings_ShowNoFullControlWarning", DefaultValue = false)]
		public bool? ShowNoFullControlWarning { get; set; }

		/// <summary>
		/// Show warning, if changing ACL(s) would end up in losing access to changed objects. Bitmask.
		/// </summary>
		[DataMember(Name = "showLosingIndividualAccessesWarning", EmitDefaultValue = false, Order = 99)]
		[JsonMapping("RegistryJson", "$.Common.DocumentPropertiesUI.ShowLosingIndividualAccessesWarning")]
		[JsonConfEditor(HelpText = "$$$__HelpText", Label = "$$$__Label", ResourceIdPrefix = "Client_Desktop_MetadataCard_Warnings_ShowLosingIndividualAccessesWarning")]
		public LostObjectAccessWarningFlags ShowLosingIndividualAccessesWarning { get; set; } = LostObjectAccessWarningFlags.Read | LostObjectAccessWarningFlags.Edit | LostObjectAccessWarningFlags.ChangePermissions;
	}
}
