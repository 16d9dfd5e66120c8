using System;
using System.IO;
using System.Linq;
using CyviRel.AinoMetadata;
using CyviRelAPI;
using VaultServer.Mono;
using Xunit;

namespace Backend.Mono.Tests.AinoMetadata
{
	/// <summary>028 installed in the vault server stand-in's applications folder and started as the server starts it.</summary>
	public class AinoMetadataStartTests : IDisposable
	{
		/// <summary>
		/// A fixed GUID, written into the appdef and used to look the application and its domain
		/// up.
		/// </summary>
		private static readonly Guid AppGuid = new Guid("5f0c7a52-8d1e-4b7a-9a51-3c2e6f0d4b18");
		private readonly string root = Path.Combine(Path.GetTempPath(), "AinoMetadataStartTests-" + Guid.NewGuid().ToString("N"));
		private readonly ApplicationServer server;

		public AinoMetadataStartTests()
		{
			var folder = Directory.CreateDirectory(Path.Combine(root, "apps", "aino")).FullName;
			foreach (var file in Directory.GetFiles(Path.GetDirectoryName(typeof(AinoMetadataApplication).Assembly.Location), "*.dll"))
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
			File.WriteAllText(Path.Combine(folder, "appdef.xml"),
				$"<application><guid>{AppGuid}</guid><name>Aino Metadata</name><version>25.12.1</version><description>Test</description><publisher>Test</publisher>" +
				$"<assembly>CyviRel.AinoMetadata.dll</assembly><class>{typeof(AinoMetadataApplication).FullName}</class></application>");
			RootDomain.Resolve();
			server = new ApplicationServer(Path.Combine(root, "apps"), Path.Combine(root, "data"));
			server.Start();
		}

		public void Dispose()
		{
			server.Stop();
			Directory.Delete(root, true);
		}

		[Fact]
		public void ApplicationStartsInItsDomainButItsLicenceRefusesAndNoIntelligenceServiceHostIsMade()
		{
			var service = server.Host.Applications.Single().Target.Services.Single();
			// The service's GUID is a constant of the application, unlike the application GUID
			// written here.
			Assert.Equal(new Guid("497182E0-8E3C-4903-B22A-14F35E422AED"), service.Guid);
			Assert.NotSame(AppDomain.CurrentDomain, server.Host.GetRemoteDomainByApplicationGuid(AppGuid).AppDomain);
			Assert.Empty(server.DataAccess.ReportedExceptions);

			// Without a licence the status is None, and any licence string gives LicenseError.
			Assert.Equal(MFApplicationLicenseStatus.MFApplicationLicenseStatusNone, server.Host.GetApplicationLicenseStatus(AppGuid, null));
			Assert.Equal(MFApplicationLicenseStatus.MFApplicationLicenseStatusLicenseError, server.Host.GetApplicationLicenseStatus(AppGuid, "any licence"));
			Assert.Null(server.Host.IntelligenceServiceHost);
			Assert.Empty(server.ServiceHosts);
			// Its dashboard's commands still reach it as vault extension methods.
			Assert.StartsWith("[", server.ExecuteExtensionMethod(AppGuid, service.Guid.ToString(), "", "Logging.ShowLatestLogEntries", ""));
		}
	}
}
