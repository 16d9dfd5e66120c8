/*
 * Groups object type entries, each carrying its classes, with property definition entries;
 * ScriptAssets.Build resolves both against the vault.
 */
namespace VAF.ClearScriptV8.Conf.Assets
{
	using System.Collections.Generic;
	using CyviRelAPI;
	using CyviRel.VAF.Configuration;
	using System.Runtime.Serialization;

	[DataContract]
	public class StructureAssets
	{
		[DataMember]
		[JsonConfEditor(Label = "Object Types", ChildName = "Object Type")]
		public List<ObjTypeAsset> ObjTypes { get; set; }

		[DataMember]
		[JsonConfEditor(ChildName = "Property")]
		public List<PropertyDefAsset> Properties { get; set; }
	}
}
