/*
 * Two client-side switches, each mapped to its own key under $.MFClient.Duplicates in client JSON.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Duplicates
{
	[DataContract]
	public class DuplicatesNode
	{
		/// <summary>
		/// A plain bool, not bool?: it reads false until set, and false is its serialization
		/// default, so with EmitDefaultValue off a false value is not written even though the
		/// editor default is true. The same holds for ExplorerEnabled.
		/// </summary>
		[DataMember(Name = "newDialogEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Duplicates_NewDialogEnabled", DefaultValue = true)]
		[JsonMapping(JsonFormat.ClientJson, "$.MFClient.Duplicates.NewDialogEnabled")]
		public bool NewDialogEnabled { get; set; }

		[DataMember(Name = "explorerEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Duplicates_ExplorerEnabled", DefaultValue = true)]
		[JsonMapping(JsonFormat.ClientJson, "$.MFClient.Duplicates.ExplorerEnabled")]
		public bool ExplorerEnabled { get; set; }
	}
}
