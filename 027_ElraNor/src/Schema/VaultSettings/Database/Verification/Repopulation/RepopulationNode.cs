/*
 * Settings for repopulating the property definitions search structure during verification: one
 * nullable flag plus two identifier lists, one tagged MFPropertyDef and one MFValueList, all
 * mapped under $.MFServer.VerifyVault in server JSON.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.Verification.Repopulation
{
	[DataContract]
	public class RepopulationNode
	{
		[DataMember(Name = "repopulatePropertyDefsSearchStructure", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_Repopulation_RepopulatePropertyDefsSearchStructure", DefaultValue = false)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.VerifyVault.RepopulatePropertyDefsSearchStructure" )]
		public bool? RepopulatePropertyDefsSearchStructure {get;set;}

		/// <summary>
		/// The list starts empty and has a private setter, so outside code adds to it rather than
		/// replacing it. Only null counts as the default for a reference, so an empty list is still
		/// emitted even with EmitDefaultValue off.
		/// </summary>
		[DataMember(Name = "repopulatePropertyDefsSearchStructurePds", EmitDefaultValue = false, Order = 99)]
		[MFPropertyDef(AllowEmpty = true)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_Repopulation_RepopulatePropertyDefsSearchStructurePds")]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.VerifyVault.RepopulatePropertyDefsSearchStructurePDs" )]
		public List<MFIdentifier> RepopulatePropertyDefsSearchStructurePds { get; private set; } = new List<MFIdentifier>();

		/// <summary>
		/// Same shape as the list above, but carries MFValueList and maps to the key ending in VLs.
		/// </summary>
		[DataMember(Name = "repopulatePropertyDefsSearchStructureVls", EmitDefaultValue = false, Order = 99)]
		[MFValueList(AllowEmpty = true)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_Repopulation_RepopulatePropertyDefsSearchStructureVls")]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.VerifyVault.RepopulatePropertyDefsSearchStructureVLs" )]
		public List<MFIdentifier> RepopulatePropertyDefsSearchStructureVls { get; private set; } = new List<MFIdentifier>();
	}
}
