using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;
using SampleVaultApplication;
using Xunit;

namespace Backend.Mono.Tests.ExternalConnectorHost
{
	/// <summary>
	/// A run of the vault server stand-in's net48 entry under Mono, as the README starts it: commands on its standard
	/// input, each answered on a line of its standard output.
	/// </summary>
	public sealed class VaultServerRun : IDisposable
	{
		private readonly Process process;
		private readonly BlockingCollection<string> lines = new BlockingCollection<string>();

		public VaultServerRun(string registry, params string[] args)
		{
			var start = new ProcessStartInfo("mono", "\"" + typeof(VaultServer.Mono.Program).Assembly.Location + "\" " + string.Join(" ", args))
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
			process = Process.Start(start);
			process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
			process.ErrorDataReceived += (s, e) => { };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			string line;
			while (lines.TryTake(out line, 60000) && line != "started")
			{
			}
			if (line != "started")
				throw new InvalidOperationException("The vault server stand-in did not start.");
		}

		/// <summary>
		/// Calls an extension method of the application's own service (the GroundLink agents are both), as the vault's
		/// administrator or as a vault user without rights. The empty line after the call is answered with the commands'
		/// help, which ends the call's answer (an error's text has several lines).
		/// </summary>
		public string Call(Guid application, string method, string instance = "-", bool asUser = false)
		{
			process.StandardInput.WriteLine($"{(asUser ? "usercall" : "call")} {application} {application} {instance} {method}");
			process.StandardInput.WriteLine();
			var answer = new List<string>();
			string line;
			while (!(line = lines.TryTake(out var next, 30000) ? next : throw new TimeoutException(method)).StartsWith("commands: "))
				answer.Add(line);
			return string.Join("\n", answer);
		}

		/// <summary>The dashboard of a GroundLink agent's configuration domain.</summary>
		public string Dashboard(Guid application)
		{
			process.StandardInput.WriteLine($"dashboard {application}");
			return lines.TryTake(out var line, 30000) ? line : throw new TimeoutException("dashboard");
		}

		/// <summary>The cloud agent's relayed external object type services, asked for the object type's configuration.</summary>
		public string RelayedObjectTypes(long objectType)
		{
			process.StandardInput.WriteLine($"relayed-eot {objectType}");
			return lines.TryTake(out var line, 30000) ? line : throw new TimeoutException("relayed-eot");
		}

		public void Dispose()
		{
			process.StandardInput.WriteLine("quit");
			if (!process.WaitForExit(30000))
				process.Kill();
		}
	}

	/// <summary>
	/// The connector host's GroundLink modes, each in a run of the vault server stand-in: the cloud agent (the server's
	/// registry value in a registry of its own) and ground agents on vaults that are GroundLink proxies, with the
	/// proxied sample application installed, pointed at the cloud agent on 127.0.0.1.
	/// </summary>
	public class GroundLinkAgentsTests : IDisposable
	{
		private static readonly Guid CloudAgent = new Guid("225cc467-c7e3-4dd1-b06b-b62f84048c8b");
		private static readonly Guid GroundAgent = new Guid("2d3b57a0-4f72-41dc-91ff-3302339aff09");
		private const string CloudVault = "{11111111-2222-3333-4444-555555555555}";
		private readonly string root = Path.Combine(Path.GetTempPath(), "GroundLinkAgentsTests-" + Guid.NewGuid().ToString("N"));
		private readonly int port = FreePort();

