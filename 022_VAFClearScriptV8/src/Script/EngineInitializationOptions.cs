using Microsoft.ClearScript;
using Microsoft.ClearScript.V8;
using System.Collections.Generic;
using VAF.ClearScriptV8.Conf;
using VAF.ClearScriptV8.Script.Modules;

namespace VAF.ClearScriptV8.Script
{
	public class EngineInitializationOptions
	{
		/// <summary>
		/// Flags are passed straight to the V8ScriptEngine constructor when each pooled engine is
		/// built.
		/// </summary>
		public V8ScriptEngineFlags Flags { get; set; }
		public PropertyBag Constants { get; set; }
		public List<ISystemModule> SystemModules { get; set; }
		public List<ScriptModuleDefinition> Modules { get; set; }
		

		/// <summary>
		/// Default init options used for e.g. running event handler, command etc scripts in <see cref="ModularEngine"/>.
		/// </summary>
		/// <remarks>
		/// Assumes that the modern ES modules syntax is used e.g. <c>import { MFiles } from 'mfiles';</c>
		/// </remarks>
		public static EngineInitializationOptions ModularDefaults(List<ScriptModuleDefinition> modules = null)
		{
			// DisableGlobalMembers keeps host members off the global scope, so vault objects reach
			// scripts only through imports. EnableTaskPromiseConversion lets host tasks be awaited
			// as promises.
			return new EngineInitializationOptions()
			{				
				Flags = V8ScriptEngineFlags.DisableGlobalMembers | V8ScriptEngineFlags.EnableTaskPromiseConversion,
				SystemModules = new List<ISystemModule>()
				{
					new MFilesModule(),
					new VafModule(),
				},
				Modules = modules,
			};
		}
	}
}
