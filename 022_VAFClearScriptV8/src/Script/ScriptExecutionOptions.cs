/*
 * Per-run script settings read by Engine.Run and ModularEngine.Run: a name and type for error
 * messages, the script text, a timeout and the system modules added to the engine for that run.
 * The two factories build these settings for event handlers and for commands. Each factory pairs a
 * context module with an assets module.
 */
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration.AdminConfigurations;
using Microsoft.ClearScript;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VAF.ClearScriptV8.Conf;
using VAF.ClearScriptV8.Script.Modules;

namespace VAF.ClearScriptV8.Script
{
	/// <summary>
	/// Contains settings for executing a script in <see cref="Engine"/> or <see cref="ModularEngine"/>.
	/// </summary>
	public class ScriptExecutionOptions
	{
		public string Name { get; set; }
		public ScriptType Type { get; set; }
		public string Script { get; set; }
		public PropertyBag Constants { get; set; }
		/// <summary>
		/// Applies when the caller sets no timeout; ModularEngine.Run hands this value to
		/// CancelAfter.
		/// </summary>
		public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);
		public List<ISystemModule> Modules { get; set; }


		public static ScriptExecutionOptions ForEventHandlerModule(EventHandlerDefinition handler, EventHandlerEnvironment env)
		{
			// Event handler runs always get a fixed 90 second limit. A null Assets passes a null
			// bag to AssetsModule, which replaces it with an empty one.
			return new ScriptExecutionOptions
			{
				Name = handler.Name,
				Type = ScriptType.EventHandler,
				Script = handler.Script,
				Modules = new List<ISystemModule>()
				{
					new EventHandlerModule(env),
					new AssetsModule(handler.Assets?.Build(env.Vault)),
				},
				Timeout = TimeSpan.FromSeconds(90),
			};
		}


		public static ScriptExecutionOptions ForCommandHandlerModule(
			CommandScriptDefinition scriptDef, 
			IConfigurationRequestContext context,
			ClientOperations clientOps,
			StringBuilder output = null
		)
		{
			// Caps the configured seconds at 90: 30 stays 30, and 120 becomes 90.
			return new ScriptExecutionOptions()
			{
				Name = scriptDef.Name,
				Type = ScriptType.Command,
				Script = scriptDef.Code,
				Modules = new List<ISystemModule>()
				{
					new CommandHandlerModule(context, clientOps, output),
					new AssetsModule(scriptDef.Assets?.Build(context.Vault)),
				},
				Timeout = TimeSpan.FromSeconds(Math.Min(90, scriptDef.Timeout)),
			};
		}
	}
}
