/*
 * Exercises the script engine pool, the modular runner, the async completion module, the dynamic
 * module loader and the host object builder without running any JavaScript. Counting fakes for the
 * engine and the builder record every engine that is built, run or disposed. The pool builds
 * engines in the background on the thread pool, so the tests poll with WaitFor rather than
 * expecting the pool to be full right after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyviRelAPI;
using Microsoft.ClearScript;
using Microsoft.ClearScript.JavaScript;
using VAF.ClearScriptV8.Conf;
using VAF.ClearScriptV8.Script;
using VAF.ClearScriptV8.Script.Modules;
using Xunit;

namespace Backend.Tests.ClearScriptV8
{
	/// <summary>022's engine pool, runner, module loader and host object: the rules that need no V8.</summary>
	public class ScriptEngineTests
	{
		/// <summary>
		/// A fake engine that only records whether Run and Dispose were called, so tests can see
		/// what the pool and runner do with each engine.
		/// </summary>
		private sealed class CountingEngine : IEngine
		{
			public bool Disposed, Ran;
			public void Run(ScriptExecutionOptions options) => Ran = true;
			public void Dispose() => Disposed = true;
		}

		private sealed class CountingBuilder : IEngineBuilder
		{
			public readonly List<CountingEngine> Built = new List<CountingEngine>();
			public IEngine Build()
			{
				var engine = new CountingEngine();
				// Build can be called from several thread pool threads at once, and List is not
				// thread-safe, so additions are serialised.
				lock (Built)
					Built.Add(engine);
				return engine;
			}
		}

		/// <summary>Waits up to 30 s: the pool fills on the thread pool, which a loaded run (two cores, the other test
		/// classes in parallel) can keep busy for seconds.</summary>
		private static void WaitFor(Func<bool> condition)
		{
			// The loop polls 3000 times at 10 ms each, about 30 s. The final assertion re-checks
			// the condition, so a timeout fails the test instead of passing silently.
			for (int i = 0; i < 3000 && !condition(); i++)
				Thread.Sleep(10);
			Assert.True(condition());
		}

		[Fact]
		public void PoolFillsToCapacity_RefillsAfterTake_AndDrainsOnDispose()
		{
			var builder = new CountingBuilder();
			var pool = new EnginePool(builder, maxCapacity: 3);
			WaitFor(() => pool.CurrentSize == 3);

			// Taking an engine makes the pool refill its slot, so the builder ends up with 3 + 1 =
			// 4 engines.
			var taken = pool.TakeEngine();
			Assert.Contains(taken, builder.Built);
			WaitFor(() => pool.CurrentSize == 3);
			Assert.Equal(4, builder.Built.Count);

			// Disposing the pool disposes the three engines it still holds. The engine that was
			// taken belongs to the caller and is left alone.
			pool.Dispose();
			Assert.Equal(3, builder.Built.Count(e => e.Disposed));
			Assert.False(((CountingEngine)taken).Disposed);
		}

		[Fact]
		public void EmptyPoolBuildsOnTheCaller_AndTheRunnerDisposesEachEngineAfterOneRun()
		{
			var builder = new CountingBuilder();
			// With a capacity of 0 nothing is ever pooled, so each Run builds an engine on the
			// calling thread, runs it once and disposes it.
			var runner = new ModularScriptRunner(new EnginePool(builder, maxCapacity: 0));

			runner.Run(new ScriptExecutionOptions { Name = "a" });
			runner.Run(new ScriptExecutionOptions { Name = "b" });

			Assert.Equal(2, builder.Built.Count);
			Assert.All(builder.Built, e => Assert.True(e.Ran && e.Disposed));
		}

		[Fact]
		public void WaitForAsyncCompletionEndsWhenTheRunsTimeoutCancels()
		{
			using var module = new AsyncModule();
			((Action)module.GetExports()["requestAsyncCompletion"])();

			// The token is already cancelled, so the wait has to end with a cancellation exception
			// instead of blocking.
			var wait = Task.Run(() => module.WaitForScriptCompletion(new CancellationToken(true)));

			// ContinueWith waits for the task to finish without rethrowing its exception. The 30 s
			// bound turns a hang into a failure.
			Assert.True(wait.ContinueWith(_ => { }).Wait(TimeSpan.FromSeconds(30)));
			Assert.IsAssignableFrom<OperationCanceledException>(wait.Exception?.GetBaseException());
		}

		[Fact]
		public void ModuleLoaderServesConfiguredModulesByName_AsStandardModules()
		{
			var loader = new DynamicModuleLoader(new List<ScriptModuleDefinition>
			{
				new ScriptModuleDefinition { Name = "util", Script = "export const x = 1;" },
			});

			// A configured module is served under its exact name as a standard module, with its
			// script as the document contents.
			var document = loader.LoadDocument(new DocumentSettings(), null, "util", DocumentCategory.Script, null);
			Assert.Equal("util", document.Info.Name);
			Assert.Equal(ModuleCategory.Standard, document.Info.Category);
			Assert.Equal("export const x = 1;", new System.IO.StreamReader(document.Contents).ReadToEnd());

			// Name lookup is case-sensitive: "Util" does not match "util".
			var missing = Assert.Throws<Exception>(() => loader.LoadDocument(new DocumentSettings(), null, "Util", DocumentCategory.Script, null));
			Assert.Contains("'Util' was not found", missing.Message);
			// Two definitions with the same name are rejected when the loader is constructed.
			Assert.Throws<ArgumentException>(() => new DynamicModuleLoader(new List<ScriptModuleDefinition>
			{
				new ScriptModuleDefinition { Name = "util" }, new ScriptModuleDefinition { Name = "util" },
			}));
		}

		[Fact]
		public void HostObjectNamesEnumsAndConstructorsWithoutPrefixes_AndLeavesOutTheApplicationClasses()
		{
			// Enums are exposed under their member names with the type prefix removed, so
			// MFConditionTypeContains appears as Contains. Constructible types are exposed as
			// parameterless factories.
			var host = new MFilesHostObjectBuilder(null).Build();

			var conditionTypes = (PropertyBag)host["ConditionType"];
			Assert.Equal(MFConditionType.MFConditionTypeContains, conditionTypes["Contains"]);
			var values = ((Func<object>)host["PropertyValues"])();
			Assert.IsAssignableFrom<PropertyValues>(values);
			Assert.False(host.ContainsKey("CyviRelServerApplication"));
			Assert.False(host.ContainsKey("PermanentVault"));
		}
	}
}
