/*
 * Names one object class so that ScriptAssets.Build can look it up in the vault and publish it
 * under that name.
 */
namespace VAF.ClearScriptV8.Conf.Assets
{
	using CyviRel.VAF.Configuration;
	using System.Runtime.Serialization;

	[DataContract]
	[JsonConfEditor(NameMember = nameof(Name))]
	public class ObjClassAsset
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }

		/// <summary>
		/// Build looks this up only when IsResolved is true, and skips unresolved classes.
		/// </summary>
		[DataMember]
		[MFClass]
		[MFSubstructureReference(Label = "Class", FilterReferencePath = ".parent.parent.parent._children{ .key == 'ObjType' }")]
		public MFIdentifier ObjClass { get; set; }
	}
}
