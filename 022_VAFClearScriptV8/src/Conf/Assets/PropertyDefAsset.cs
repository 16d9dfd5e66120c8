/*
 * Names one property definition so that ScriptAssets.Build can publish it by that name.
 */
namespace VAF.ClearScriptV8.Conf.Assets
{
	using CyviRel.VAF.Configuration;
	using System.Runtime.Serialization;

	[DataContract]
	[JsonConfEditor(NameMember = nameof(Name))]
	public class PropertyDefAsset
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }

		/// <summary>
		/// Build looks this up only when it is resolved.
		/// </summary>
		[DataMember]
		[MFPropertyDef]
		public MFIdentifier Property { get; set; }
	}
}
