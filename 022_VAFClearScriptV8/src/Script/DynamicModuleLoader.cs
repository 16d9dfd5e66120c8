/*
 * Resolves ES module imports against script modules held in configuration rather than files. The
 * constructor indexes the definitions by name. Each import specifier is then looked up verbatim as
 * a key, and the matching script text is returned as a standard ES module document. The async
 * overload runs the same lookup on the thread pool.
 */
using Microsoft.ClearScript;
using Microsoft.ClearScript.JavaScript;
using Microsoft.ClearScript.V8;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VAF.ClearScriptV8.Conf;

namespace VAF.ClearScriptV8.Script
{
	/// <summary>
	/// Provides loading capabilities for modules that are stored in a ClearScriptV8 config file.
	/// </summary>
	public class DynamicModuleLoader : DocumentLoader
	{
		private readonly Dictionary<string, ScriptModuleDefinition> modulesByName = new Dictionary<string, ScriptModuleDefinition>();
		

		public DynamicModuleLoader(List<ScriptModuleDefinition> modules)
		{
			if (modules != null)
			{
				foreach (var module in modules)
				{
					// Dictionary.Add throws ArgumentException on a duplicate name and
					// ArgumentNullException on a null name, so configuration with repeated module
					// names fails while the loader is being built.
					this.modulesByName.Add(module.Name, module);
				}
			}
		}


		public override Document LoadDocument(
			DocumentSettings settings,
			DocumentInfo? sourceInfo,
			string fileName,
			DocumentCategory category,
			DocumentContextCallback contextCallback)
		{
			// Load the specified module definition.
			ScriptModuleDefinition module;
			if (!this.modulesByName.TryGetValue(fileName, out module)) throw new Exception($"Module '{fileName}' was not found.");

			return new StringDocument(
				new DocumentInfo(fileName) { Category = ModuleCategory.Standard },
				module.Script
			);
		}


		public override Task<Document> LoadDocumentAsync(
			DocumentSettings settings,
			DocumentInfo? sourceInfo,
			string specifier,
			DocumentCategory category,
			DocumentContextCallback contextCallback
		)
		{
			return Task.Run(() => LoadDocument(settings, sourceInfo, specifier, category, contextCallback));
		}
	}
}
