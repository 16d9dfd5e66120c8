/*
 * Vault application that runs configured JavaScript through ClearScript V8. Start-up publishes the
 * MFiles module host object and builds a pooled modular script runner. Configuration updates
 * re-sync the script event handler registrations and rebuild the runner so module changes apply.
 * Each enabled trigger gets one registration that routes to EventHandler, which runs every
 * matching script by priority. Command scripts are exposed as Run and Benchmark domain commands,
 * together with a built-in async search demo, and the dashboard links to them.
 */
using CyviRel.VAF;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Core;
using Microsoft.ClearScript;
using Microsoft.ClearScript.V8;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using VAF.ClearScriptV8.Conf;
using VAF.ClearScriptV8.Script;
using VAF.ClearScriptV8.Script.Modules;

namespace VAF.ClearScriptV8
{
	/// <summary>
	/// The actual vault application class, which is the main entry point for the Vault Application Framework.
	/// </summary>
	/// <remarks>
	/// All vault applications MUST derrive from this class, instead of directly from VaultApplicationBase nor ConfigurableVaultApplicationBase&lt;CONFIGURATION&gt;.
	/// </remarks>
	public class VaultApplication : ConfigurableVaultApplicationBase<Configuration>
	{

		/// <summary>
		/// Binds the shared EventHandler method to one event type. Its distinct type lets the
		/// registration code find, skip or remove only the entries this class added.
		/// </summary>
		private class ScriptEventHandlerMethodInfo : EventHandlerMethodInfo
		{
			public ScriptEventHandlerMethodInfo( System.Reflection.MethodInfo methodInfo, object instance, MFEventHandlerType eventType )
				: base( methodInfo, instance, new EventHandlerAttribute( eventType ) )
			{
			}
		}

		/// <summary>
		/// The MFiles module instance is assigned by class name and built from PermanentVault
		/// before any runner exists to execute scripts.
		/// </summary>
		public override void StartOperations( Vault vaultPersistent )
		{
			base.StartOperations( vaultPersistent );
			MFilesModule.Instance = new MFilesHostObjectBuilder( PermanentVault ).Build();
			UpdateScriptRunner();
		}

		ModularScriptRunner scriptRunner;
		/// <summary>
		/// Replaces the runner wholesale with a pool of at most five engines configured from the
		/// current Modules list. Runs started after this call use the new modules.
		/// </summary>
		void UpdateScriptRunner()
		{
			var enginePool = new EnginePool(
				ModularEngine.GetBuilder( EngineInitializationOptions.ModularDefaults( Configuration.Modules ) ),
				maxCapacity: 5
			);
			scriptRunner = new ModularScriptRunner( enginePool );
		}

		/// <summary>
		/// Handler registrations are re-synced before the runner is rebuilt, so both reflect the
		/// updated configuration.
		/// </summary>
		protected override void OnConfigurationUpdated( Configuration oldConfiguration, bool isValid, bool updateExternals )
		{
			base.OnConfigurationUpdated( oldConfiguration, isValid, updateExternals );
			ReloadEventHandlers();
			// The module configuration of the script engine needs to be updated.
			UpdateScriptRunner();
		}

		protected void ReloadEventHandlers()
		{
			// Scripts are installed in a transaction only when the registrations actually changed.
			if ( UpdateEventHandlersFromConfiguration() )
				GetTransactionRunner().Run( ( v ) =>
				{
					InstallEventHandlerAndVaultExtensionMethodDelegateScripts( v );
					return;
				} );
		}

		/// <summary>
		/// Only when the source is this application are the script registrations merged in after
		/// the base attribute scan.
		/// </summary>
		protected override void RegisterMethodsFromSource( IMethodSource source, Vault vault )
		{
			// Allow default logic to register event handlers from methods marked with attributes.
			base.RegisterMethodsFromSource( source, vault );
			// Add our scripted event handlers to the configured ones.
			if ( source == this )
				UpdateEventHandlersFromConfiguration();
		}

