/*
 * Data contract node that holds the insertable-columns settings group as one nested child,
 * serialized as insertableColumns and left out of the output when that child is null.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Columns
{
	[DataContract]
	public class ColumnsNode
	{
		[DataMember(Name = "insertableColumns", EmitDefaultValue = false, Order = 99 )]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Columns_InsertableColumns")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.VaultSettingsWriter)]
		public Columns.InsertableColumns.InsertableColumnsNode InsertableColumns { get; set; }
	}
}
