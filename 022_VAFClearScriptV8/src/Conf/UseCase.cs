/*
 * Holds a use case's required Name, which the editor shows as the entry label, and a multiline
 * Description.
 */
namespace VAF.ClearScriptV8.Conf
{
	using CyviRel.VAF.Configuration;
	using System.Runtime.Serialization;

	[JsonConfEditor(NameMember = nameof(Name))]
	public class UseCase
	{
		[DataMember]
		[JsonConfEditor(IsRequired = true)]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }
	}
}
