/*
 * Describes one script module for configuration: a required Name used as the entry label, a
 * free-text Description and the module's Script source.
 */
namespace VAF.ClearScriptV8.Conf
{
	using System.ComponentModel;
	using CyviRel.VAF.Configuration;
	using System.Runtime.Serialization;

	[DataContract]
	[JsonConfEditor(NameMember = nameof(Name))]
	public class ScriptModuleDefinition
	{
		[DataMember]
		[JsonConfEditor(IsRequired = true)]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Script { get; set; }
	}
}