		/// <summary>
		/// Returns true if any script registration was added or removed. Example: with trigger A
		/// enabled and trigger B disabled, A gets one script entry. B loses its script entry, and
		/// B's key is dropped if nothing else remains under it.
		/// </summary>
		private bool UpdateEventHandlersFromConfiguration()
		{
			// We'll need to return true if we adjust the event handlers.
			bool retVal = false;
			// Find the event configurations we've got. We'll only try to register
			// types which have at least one handler/script active.
			HashSet<MFEventHandlerType> configuredEvents = Configuration?.EventHandlers?
				.Where( h => h.Enabled && ( h.Trigger != MFEventHandlerType.MFEventHandlerVaultExtensionMethod ) && ( h.Trigger != MFEventHandlerType.MFEventHandlerClientCustomActionOnObject ) )
				.Select( h => h.Trigger )
				.ToHashSet();
			// A missing configuration gives an empty set, so the removal pass below strips every
			// script registration.
			if ( configuredEvents == null )
				configuredEvents = new HashSet<MFEventHandlerType>();
			// Get the method info.
			System.Reflection.MethodInfo eventHandlerMethod = GetType().GetMethod( "EventHandler" );
			// Add handlers for the missing types.
			foreach ( var eventType in configuredEvents )
			{
				// The base dictionary can still be null here, so it is created on first need.
				if ( eventHandlerMethods == null )
					eventHandlerMethods = new Dictionary<MFEventHandlerType, List<IEventHandlerMethodInfo>>();
				if ( !eventHandlerMethods.TryGetValue( eventType, out var methods ) )
					eventHandlerMethods[eventType] = methods = new List<IEventHandlerMethodInfo>();
				// If there is already one for our EventHandler, don't touch it.
				if ( methods.OfType<ScriptEventHandlerMethodInfo>().Any() )
					continue;
				// Add one for our event handler.
				methods.Add( new ScriptEventHandlerMethodInfo( eventHandlerMethod, this, eventType ) );
				// Only a newly added entry counts as a change; an existing script entry is left
				// untouched.
				retVal = true;
			}
			// Without a dictionary there is nothing to remove.
			if ( eventHandlerMethods == null )
				return retVal;
			// Remove registrations from types that has no script handler.
			foreach ( var eventType in eventHandlerMethods.Keys.ToArray() )
			{
				// Triggers that are still configured keep their entries. For the others, only
				// script entries are removed, and attribute-registered handlers stay.
				if ( configuredEvents.Contains( eventType ) )
					continue;
				var methods = eventHandlerMethods[eventType];
				// Remove the methods of our event handler type.
				if( methods.RemoveAll( h => h is ScriptEventHandlerMethodInfo ) > 0 )
					retVal = true;
				// If there are no methods left, remove the key.
				if ( methods.Count == 0 )
					eventHandlerMethods.Remove( eventType );
			}
			return retVal;
		}

		// Wrap the generic MFHostObject to automatically return all constructors - not just those configured.
		private object mfHostObject = new MFHostObject();

		/// <summary>
		/// Base commands come first, then the async search, then for each script a Run command and,
		/// when BenchmarkExecutions is above zero, a Benchmark command. For a script named "Report"
		/// the IDs are "RunReport" and "BenchmarkReport", matching the dashboard links.
		/// </summary>
		public override IEnumerable<CustomDomainCommand> GetCommands( IConfigurationRequestContext context )
		{
			IEnumerable<CustomDomainCommand> existingCommands = base.GetCommands( context );
			if ( existingCommands != null )
				foreach ( CustomDomainCommand command in existingCommands )
					yield return command;
			// Add the async search command
			yield return GetAysncSearchCommand();
			if ( Configuration.Commands != null )
			{
				foreach ( CommandScriptDefinition scriptDef in Configuration.Commands )
				{
					// The lambdas capture only the name. The definition is looked up again at
					// execution, so current configuration applies, and a renamed or removed script
					// throws.
					yield return new CustomDomainCommand
					{
						ID = "Run" + scriptDef.Name,
						Execute = ( c, o ) => RunCommandScript( scriptDef.Name, c, o )
					};
					if ( scriptDef.BenchmarkExecutions > 0 )
					{
						yield return new CustomDomainCommand
						{
							ID = "Benchmark" + scriptDef.Name,
							Execute = ( c, o ) => BenchmarkCommandScript( scriptDef.Name, c, o )
						};
					}
				}
			}
		}

