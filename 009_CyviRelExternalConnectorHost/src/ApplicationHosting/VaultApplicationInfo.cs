using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility.Applications;
using CyviRelAPI;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting
{
	/// <summary>
	/// Information about a Vault application extension.
	/// </summary>
	/// <remarks>Not to be confused with <see cref="ApplicationInfo"/>, which is information about an application extension.</remarks>
	[Serializable]
	public class VaultApplicationInfo : IApplicationContext
	{
		/// <summary>
		/// Not serialized because a sponsor belongs to one domain. A new one is built after
		/// deserialization in the receiving domain.
		/// </summary>
		[NonSerialized]
		private Sponsor sponsor;


		/// <summary>
		/// Standard constructor.
		/// </summary>
		public VaultApplicationInfo(
			Guid guid,
			string name,
			string version,
			string description,
			string publisher,
			bool multiServerCompatible,
			string assembly,
			string className,
			string rootPath,
			string tempPath,
			string licenseCode,
			List<ApplicationDependency> depedentApplications,
			string logPath,
			string logPathRoot,
			bool isSignedAndVerified
		)
		{
			this.ApplicationInfo = new ApplicationInfo(guid, name, version, description, publisher, multiServerCompatible);
			// A null dependency list leaves ApplicationDependencies as ApplicationInfo sets it. An
			// empty list gives an empty converted list.
			if (depedentApplications != null)
			{
				// Dependencies keep only guid, name and version. Description and publisher become
				// null and multi-server compatibility becomes false.
				var converted =
					depedentApplications
					.Select(dependency => new ApplicationInfo(dependency.Guid, dependency.Name, dependency.Version, null, null, false))
					.ToList();
				this.ApplicationInfo.ApplicationDependencies = converted;
			}
			this.AssemblyPath = assembly;
			this.ApplicationClassName = className;
			this.Path = rootPath;
			this.TempPath = tempPath;
			this.LicenseCode = licenseCode;
			this.LogPath = logPath;
			this.LogPathRoot = logPathRoot;
			this.IsSignedAndVerified = isSignedAndVerified;
		}

		/// <summary>
		/// Information about the application, i.e. the application extension itself.
		/// </summary>
		/// <remarks>Note that the same application extension may be present on multiple vaults. This refers to the extension itself.</remarks>
		public ApplicationInfo ApplicationInfo { get; }

		/// <inheritdoc/>
		public Guid Guid => this.ApplicationInfo.Guid;
		/// <inheritdoc/>
		public string Name => this.ApplicationInfo.Name;
		/// <inheritdoc/>
		public string Path { get; }
		/// <inheritdoc/>
		public string TempPath { get; }
		/// <inheritdoc/>
		public string LogPath { get; }
		/// <inheritdoc/>
		public string LogPathRoot { get; }
		/// <inheritdoc/>
		public string LicenseCode { get; internal set; }
		/// <inheritdoc/>
		public Vault PermanentVault { get; internal set; }
		/// <inheritdoc/>
		public IServerAccess ServerAccess { get; internal set; }

		/// <summary>Full path of the assembly.</summary>
		public string AssemblyPath { get; set; }
		/// <summary>Name of the application's main class.</summary>
		public string ApplicationClassName { get; set; }


		/// <summary>
		/// If true, it means that we have verified that this vault application is signed by the vendor directly or has a valid parent signature.
		/// </summary>
		/// <remarks>
		/// In this occasion we have already established a trust with the vault application through a handshake, hence the AdminToken is deemed to be secure
		/// </remarks>
		public bool IsSignedAndVerified { get; internal set; }

		/// <summary>
		/// Runs on the receiving side so the remote vault and server access proxies are kept alive
		/// by a lease sponsor. Either may be null or not a MarshalByRefObject, in which case a null
		/// is passed to Register.
		/// </summary>
		[OnDeserialized]
		protected void OnDeserialized(StreamingContext context)
		{
			this.sponsor = new Sponsor();
			this.sponsor.Register(this.PermanentVault as MarshalByRefObject);
			this.sponsor.Register(this.ServerAccess as MarshalByRefObject);
		}
	}
}
