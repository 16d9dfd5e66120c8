/*
 * Describes one named object type with its own list of class entries; ScriptAssets.Build publishes
 * the type and each class under their names.
 */
namespace VAF.ClearScriptV8.Conf.Assets
{
	using System;
	using System.Collections.Generic;
	using CyviRel.VAF.Configuration;
	using System.Runtime.Serialization;

	[DataContract]
	[JsonConfEditor(NameMember = nameof(Name))]
	public class ObjTypeAsset
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }

		[DataMember]
		[MFObjType]
		[JsonConfEditor(Label = "Object Type")]
		public MFIdentifier ObjType { get; set; }

		/// <summary>
		/// Build walks these classes even when this type has a blank name or is unresolved, and
		/// treats a null list as empty.
		/// </summary>
		[DataMember]
		[JsonConfEditor(ChildName = "Class")]
		public List<ObjClassAsset> Classes { get; set; }
	}
}
