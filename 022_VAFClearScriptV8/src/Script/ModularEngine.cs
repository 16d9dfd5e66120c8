/*
 * Runs scripts as ES modules in a V8 engine whose imports resolve to host-backed system modules or
 * to configured script modules. The nested Builder creates each engine with the configured flags,
 * one DynamicModuleLoader shared by all engines it builds, and the startup system modules. Run
 * then adds the per-run modules and an async module, executes the script under a timeout and waits
 * for any async completion the script requested.
 */
using Microsoft.ClearScript;
using Microsoft.ClearScript.JavaScript;
using Microsoft.ClearScript.V8;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using VAF.ClearScriptV8.Conf;
using VAF.ClearScriptV8.Script.Modules;

namespace VAF.ClearScriptV8.Script
{
	public class ModularEngine : Engine
	{
		public static IEngineBuilder GetBuilder(EngineInitializationOptions settings)
		{
			return new Builder(settings);
		}


		protected ModularEngine(V8ScriptEngine engine)
			: base(engine)
		{
		}


		public override void Run(ScriptExecutionOptions options)
		{
			LoadModules(options.Modules);

			using (var asyncModule = new AsyncModule())
			{
				LoadModule(asyncModule);

				using (var timeoutSource = new CancellationTokenSource())
				{
					// One token bounds both steps: on expiry it interrupts V8 if the script is
					// still executing, and the same token ends WaitForScriptCompletion, so Timeout
					// covers synchronous and async work together.
					timeoutSource.Token.Register(() => 
						this.engine?.Interrupt()
					);

					timeoutSource.CancelAfter(options.Timeout);

					try
					{
						this.engine.Execute(new DocumentInfo() { Category = ModuleCategory.Standard }, options.Script);
					}
					catch (ScriptEngineException ex)
					{
						var msg = $"{options.Type} script '{options.Name}' threw an exception.\n\n";

						// Unlike Engine.Run, ErrorDetails replaces Message here when it is shown,
						// instead of being appended to it.
						if (ShowStack && ex.ErrorDetails != null)
							msg += ex.ErrorDetails;
						else
							msg += ex.Message;

						throw new Exception(msg, ex);
					}

					asyncModule.WaitForScriptCompletion(timeoutSource.Token);
				}
			}
		}


		protected virtual void LoadModule(ISystemModule module)
		{
			var exports = module.GetExports();

			if (exports == null || exports.Keys.Count == 0) return;

			var exportStatements = new StringBuilder();

			foreach (var name in exports.Keys)
			{
				// For example, an export key named assets yields "export const assets =
				// import.meta.assets;". The context callback below supplies the exports bag as
				// import.meta, so each name resolves to its host value.
				exportStatements.AppendLine($"export const {name} = import.meta.{name};");
			}

			((V8ScriptEngine)engine).DocumentSettings.AddSystemDocument(
				module.Path,
				ModuleCategory.Standard,
				exportStatements.ToString(),
				new DocumentContextCallback(_ => { return exports; })
			);
		}


		protected virtual void LoadModules(List<ISystemModule> modules)
		{
			if (modules == null || modules.Count == 0) return;

			foreach(var m in modules)
			{
				LoadModule(m);
			}
		}


		private class Builder : IEngineBuilder
		{
			private EngineInitializationOptions settings;
			private DocumentLoader loader;

			public Builder(EngineInitializationOptions settings)
			{
				this.settings = settings;
				this.loader = new DynamicModuleLoader(settings.Modules);
			}


			public IEngine Build()
			{
				var engine = new V8ScriptEngine(settings.Flags);
				engine.DocumentSettings.Loader = loader;

				var me = new ModularEngine(engine);
				me.LoadModules(this.settings.SystemModules);
				
				return me;
			}
		}
	}
}
