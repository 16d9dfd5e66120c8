/*
 * Holds two client-side column settings, an on/off flag and a list of property identifiers, each
 * tied by JsonMapping to its own key under $.MFClient.Columns in the client JSON.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Columns.InsertableColumns
{
	[DataContract]
	public class InsertableColumnsNode
	{
		/// <summary>
		/// A plain bool, so it reads false until set, and with EmitDefaultValue off a false value
		/// is not written out; the editor default is also false.
		/// </summary>
		[DataMember(Name = "InsertableColumnsEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Columns_InsertableColumns_Enabled", DefaultValue = false)]
		[JsonMapping(JsonFormat.ClientJson, "$.MFClient.Columns.InsertableColumnsEnabled")]
		public bool InsertableColumnsEnabled { get; set; }

		[DataMember(Name = "InsertableColumnsPropDefs", EmitDefaultValue = false, Order = 99)]
		[MFPropertyDef(AllowEmpty = true)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Columns_InsertableColumns_PropDefs", DefaultValue = false)]
		[JsonMapping(JsonFormat.ClientJson, "$.MFClient.Columns.InsertableColumnsPropDefs")]
		public System.Collections.Generic.List<MFIdentifier> InsertableColumnsPropDefs { get; set; }

	}
}
