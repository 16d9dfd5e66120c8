/*
 * Holds one client desktop setting, a MarkCompleteMode value, with its editor label, help text and
 * default, and maps it to $.MFShell.ShowMarkCompleteUI in the RegistryJson target.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Assignments
{
	[DataContract]
	public class AssignmentsNode
	{
		/// <summary>
		/// The property is a non-nullable enum and EmitDefaultValue is false, so the enum's zero
		/// value is left out when serialized.
		/// </summary>
		[DataMember(Name = "showMarkCompleteUi", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$Client_Desktop_Assignments_ShowMarkCompleteUi__Label",
			HelpText = "$$Client_Desktop_Assignments_ShowMarkCompleteUi__HelpText",
            DefaultValue = MarkCompleteMode.Always)]
		[JsonMapping("RegistryJson", "$.MFShell.ShowMarkCompleteUI")]
		public MarkCompleteMode ShowMarkCompleteUi { get; set; }
	}
}
