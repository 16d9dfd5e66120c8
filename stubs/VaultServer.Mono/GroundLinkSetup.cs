// Stand-in for the vault server (see README): what the server holds that makes the connector host start in a
// GroundLink mode. The ground side is a vault the server marks as a GroundLink proxy; each agent's settings are the
// configuration the administrator saved in the vault (its named values), which the in-memory vault holds only once
// given at the start. The cloud agent mode itself is the server's registry value, set outside this program.
using System;
using System.IO;
using System.Linq;
using CyviRel.Common;
using CyviRel.ExternalConnectorHost.GroundLink;
using CyviRel.ExternalConnectorHost.GroundLink.CloudAgent;
using CyviRel.ExternalConnectorHost.GroundLink.Configuration;
using CyviRel.ExternalConnectorHost.GroundLink.GroundAgent;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration;
using CyviRelAPI;

namespace VaultServer.Mono
{
	public static class GroundLinkSetup
	{
		/// <summary>
		/// --vault={guid} (the vault's GUID, which a ground agent's configuration names), --groundlink-proxy (the vault
		/// is a GroundLink proxy), --cloudagent=file and --groundagent=file (the agents' saved configurations, JSON).
		/// </summary>
		public static void Apply(ApplicationServer server, System.Func<string, string> arg, bool proxy)
		{
			server.Store.GUID = arg("vault") ?? server.Store.GUID;
			server.Store.IsGroundLinkProxy = proxy;
			// The server's flag: ground applications hand over all their services, external object types among them.
			FlaggedFeatures.Server.F1942_EOT = true;
			// The cloud agent asks for this when a ground application registers or a service is forgotten.
			server.DataAccess.VaultStructureChanged = () => server.Host.NotifyMetadataStructureChange(server.Vault);
			// The ground agent opens the cloud vault's sessions on the cloud vault server.
			VaultServerEndpoint.Start();
			if (arg("cloudagent") is string cloudAgent)
				Save(server.Vault, new CloudAgentSettingsHelper(), File.ReadAllText(cloudAgent));
			if (arg("groundagent") is string groundAgent)
				Save(server.Vault, new GroundAgentSettingsHelper(), File.ReadAllText(groundAgent));
		}

		/// <summary>
		/// The dashboard of an agent's configuration domain (its node's ID is the agent's application GUID), as the admin
		/// tool shows it, on one line.
		/// </summary>
		public static string Dashboard(ApplicationServer server, Guid application)
		{
			var node = server.Host.Applications.SelectMany(a => a.Target.Services ?? new IService[0]).OfType<IConfigurationDomainNode>()
				.First(n => n.GetID() == application.ToString("D"));
			return node.GetDashboardContent(new ImlConfigurationRequestContext(server.Vault)).Replace("\r", "").Replace("\n", " ");
		}

		/// <summary>
		/// The cloud agent's relayed external object type services, each one's configuration info for the object type as
		/// the server asks its external object type host for a plugin's (the host the cloud agent mode creates, to which
		/// the cloud agent hands its relayed services), on one line ("service: message").
		/// </summary>
		public static string RelayedObjectTypes(ApplicationServer server, long objectType) =>
			string.Join("; ", server.Host.Applications.SelectMany(a => a.Target.Services ?? new IService[0]).OfType<GroundLinkObjectTypeService>().Select(service =>
			{
				server.Host.ExternalObjectTypeHost.GetPluginConnectionInfo(service.Guid, objectType, out var domainId, out var message);
				return service.Name + ": " + message;
			}));

		/// <summary>Keeps the configuration where the agent's settings helper reads it, as the admin tool saves it.</summary>
		private static void Save<TSettings>(Vault vault, SettingsHelper<TSettings> helper, string json) where TSettings : class, new() =>
			new ConfigurationStorageInVault(MFNamedValueType.MFSystemAdminConfiguration).SaveConfigurationData(vault, helper.Namespace, json, helper.Key);
	}
}