		public GroundLinkAgentsTests()
		{
			// The server's registry value that makes its connector host the cloud agent.
			var source = File.ReadAllText(Path.Combine(RepositoryRoot(), "009_CyviRelExternalConnectorHost/src/ApplicationHosting/ApplicationHost.cs"));
			var key = Regex.Match(source, "\"(Software[^\"]*)\", \"EnableGroundLinkCloudAgent\"").Groups[1].Value.Replace("\\\\", "/").Trim('/').ToLowerInvariant();
			var values = Directory.CreateDirectory(Path.Combine(root, "registry", "LocalMachine", key)).FullName;
			File.WriteAllText(Path.Combine(values, "values.xml"), "<values><value name=\"EnableGroundLinkCloudAgent\" type=\"int\">1</value></values>");
			Directory.CreateDirectory(Path.Combine(root, "cloudapps"));
			File.WriteAllText(Path.Combine(root, "cloud.json"),
				"{ \"Enabled\": true, \"Service\": { \"UseDedicatedVaultServer\": true, \"VaultServer\": { \"Host\": \"127.0.0.1\", \"Endpoint\": " + port + " }, " +
				"\"SharedSecrets\": [ \"secret\" ] }, \"TraceOptions\": { \"Enabled\": true, \"MaxLevel\": \"Verbose\" } }");

			var sample = Directory.CreateDirectory(Path.Combine(root, "groundapps", "sample")).FullName;
			var assembly = typeof(SampleApplication).Assembly.Location;
			File.Copy(assembly, Path.Combine(sample, Path.GetFileName(assembly)));
			File.WriteAllText(Path.Combine(sample, "appdef.xml"),
				"<application><guid>0b5f7d8e-31a4-4c55-8a0e-6f2c9d41b7e3</guid><name>Sample</name><version>1.0</version><description>Test</description>" +
				$"<publisher>Test</publisher><assembly>{Path.GetFileName(assembly)}</assembly><class>{typeof(ProxiedSampleApplication).FullName}</class></application>");
		}

		public void Dispose()
		{
			try
			{
				Directory.Delete(root, true);
			}
			catch (IOException)
			{
			}
		}

		private VaultServerRun StartCloudAgent() =>
			new VaultServerRun(Path.Combine(root, "registry"), $"--apps={root}/cloudapps", $"--data={root}/clouddata", $"--vault={CloudVault}", $"--cloudagent={root}/cloud.json");

		private VaultServerRun StartGroundAgent(string secret)
		{
			var name = "ground-" + Guid.NewGuid().ToString("N");
			File.WriteAllText(Path.Combine(root, name + ".json"),
				"{ \"Enabled\": true, \"ConfigurationPassword\": \"admin\", \"Channel\": { \"NetworkAddress\": \"127.0.0.1\", \"Endpoint\": " + port + ", " +
				$"\"Secure\": false, \"SharedSecret\": \"{secret}\", \"VaultGuid\": \"{CloudVault}\", \"ReconnectIntervalSeconds\": 1, \"KeepAliveIntervalSeconds\": 1 }} }}");
			return new VaultServerRun(Path.Combine(root, "registry"), $"--apps={root}/groundapps", $"--data={root}/{name}", "--groundlink-proxy", $"--groundagent={root}/{name}.json");
		}

		/// <summary>The ground agent's status of the sample application, once it satisfies the condition.</summary>
		private static JObject WaitForStatus(VaultServerRun ground, Func<JObject, bool> condition)
		{
			var deadline = DateTime.Now.AddSeconds(40);
			JObject status;
			while (!condition(status = (JObject)JArray.Parse(ground.Call(GroundAgent, "GetApplicationStatuses")).Single()) && DateTime.Now < deadline)
				Thread.Sleep(500);
			return status;
		}

		/// <summary>The cloud agent's trace (written out when its run stops).</summary>
		private string ReadCloudTrace() =>
			File.ReadAllText(Path.Combine(root, "clouddata", "Logs", "{225CC467-C7E3-4DD1-B06B-B62F84048C8B}", "GroundLinkTrace.log"));

		[Fact]
		public void GroundAgentConnectsWithTheSharedSecretAndTheCloudAgentKeepsItsApplication()
		{
			using (var cloud = StartCloudAgent())
			using (var ground = StartGroundAgent("secret"))
			{
				Assert.True((bool)WaitForStatus(ground, s => (bool)s["IsConnected"])["IsConnected"]);
				// The cloud agent's dashboard: its vault, and no ground vault with services (none is relayed here).
				var dashboard = cloud.Dashboard(CloudAgent);
				Assert.Contains($"Vault GUID</td><td>{CloudVault}</td>", dashboard);
				Assert.Contains("No ground vault has connected.", dashboard);

				// The ground agent pings the cloud agent each second, asking whether it still knows the application: one
				// that it did not know, or a ping that failed, would close the connection.
				Thread.Sleep(4000);
				var status = WaitForStatus(ground, s => true);
				Assert.True((bool)status["IsConnected"]);
				Assert.Equal(JTokenType.Null, status["LastConnectionError"].Type);
			}
			var trace = ReadCloudTrace();
			Assert.Contains("A new remote application registered.", trace);
			Assert.Contains("Remote Application: Sample {0b5f7d8e-31a4-4c55-8a0e-6f2c9d41b7e3}", trace);
		}

