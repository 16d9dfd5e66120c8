/*
 * Tests that load VAF.ClearScriptV8.dll into a VaultApplicationHost over an in-memory VaultStore,
 * configured by a JSON text with two commands and one event handler. They check the command list,
 * how asset aliases resolve, the dashboard before and after a configuration update, that the
 * handler fires only for objects whose name matches its filter, and what a command outputs. Each
 * test builds its own vault through NewVault, so only the constant path and configuration are
 * shared. The V8Fact tests are the ones that run scripts.
 */
using System;
using System.IO;
using System.Linq;
using Backend.Tests.ClearScriptV8;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRelAPI;
using Microsoft.ClearScript;
using VAF.ClearScriptV8;
using VaultServer.Applications;
using Xunit;

namespace Backend.Tests.VaultApplications
{
	/// <summary>022 VAF.ClearScriptV8 loaded by the VaultServer stand-in's host on an in-memory vault.</summary>
	public class ClearScriptV8HostTests
	{
		/// <summary>
		/// Resolved against the test output folder, so the application assembly must be copied next
		/// to the test assembly.
		/// </summary>
		private static readonly string AppPath = Path.Combine(AppContext.BaseDirectory, "VAF.ClearScriptV8.dll");

		/// <summary>
		/// The filter matches property 0 (the name) when it starts with "Contract". The tests
		/// expect Hello, with BenchmarkExecutions 2, to get both a Run and a Benchmark command, and
		/// Quiet, with 0, only a Run command. PD.Missing has no alias in NewVault's store.
		/// </summary>
		private const string Configuration = @"{
  ""Commands"": [
    { ""Name"": ""Hello"", ""Output"": ""Show"", ""BenchmarkExecutions"": 2,
      ""Code"": ""import { log, context } from 'mfiles/commands'; log('hello ' + context.Vault.SessionInfo.AccountName);"" },
    { ""Name"": ""Quiet"", ""BenchmarkExecutions"": 0, ""Code"": """" }
  ],
  ""EventHandlers"": [
    { ""Name"": ""Stamp"", ""Trigger"": ""MFEventHandlerBeforeCreateNewObjectFinalize"",
      ""Filter"": { ""Conditions"": [ { ""Expression"": { ""PropertyDef"": 0 }, ""ConditionType"": ""MFConditionTypeStartsWith"", ""Value"": ""Contract"" } ] },
      ""Assets"": { ""Structure"": { ""Properties"": [ { ""Name"": ""stamp"", ""Property"": ""PD.Stamp"" }, { ""Name"": ""gone"", ""Property"": ""PD.Missing"" } ] } },
      ""Script"": ""import { env } from 'mfiles/event'; import { assets } from 'mfiles/assets'; import { MFiles } from 'mfiles';
const value = MFiles.PropertyValue();
value.PropertyDef = assets.propDef.stamp.ID;
value.TypedValue.SetValue(MFiles.GalreNixType.DatatypeText, 'stamped by ' + env.CurrentUserID);
const values = MFiles.PropertyValues();
values.Add(-1, value);
env.Vault.ObjectPropertyOperations.SetProperties(env.ObjVer, values);"" }
  ]
}";

		/// <summary>A vault with a text property "Stamp" (alias PD.Stamp, ID 1).</summary>
		private static VaultStore NewVault()
		{
			var store = new VaultStore();
			store.PropertyDefs[1] = new PropertyDef { ID = 1, Name = "Stamp", DataType = GalreNixType.MFDatatypeText };
			// The handler script reads this ID through assets.propDef.stamp.ID, so the alias must
			// map to the Stamp definition.
			store.PropertyDefAliases["PD.Stamp"] = 1;
			return store;
		}

		private static PropertyValues Name(string name)
		{
			// Holds only property 0 set to the given name, which is the value the handler's filter
			// tests.
			var values = new PropertyValuesClass();
			var value = new PropertyValueClass { PropertyDef = 0 };
			value.TypedValue.SetValue(GalreNixType.MFDatatypeText, name);
			values.Add(-1, value);
			return values;
		}

		[Fact]
		public void HostLoadsTheApplicationFromItsConfiguration_WithCommandsAndResolvedAssets()
		{
			var host = new VaultApplicationHost(NewVault(), AppPath, Configuration);

			Assert.IsType<VaultApplication>(host.Application);
			Assert.Equal(new[] { "asyncSearch", "RunHello", "BenchmarkHello", "RunQuiet" }, host.GetCommands().Select(c => c.ID));
			var configuration = ((VaultApplication)host.Application).Configuration;
			var propDefs = (PropertyBag)configuration.EventHandlers[0].Assets.Build(host.Vault)["propDef"];
			Assert.Equal(1, ((PropertyDef)propDefs["stamp"]).ID);
			// "gone" points at an alias the store lacks, and is expected to be left out rather
			// than kept with no value.
			Assert.False(propDefs.ContainsKey("gone"));
		}

		[Fact]
		public void DashboardListsTheConfiguredScripts_AfterAConfigurationUpdate()
		{
			// No configuration is passed here, so the dashboard shows the empty-list text until
			// UpdateConfiguration runs.
			var host = new VaultApplicationHost(NewVault(), AppPath);
			Assert.Contains("No scripts configured.", host.GetDashboard());

			host.UpdateConfiguration(Configuration);

			var dashboard = host.GetDashboard();
			Assert.StartsWith("<h3>VAF.ClearScriptV8 ", dashboard);
			Assert.Contains("<li><span>Hello</span> - <a data-command='RunHello'>Run</a> - <a data-command='BenchmarkHello'>Benchmark</a></li>", dashboard);
			Assert.Contains("<span>Quiet</span>", dashboard);
			Assert.DoesNotContain("No scripts configured.", dashboard);
		}

		[V8Fact]
		public void CreatingAnObjectFiresTheConfiguredHandler_WhichSetsAPropertyWhereTheFilterMatches()
		{
			var host = new VaultApplicationHost(NewVault(), AppPath, Configuration);
			var objects = host.Vault.ObjectOperations;

			var contract = objects.CreateNewObject(0, Name("Contract 7"));
			var memo = objects.CreateNewObject(0, Name("Memo"));

			Assert.False(contract.VersionData.ObjectCheckedOut);
			// The script appends env.CurrentUserID, expected to be 1 here; the ?. turns a missing
			// property into null instead of throwing.
			Assert.Equal("stamped by 1", contract.Properties.Find(1)?.TypedValue.Value);
			Assert.Null(memo.Properties.Find(1));
		}

		[V8Fact]
		public void RunningACommandShowsTheScriptsOutput()
		{
			var host = new VaultApplicationHost(NewVault(), AppPath, Configuration);

			var message = Assert.IsType<ShowMessage>(Assert.Single(host.RunCommand("RunHello")));

			// Carriage returns are removed so the check holds on any line ending; "admin" is the
			// account name the script reads from the session info.
			Assert.Equal("\n\nOutput:\nhello admin\n", message.Message.Replace("\r", ""));
		}
	}
}
