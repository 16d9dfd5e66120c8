/*
 * Serializable settings for the vault application: command scripts, event handler scripts, script
 * modules and advanced options. It also has a lookup that finds a command script by its name.
 */
using CyviRel.VAF.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using VAF.ClearScriptV8.Conf;

namespace VAF.ClearScriptV8
{
	[DataContract]
	public class Configuration
	{
		[DataMember]
		[JsonConfEditor( ChildName = "Command" )]
		public List<CommandScriptDefinition> Commands { get; set; }

		[DataMember]
		[JsonConfEditor( Label = "Event Handlers", ChildName = "Event Handler" )]
		public List<EventHandlerDefinition> EventHandlers { get; set; }

		[DataMember]
		[JsonConfEditor( ChildName = "Module" )]
		public List<ScriptModuleDefinition> Modules { get; set; }

		[DataMember]
		public Advanced Advanced { get; set; }

		/// <summary>
		/// First returns the earliest match, so a later command with the same name is never
		/// reached. No match throws InvalidOperationException.
		/// </summary>
		public CommandScriptDefinition GetCommandScript( string name ) =>
			Commands.First( s => s.Name == name );
	}
}
