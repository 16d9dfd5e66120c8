/*
 * Holds one named text template for configuration.
 */
namespace VAF.ClearScriptV8.Conf.Assets
{
	using CyviRel.VAF.Configuration;
	using System.Runtime.Serialization;

	[DataContract]
	[JsonConfEditor(NameMember = nameof(Name))]
	public class TemplateAsset
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }

		/// <summary>
		/// Build stores this string unchanged, and skips the entry only when it is null.
		/// </summary>
		[DataMember]
		[JsonConfEditor(TypeEditor = "placeholderText")]
		public string Template { get; set; }
	}
}
