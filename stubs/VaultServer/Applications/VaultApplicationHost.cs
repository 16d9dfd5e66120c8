// Stand-in for the vault server (see README): its part for vault applications. It loads an application's
// assembly, creates the application and starts it on the in-memory vault with its configuration from
// named-value storage, and runs its admin commands and dashboard as the admin tool would.
using CyviRel.VAF;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace VaultServer.Applications
{
	using Vault = CyviRelAPI.Vault;

	public class VaultApplicationHost : IConfigurationRequestContext
	{
		/// <summary>The administrator's session, in which the application runs and the admin tool works.</summary>
		public Vault Vault { get; }

		public int CurrentUserID => Vault.SessionInfo.UserID;

		public VaultApplicationBase Application { get; }

		/// <summary>Loads the application from its assembly and starts it, first storing the configuration if one is given.</summary>
		public VaultApplicationHost(VaultStore store, string assemblyPath, string configurationJson = null)
		{
			Vault = store.LogIn(1);
			var assembly = Assembly.LoadFrom(Path.GetFullPath(assemblyPath));
			var type = assembly.GetExportedTypes().SingleOrDefault(t => typeof(VaultApplicationBase).IsAssignableFrom(t) && !t.IsAbstract)
				?? throw new ArgumentException($"{assemblyPath} holds no vault application.");
			Application = (VaultApplicationBase)Activator.CreateInstance(type);
			if (configurationJson != null)
				StoreConfiguration(configurationJson);
			Application.StartApplication(Vault);
		}

		/// <summary>Stores a new configuration, as the admin tool does on save, and has the application reload it.</summary>
		public void UpdateConfiguration(string configurationJson)
		{
			StoreConfiguration(configurationJson);
			Application.ReloadConfiguration();
		}

		private void StoreConfiguration(string configurationJson)
		{
			var values = new NamedValuesClass();
			values[VaultApplicationBase.ConfigurationName] = configurationJson;
			Vault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, Application.ConfigurationNamespace, values);
		}

		public List<CustomDomainCommand> GetCommands() => Application.GetCommands(this).ToList();

		/// <summary>Runs the command with the ID and returns the directives it sent back.</summary>
		public List<Directive> RunCommand(string id)
		{
			var command = GetCommands().FirstOrDefault(c => c.ID == id) ?? throw new ArgumentException($"The application has no command '{id}'.");
			var clientOps = new ClientOperations();
			command.Execute(this, clientOps);
			return clientOps.Directives;
		}

		public string GetDashboard() => Application.GetDashboardContent(this);
	}
}