		/// <summary>
		/// Places the async search demo on the domain menu.
		/// </summary>
		private CustomDomainCommand GetAysncSearchCommand()
		{
			return new CustomDomainCommand
			{
				ID = "asyncSearch",
				DisplayName = "Async Search",
				Execute = RunAsyncSeach,
				Locations = new List<ICommandLocation>
				{
					new CyviRel.VAF.Configuration.Domain.DomainMenuCommandLocation()
				}
			};
		}

		/// <summary>
		/// Times each run in ticks and clears the directives after each run so messages do not
		/// accumulate. Runs of 10, 20 and 30 ms report min 10, max 30 and average 20.
		/// </summary>
		private void BenchmarkCommandScript( string scriptName, IConfigurationRequestContext context, ClientOperations clientOps )
		{
            var scriptDef = Configuration.GetCommandScript( scriptName );
			// A count of zero would leave durations empty, and Min would throw
			// InvalidOperationException.
			if ( scriptDef.BenchmarkExecutions <= 0 )
			{
				clientOps.ShowMessage( $"Invalid BenchmarkExecutions value." );
                return;
			}
			var durations = new long[scriptDef.BenchmarkExecutions];
			var stopwatch = new Stopwatch();
			for ( int i = 0; i < scriptDef.BenchmarkExecutions; i++ )
			{
				stopwatch.Restart();
				RunCommandScript( scriptName, context, clientOps );
				stopwatch.Stop();
                durations[i] = stopwatch.Elapsed.Ticks;
				// Clear the output
				clientOps.Directives.Clear();
			}
			var min = durations.Min();
			var max = durations.Max();
			var avg = durations.Average();
            clientOps.ShowMessage(
                $"Script: {scriptName}\n" +
                $"Executions: {scriptDef.BenchmarkExecutions}\n" +
                $"Min: {TimeSpan.FromTicks( min )} s\n" +
                $"Max: {TimeSpan.FromTicks( max )} s\n" +
                $"Avg: {TimeSpan.FromTicks( (long) avg )} s\n" );
		}

		/// <summary>
		/// The output buffer is passed into the options so the script can write to it. Metrics
		/// exist only for ShowWithMetrics, and a null builder interpolates as empty text. The
		/// timing covers the lookup and the run.
		/// </summary>
		private void RunCommandScript( string scriptName, IConfigurationRequestContext context, ClientOperations clientOps )
        {
			var stopwatch = Stopwatch.StartNew();

			var scriptDef = Configuration.GetCommandScript( scriptName );

			// Allow script use of ClientOperations for commands
			System.Text.StringBuilder output = scriptDef.Output == CommandOutputType.None
				? null
				: new System.Text.StringBuilder( "\n\nOutput:\n" );
			StringBuilder metricsOutput = scriptDef.Output == CommandOutputType.ShowWithMetrics
				? new StringBuilder( "\n\nMetrics:\n" )
				: null;
			var options = ScriptExecutionOptions.ForCommandHandlerModule( scriptDef, context, clientOps, output );

			// Run the script
			scriptRunner.Run( options );

			stopwatch.Stop();
			// Only seconds and up to six fraction digits are printed, with FFFFFF dropping
			// trailing zeros; 1.25 s prints "01.25".
			metricsOutput?.AppendLine( "Execution Time: " + stopwatch.Elapsed.ToString( @"ss\.FFFFFF" ) + " s" );

			// Update output
			if ( scriptDef.Output != CommandOutputType.None )
				clientOps.ShowMessage( $"{output}{metricsOutput}" );
		}