		/// <summary>The cloud agent's list of the ground applications' services, once one is relayed.</summary>
		private static JObject WaitForRelayedService(VaultServerRun cloud)
		{
			var deadline = DateTime.Now.AddSeconds(40);
			JArray services;
			while ((services = JArray.Parse(cloud.Call(CloudAgent, "GetStatusInfoForRemoteServices"))).Count == 0 && DateTime.Now < deadline)
				Thread.Sleep(500);
			return (JObject)services.Single();
		}

		[Fact]
		public void CloudAgentListsTheGroundApplicationsRelayedServiceAndTheServerLicenceRefusesIt()
		{
			using (var cloud = StartCloudAgent())
			using (StartGroundAgent("secret"))
			{
				var service = WaitForRelayedService(cloud);
				Assert.Equal("Sample", (string)service["ApplicationName"]);
				Assert.Equal("Sample object types", (string)service["Name"]);
				Assert.Equal(ObjectTypeService.ServiceGuid, (Guid)service["Guid"]);
				Assert.True((bool)service["IsConnected"]);
				// The cloud agent's dashboard lists the ground vault's service, which the server's licence does not allow.
				var dashboard = cloud.Dashboard(CloudAgent);
				Assert.Contains("<h2>Services of Sample</h2><div class=\"item\"><div class=\"panel\"><h3>Sample object types</h3>" +
					"<div class=\"status\" data-status=\"Error\"><span>Not allowed by the server licence</span>", dashboard);
			}
		}

		[Fact]
		public void RelayedExternalObjectTypeCallIsAnsweredByTheGroundApplication()
		{
			using (var cloud = StartCloudAgent())
			using (StartGroundAgent("secret"))
			{
				WaitForRelayedService(cloud);
				// Asked through the external object type host, the sample application's object type service answers that it
				// has no connections.
				Assert.Equal("Sample object types: No connections.", cloud.RelayedObjectTypes(101));
			}
		}

		[Fact]
		public void GroundAgentsDashboardShowsTheCloudVaultAndItsApplicationConnected()
		{
			using (StartCloudAgent())
			using (var ground = StartGroundAgent("secret"))
			{
				// The cloud vault's name and GUID come with the relay of the application's services.
				var deadline = DateTime.Now.AddSeconds(40);
				string dashboard;
				while (!(dashboard = ground.Dashboard(GroundAgent)).Contains($"({CloudVault}) at") && DateTime.Now < deadline)
					Thread.Sleep(500);
				Assert.True(dashboard.Contains($"<p>Connected to vault Sample ({CloudVault}) at 127.0.0.1.</p>"), dashboard);
				var status = WaitForStatus(ground, s => true);
				Assert.Equal(("Sample", CloudVault), ((string)status["VaultName"], (string)status["VaultGuid"]));
				Assert.Contains("<h3>Sample</h3><div class=\"status\" data-status=\"Ok\"><span></span></div><div class=\"content\"><div><p>Connected since ", dashboard);
			}
		}

		[Fact]
		public void GroundAgentsStatusListsTheConnectionsOfEachRelayedService()
		{
			var appdef = Path.Combine(root, "groundapps", "sample", "appdef.xml");
			File.WriteAllText(appdef, File.ReadAllText(appdef).Replace(typeof(ProxiedSampleApplication).FullName, typeof(ProxiedTwoServicesSampleApplication).FullName));
			using (StartCloudAgent())
			using (var ground = StartGroundAgent("secret"))
			{
				// The services' connections are listed one service after the other.
				var connections = (JObject)WaitForStatus(ground, s => s["Connections"]["second"] != null)["Connections"];
				Assert.Equal(new[] { "first", "second" }, connections.Properties().Select(p => p.Name).OrderBy(n => n));
			}
		}

		[Fact]
		public void OnlyAVaultAdministratorRunsTheGroundAgentsMethods()
		{
			using (var ground = StartGroundAgent("secret"))
			{
				var refused = ground.Call(GroundAgent, "GetApplicationStatuses", asUser: true);
				Assert.True(refused.StartsWith("error: System.UnauthorizedAccessException"), refused);
				Assert.StartsWith("[", ground.Call(GroundAgent, "GetApplicationStatuses"));
			}
		}

