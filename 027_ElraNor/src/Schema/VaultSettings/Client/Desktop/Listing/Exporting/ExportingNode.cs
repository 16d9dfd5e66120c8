/*
 * Declares the export options for listings as four nullable flags. Three map under $.MFShell and
 * one under $.Common.Exporting in RegistryJson. All share Order 99, and null values are omitted on
 * serialization.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;


namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.Exporting
{
	[DataContract]
	public class ExportingNode
	{

		/// <summary>
		/// The mapped path uses AppendIDToExportedFiles with a capital ID, unlike the property and
		/// data key. The path is a literal, so renaming the property leaves it unchanged.
		/// </summary>
		[DataMember(Name = "appendIdToExportedFiles", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_Exporting_AppendIdToExportedFiles",
            DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.MFShell.AppendIDToExportedFiles")]
		public bool? AppendIdToExportedFiles { get; set; }


		/// <summary>
		/// The only flag here whose editor attribute gives no DefaultValue.
		/// </summary>
		[DataMember(Name = "appendVersionToExportedFiles", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_Exporting_AppendVersionToExportedFiles")]
		[JsonMapping("RegistryJson", "$.MFShell.AppendVersionToExportedFiles")]
		public bool? AppendVersionToExportedFiles { get; set; }


		/// <summary>
		/// The path sits under $.Common.Exporting, not $.MFShell like the other export flags.
		/// </summary>
		[DataMember(Name = "preventCSVInjectionsInExportedValues", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_Exporting_PreventCSVInjectionsInExportedValues",
            DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Common.Exporting.PreventCSVInjectionsInExportedValues")]
		public bool? PreventCSVInjectionsInExportedValues { get; set; }

		/// <summary>
		/// This data key starts with a capital I, unlike the camel-cased keys above. It is written
		/// exactly as given, so changing its case changes the serialized name.
		/// </summary>
		[DataMember(Name = "IncludeExcelCompatibleCSVSeparator", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Desktop_Listing_Exporting_IncludeExcelCompatibleCSVSeparator",
            DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.IncludeExcelCompatibleCSVSeparator")]
        public bool? IncludeExcelCompatibleCSVSeparator { get; set; }
    }
}
