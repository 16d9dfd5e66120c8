/*
 * Tests an ApplicationServer started over a temporary folder that holds a copy of the sample
 * application's assembly and an appdef.xml giving its GUID, name, assembly and class. Each test
 * gets its own folder and running server from the constructor, and Dispose stops the server and
 * deletes the folder. Call sends an extension method to the echo service of that one application
 * and returns its answer.
 */
using System;
using System.IO;
using System.Linq;
using SampleVaultApplication;
using VaultServer.Mono;
using Xunit;

namespace Backend.Mono.Tests.ExternalConnectorHost
{
	/// <summary>The connector host as the vault server stand-in drives it, with the sample application installed.</summary>
	public class ApplicationHostTests : IDisposable
	{
		private static readonly Guid AppGuid = new Guid("0b5f7d8e-31a4-4c55-8a0e-6f2c9d41b7e3");
		private readonly string root = Path.Combine(Path.GetTempPath(), "ApplicationHostTests-" + Guid.NewGuid().ToString("N"));
		private readonly ApplicationServer server;
		/// <summary>
		/// Set by the test that stops the server itself, so that Dispose does not stop it a second
		/// time.
		/// </summary>
		private bool stopped;

		public ApplicationHostTests()
		{
			var folder = Directory.CreateDirectory(Path.Combine(root, "apps", "sample")).FullName;
			var assembly = typeof(SampleApplication).Assembly.Location;
			File.Copy(assembly, Path.Combine(folder, Path.GetFileName(assembly)));
			File.WriteAllText(Path.Combine(folder, "appdef.xml"),
				$"<application><guid>{AppGuid}</guid><name>Sample</name><version>1.0</version><description>Test</description><publisher>Test</publisher>" +
				$"<assembly>{Path.GetFileName(assembly)}</assembly><class>{typeof(SampleApplication).FullName}</class></application>");
			RootDomain.Resolve();
			server = new ApplicationServer(Path.Combine(root, "apps"), Path.Combine(root, "data"));
			server.Start();
		}

		public void Dispose()
		{
			if (!stopped)
				server.Stop();
			Directory.Delete(root, true);
		}

		private string Call(string method, string input) => server.ExecuteExtensionMethod(AppGuid, EchoService.ServiceGuid.ToString(), "", method, input);

		[Fact]
		public void StartLoadsTheApplicationIntoADomainOfItsOwnAndInitializesIt()
		{
			var domain = server.Host.GetRemoteDomainByApplicationGuid(AppGuid).AppDomain;
			Assert.NotSame(AppDomain.CurrentDomain, domain);
			Assert.Equal("Sample", domain.FriendlyName);
			Assert.Equal("Echo", server.Host.Applications.Single().Target.Services.Single().Name);
			Assert.Empty(server.DataAccess.ReportedExceptions);
		}

		[Fact]
		public void ExtensionMethodCallReachesTheApplicationAndItsAnswerComesBack()
		{
			Assert.Equal("Sample in Sample: hello", Call("Echo", "hello"));
		}

		[Fact]
		public void ExceptionInTheApplicationCrossesBackWithItsTypeAndStack()
		{
			var ex = Assert.Throws<InvalidOperationException>(() => Call("Fail", "bad input"));
			Assert.Equal("Failed: bad input", ex.Message);
			// The stack trace still names the application's method, so it survives the trip back
			// from the application's domain.
			Assert.Contains("EchoService.ExecuteExtensionMethod", ex.StackTrace);
		}

		[Fact]
		public void StopUnloadsTheApplicationDomains()
		{
			var domain = server.Host.GetRemoteDomainByApplicationGuid(AppGuid).AppDomain;
			server.Stop();
			stopped = true;
			// Touching the old domain throws once it is unloaded, which is how the test sees the
			// unload.
			Assert.Throws<AppDomainUnloadedException>(() => domain.FriendlyName);
			// After Stop, the application is no longer known, so a call fails instead of reaching
			// it.
			Assert.Contains("has no extension", Assert.Throws<Exception>(() => Call("Echo", "after stop")).Message);
		}
	}
}