		[Fact]
		public void WrongSharedSecretIsRefusedAndTheStatusSaysSo()
		{
			using (StartCloudAgent())
			using (var ground = StartGroundAgent("wrong"))
			{
				// The refusal comes as the call's status, or (when gRPC completes the headers first) as the closed
				// connection; the agent retries each second.
				var status = WaitForStatus(ground, s => ((string)s["LastConnectionError"] ?? "").Contains("access denied"));
				Assert.False((bool)status["IsConnected"]);
				var error = (string)status["LastConnectionError"];
				Assert.True(error.StartsWith("Connecting to the cloud vault failed.") && error.Contains("Ground Link: access denied."), error);
			}
		}

		[Fact]
		public void CloudAgentMarksTheApplicationOfAGroundAgentThatStoppedDisconnected()
		{
			using (var cloud = StartCloudAgent())
			{
				using (var ground = StartGroundAgent("secret"))
				{
					Assert.True((bool)WaitForStatus(ground, s => (bool)s["IsConnected"])["IsConnected"]);
					// Registered on the cloud side (its service listed) before the ground agent stops.
					WaitForRelayedService(cloud);
				}
				Thread.Sleep(2000);
			}
			// Marked when the ground agent's connection closed, before the cloud agent itself stopped.
			var trace = ReadCloudTrace();
			var disconnected = trace.IndexOf("A remote application disconnected.");
			Assert.True(disconnected >= 0 && disconnected < trace.IndexOf("Preparing the cloud agent to stop."), trace);
		}

		[Fact]
		public void GroundAgentStartedBeforeTheCloudAgentConnectsOnceItListens()
		{
			using (var ground = StartGroundAgent("secret"))
			{
				var refused = WaitForStatus(ground, s => s["LastConnectionError"].Type == JTokenType.String);
				Assert.StartsWith("Connecting to the cloud vault failed.", (string)refused["LastConnectionError"]);
				using (StartCloudAgent())
					Assert.True((bool)WaitForStatus(ground, s => (bool)s["IsConnected"])["IsConnected"]);
			}
		}

		[Fact]
		public void TracePruningDeletesTheArchivesButNotOtherFilesNamedLikeTheTrace()
		{
			// Debugging scales the limits to KB (1 KB in all, 10 KB a file): the over-size trace is archived, then pruned.
			var logs = Directory.CreateDirectory(Path.Combine(root, "logs")).FullName;
			var trace = Path.Combine(logs, "GroundLinkTrace.log");
			var archive = Path.Combine(logs, "GroundLinkTrace_20000102_0.log");
			var notes = Path.Combine(logs, "MyGroundLinkTrace-notes.txt");
			File.WriteAllText(trace, new string('x', 12000));
			File.WriteAllText(archive, "archive");
			File.WriteAllText(notes, "notes");
			// Pruning deletes the oldest first, so the notes would go before either archive.
			File.SetLastWriteTimeUtc(notes, new DateTime(2000, 1, 1));
			File.SetLastWriteTimeUtc(archive, new DateTime(2000, 1, 2));
			File.SetLastWriteTimeUtc(trace, new DateTime(2000, 1, 3));
			var listener = new CyviRel.ExternalConnectorHost.GroundLink.GroundLinkTraceListener(trace, 1, debugging: true);
			listener.WriteLine("after the rotation");
			// The deletion runs on a task: once both archives are gone, it has passed every older file.
			var deadline = DateTime.Now.AddSeconds(60);
			while (Directory.GetFiles(logs, "GroundLinkTrace_*").Length > 0 && DateTime.Now < deadline)
				Thread.Sleep(100);
			// Close (not Dispose, which would cancel the deletion) ends the writing.
			listener.Close();
			Assert.Empty(Directory.GetFiles(logs, "GroundLinkTrace_*"));
			Assert.True(File.Exists(notes));
		}

		private static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static string RepositoryRoot()
		{
			var folder = Path.GetDirectoryName(typeof(GroundLinkAgentsTests).Assembly.Location);
			while (!File.Exists(Path.Combine(folder, "Backend.sln")))
				folder = Path.GetDirectoryName(folder);
			return folder;
		}
	}
}