		/// <summary>
		/// Uses its own engine outside the pool. Task-promise conversion turns the Task from
		/// FindAsync into a promise the script awaits. The seven counts run concurrently through
		/// Promise.all, so the summed search time can exceed the total wall time.
		/// </summary>
		private void RunAsyncSeach( IConfigurationRequestContext context, ClientOperations clientOps )
		{
			var log = new StringBuilder();
			var stopwatch = Stopwatch.StartNew();

			// The engine is disposed when the method returns.
			using var engine = new V8ScriptEngine( V8ScriptEngineFlags.EnableTaskPromiseConversion );
			// Provide access to vault
			engine.AddHostObject( "vault", PermanentVault );
			engine.AddHostType( "MFiles", typeof( MFConstructors ) );
			// The log delegate is the script's only channel back, and every line ends up in the
			// final message.
			dynamic script = engine.Script;
			script.log = new Action<string>( m => log.AppendLine( m ) );
			// Script
			var scriptCode = @"
				async function countAllObjs() {
					const start = Date.now();
					const durations = await Promise.all( [
						countObjs( 0, `Documents`),
						countObjs( 9, `Document Collections`),
						countObjs( 10, `Assignments` ),
						countObjs( `OT.Customer` ),
						countObjs( `OT.ContactPerson` ),
						countObjs( `OT.Employee` ),
						countObjs( `OT.Project` )
					] );
					const searchTime = durations.reduce( ( s, v ) => s + v, 0 );
					log( `Search Time: ${searchTime} ms` );
					const totalTime = Date.now() - start;
					log( `Total Time: ${totalTime} ms` );
				}

				async function countObjs( objType, name ) {
					name ??= objType + `s`;
					const search = MFiles.MFSearchBuilder( vault );
					search.ObjType( objType );
					const start = Date.now();
					const results = await search.FindAsync();
					const duration = Date.now() - start;
					log( `${name}: ${results.Count} (${duration} ms)` );
					return duration;
				}";

			// Add script code
			engine.Execute( scriptCode );

			stopwatch.Stop();
			// Setup time covers engine creation, host registration and defining the functions, but
			// not the searches.
			log.AppendLine( $"Setup: {stopwatch.ElapsedMilliseconds} ms" );
			log.AppendLine();


			// Evaluate returns the script promise converted to a Task, and the method blocks on it
			// until all searches finish.
			stopwatch.Restart();
			( (Task) engine.Evaluate( "countAllObjs();" ) ).GetAwaiter().GetResult();
			stopwatch.Stop();
			log.AppendLine();
			log.AppendLine( $"Script Total: {stopwatch.ElapsedMilliseconds} ms" );
			clientOps.ShowMessage( log.ToString() );
		}

		public override string GetDashboardContent( IConfigurationRequestContext context )
		{
			return base.GetDashboardContent( context ) + GetDashboardCommandsContent();
		}

		/// <summary>
		/// Each data-command value must equal a command ID from GetCommands for the link to trigger
		/// that command.
		/// </summary>
		public string GetDashboardCommandsContent()
		{
			string output = @"<div style='margin:24px'>";
			output += "<h5>Configured Scripts</h5>";
			if ( Configuration?.Commands != null )
			{
				output += "<ul>";
				foreach ( var scriptDef in Configuration.Commands )
				{
					output +=
						$"<li>" +
							$"<span>{scriptDef.Name}</span>" +
							$" - <a data-command='Run{scriptDef.Name}'>Run</a>" +
							$" - <a data-command='Benchmark{scriptDef.Name}'>Benchmark</a>" +
						$"</li>";
				}
				output += "</ul>";
			}
			else
			{
				output += "<div>No scripts configured.</div>";
			}
			output += "</div>";

			return output;
		}

		/// <summary>
		/// Runs every enabled definition whose trigger matches the event. A filter is applied only
		/// when the event has an object version. Scripts run one after another, highest Priority
		/// first, and ties keep their configuration order because OrderByDescending is stable.
		/// </summary>
		public void EventHandler( EventHandlerEnvironment env )
		{
			// Get the event definitions.
			var eventDefs = Configuration?.EventHandlers;
			// With no definitions there is nothing to run.
			if ( eventDefs == null || eventDefs.Count == 0 )
				return;

			// Find the script and run it if found.
			foreach ( var eventDef in eventDefs
				.Where( h => h.Enabled && ( h.Trigger == env.EventType ) &&
					( h.Filter == null || env.ObjVer == null || h.Filter.IsMatch( env.ObjVerEx, true, env.CurrentUserID ) ) )
				.OrderByDescending( h => h.Priority ) )
			{
				var scriptDef = eventDef;
				var options = ScriptExecutionOptions.ForEventHandlerModule( scriptDef, env );
				scriptRunner.Run( options );
			}
			return;
		}
	}
}
