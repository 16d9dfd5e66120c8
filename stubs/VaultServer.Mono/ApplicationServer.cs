// Stand-in for the vault server (see README): what the server does with the connector host for one vault. It
// creates ApplicationHost, starts it on an in-memory vault, initializes the applications installed in a folder
// (a sub-folder each, described by its appdef.xml), has the service hosts updated, passes users' extension method
// calls to it, and stops it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationServiceHosts;
using CyviRelAPI;

namespace VaultServer.Mono
{
	public sealed class ApplicationServer
	{
		/// <param name="applicationsFolder">One sub-folder an application: its appdef.xml (guid, name, version,
		/// description, publisher, assembly, class) and its assembly.</param>
		/// <param name="dataFolder">Where the vault's temporary files and application logs go.</param>
		public ApplicationServer(string applicationsFolder, string dataFolder)
		{
			this.ApplicationsFolder = applicationsFolder;
			this.Vault = this.Store.LogIn(1);
			this.DataAccess = new ServerVaultDataAccess(this.Vault, dataFolder);
		}

		public string ApplicationsFolder { get; }
		public VaultStore Store { get; } = new VaultStore { Name = "Sample" };
		/// <summary>The administrator's session: the permanent and system administrator's vault.</summary>
		public Vault Vault { get; }
		public ServerVaultDataAccess DataAccess { get; }
		public ApplicationHost Host { get; } = new ApplicationHost();
		public List<IServiceHost> ServiceHosts { get; private set; }

		public void Start()
		{
			this.Host.Start(this.Vault, new CallInformation[0], this.DataAccess, null);
			// The server dispatches an application's calls of the vault's application extension methods to the host.
			this.Store.ApplicationExtensionMethodDispatcher = (vault, application, extension, instance, method, input) =>
				this.Host.ExecuteExtensionMethod(vault, Guid.Parse(application), extension, instance, method, input);
			this.Host.InitializeApplications(this.ReadApplications(), this.Vault);
			// The stand-in's licence side refuses: no licence for the intelligent metadata layer.
			this.ServiceHosts = this.Host.UpdateServiceHosts(this.Vault, new ServiceHostInitializationContext());
		}

		/// <summary>A user's call of an application's extension method (the service's GUID as the extension).</summary>
		public string ExecuteExtensionMethod(Guid application, string extension, string instance, string method, string input) =>
			this.Host.ExecuteExtensionMethod(this.Vault, application, extension, instance, method, input);

		public void Stop()
		{
			// Mono's domain unloader can crash collecting what the calls into the domains left behind: collected first.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			this.Host.PrepareToStop();
			this.Host.UninitializeApplications(this.Vault);
			this.Host.Stop();
		}

		private List<VaultApplicationInfo> ReadApplications()
		{
			var applications = new List<VaultApplicationInfo>();
			foreach (var folder in Directory.GetDirectories(this.ApplicationsFolder).OrderBy(f => f))
			{
				var appdef = XDocument.Load(Path.Combine(folder, "appdef.xml")).Root;
				string Value(string name) => appdef.Element(name)?.Value;
				var guid = Guid.Parse(Value("guid"));
				this.DataAccess.GetVaultApplicationLoggingPath(guid.ToString("B").ToUpperInvariant(), out var logPath, out var logPathRoot);
				applications.Add(new VaultApplicationInfo(
					guid, Value("name"), Value("version"), Value("description"), Value("publisher"), false,
					Path.Combine(Path.GetFullPath(folder), Value("assembly")), Value("class"), Path.GetFullPath(folder),
					Directory.CreateDirectory(Path.Combine(this.DataAccess.GetVaultTempFilePath(), guid.ToString("N"))).FullName,
					null, new List<ApplicationDependency>(), logPath, logPathRoot, false));
			}
			return applications;
		}
	}
}
