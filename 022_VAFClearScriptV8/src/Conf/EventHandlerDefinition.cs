/*
 * Data contract for one scripted event handler: name, description, enabled switch, trigger event
 * type, search filter, priority, assets and the script text, with editor defaults set by the
 * attributes.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRelAPI;
using System.Runtime.Serialization;


namespace VAF.ClearScriptV8.Conf
{
	[DataContract]
	[JsonConfEditor(NameMember = nameof(Name))]
	public class EventHandlerDefinition
	{
		[DataMember]
		[JsonConfEditor(IsRequired = true)]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }

		/// <summary>
		/// Handlers start enabled: the editor and the initializer both default to true.
		/// </summary>
		[DataMember]
		[JsonConfEditor(DefaultValue = true)]
		public bool Enabled { get; set; } = true;

		[DataMember]
		[JsonConfEditor(IsRequired = true)]
		public MFEventHandlerType Trigger { get; set; }

		[DataMember]
		public SearchConditionsJA Filter { get; set; }

		[DataMember]
		[JsonConfEditor(DefaultValue = 1000)]
		public int Priority { get; set; } = 1000;
				
		[DataMember]
		public ScriptAssets Assets { get; set; }

		/// <summary>
		/// Required script source; ScriptExecutionOptions.ForEventHandlerModule passes it on as the
		/// code to run.
		/// </summary>
		[DataMember]
		[MultilineTextEditor(IsRequired = true)]
		public string Script { get; set; }
	}
}
