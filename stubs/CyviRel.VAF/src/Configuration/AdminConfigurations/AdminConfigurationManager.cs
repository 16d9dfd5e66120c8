// Stand-in for the vault application framework (see README): the admin tool's configuration domains. The
// admin tool calls a vault extension method with [domainPath, command, ...]; the manager finds the root node
// of the path and runs the command on it, answering JSON.
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.VAF.Configuration
{
	public static class ConfigurationDomain
	{
		[Flags]
		public enum Capabilities
		{
			None = 0, CanProvideInstanceName = 1, CanProvideResourceName = 2, CanReadConfiguration = 4, CanWriteConfiguration = 8,
			CanProvideConfigurationSchema = 16, CanImport = 32, CanParseXML = 64, CanExportXML = 128, CanValidate = 256,
			CanGenerateReport = 512,
			CanCreateDeleteSubnodes = 1024, CanDisplayDashboard = 2048, Dashboard = CanDisplayDashboard, CanModifyConfiguration = 4096,
			HasCommands = 8192, Commands = HasCommands, Acceptor = 16384,
			HandleCommands = HasCommands, ProvideConfiguration = CanReadConfiguration | CanWriteConfiguration, ProvideSubDomainNodes = Acceptor,
			ProvideDashboards = CanDisplayDashboard, ProvideDescription = 32768, ProvideLabel = 65536, ProvideStatusSummary = 131072,
			/// <summary>The service takes no configurations of its own: only object types mapped to it use it.</summary>
			OnlyMappedServices = 262144,
		}

		/// <summary>The named-value namespaces the domains keep their configurations in.</summary>
		public static class DefaultNamespaces
		{
			public const string ConnectorDomains = "ConnectorDomains";
			public const string ProviderDomains = "ProviderDomains";
		}
	}
}

namespace CyviRel.VAF.Configuration.AdminConfigurations
{
	/// <summary>A configuration domain the admin tool shows as a node.</summary>
	public interface IConfigurationDomainNode
	{
		ConfigurationDomain.Capabilities GetCapabilities();
		string GetID();
		string GetName(IConfigurationRequestContext context);
		string GetDescription(IConfigurationRequestContext context);
		int GetSortPriority(IConfigurationRequestContext context);
		string GetDashboardContent(IConfigurationRequestContext context);
		string GetConfiguration(IConfigurationRequestContext context);
		void SaveConfiguration(IConfigurationRequestContext context, string configuration, ClientOperations clientOps);
		Schema GetConfigurationSchema(IConfigurationRequestContext context);
		IEnumerable<ValidationFinding> Validate(IConfigurationRequestContext context, string configuration = null);
		IEnumerable<CustomDomainCommand> GetCommands(IConfigurationRequestContext context);
	}

	public class DomainNodeLocation
	{
		public IConfigurationDomainNode Node { get; }

		public DomainNodeLocation(IConfigurationDomainNode node)
		{
			Node = node;
		}

		public DomainNodeLocation(IConfigurationDomainNode node, DomainNodeLocation parent) : this(node) => Parent = parent;

		/// <summary>The location of the node's parent; null for a root node.</summary>
		public DomainNodeLocation Parent { get; }

		public DomainNodeLocation CreateSubNodeLocation(IConfigurationDomainNode node) => new DomainNodeLocation(node, this);
	}

	/// <summary>Answers the admin tool's requests on the root nodes through one vault extension method.</summary>
	public class ExtensionMethodAdminConfigurationManager : IDisposable
	{
		public Vault Vault { get; }
		public string Namespace { get; }
		/// <summary>The vault extension method through which the admin tool calls this manager.</summary>
		public string ExtensionMethod { get; }
		public List<IConfigurationDomainNode> RootNodes { get; set; } = new List<IConfigurationDomainNode>();

		public ExtensionMethodAdminConfigurationManager(Vault vault, object application, string registrationNamespace, string extensionMethod)
		{
			Vault = vault;
			Namespace = registrationNamespace;
			ExtensionMethod = extensionMethod;
		}

		/// <summary>The reference by which the admin tool names the node in its requests: its path.</summary>
		public virtual string GetNodeReference(DomainNodeLocation nodeLocation) => nodeLocation.Node.GetID();

		/// <summary>
		/// Runs a command on the node of the path: GetDomain lists the root nodes; GetConfiguration, SaveConfiguration
		/// (the configuration as the first argument), GetConfigurationSchema, Validate (optionally a configuration),
		/// GetDashboardContent and GetCommands are the node's; any other command is a custom command.
		/// </summary>
		public string ProcessRequest(IConfigurationRequestContext context, string domainPath, string domainCommand, string[] parameters)
		{
			parameters = parameters ?? new string[0];
			if (domainCommand == "GetDomain")
				return JsonConvert.SerializeObject(RootNodes.OrderBy(n => n.GetSortPriority(context)).Select(n => new
				{
					ID = n.GetID(),
					Name = n.GetName(context),
					Description = n.GetDescription(context),
					Capabilities = n.GetCapabilities(),
				}));
			var location = new DomainNodeLocation(RootNodes.FirstOrDefault(n => n.GetID() == domainPath)
				?? throw new ArgumentException($"No configuration domain '{domainPath}'."));
			var node = location.Node;
			switch (domainCommand)
			{
				case "GetConfiguration":
					return node.GetConfiguration(context);
				case "SaveConfiguration":
					var clientOps = new ClientOperations(this, context, location);
					node.SaveConfiguration(context, parameters.FirstOrDefault(), clientOps);
					return JsonConvert.SerializeObject(clientOps.GetResponse());
				case "GetConfigurationSchema":
					return JsonConvert.SerializeObject(node.GetConfigurationSchema(context), SchemaGenerator.SerializerSettings);
				case "Validate":
					return JsonConvert.SerializeObject(node.Validate(context, parameters.FirstOrDefault()).ToList());
				case "GetDashboardContent":
					return node.GetDashboardContent(context);
				case "GetCommands":
					return JsonConvert.SerializeObject(node.GetCommands(context).Select(c => new CustomDomainCommandInfo { ID = c.ID, DisplayName = c.DisplayName }));
				default:
					return JsonConvert.SerializeObject(ExecuteCustomCommand(context, location, domainCommand, parameters));
			}
		}

		/// <summary>Runs the node's command with the ID and answers what it sent back.</summary>
		public virtual ConfigurationDomainCommandResponse ExecuteCustomCommand(IConfigurationRequestContext context, DomainNodeLocation nodeLocation, string commandId, params string[] args)
		{
			var command = nodeLocation.Node.GetCommands(context).FirstOrDefault(c => c.ID == commandId)
				?? throw new ArgumentException($"The configuration domain '{nodeLocation.Node.GetID()}' has no command '{commandId}'.");
			var clientOps = new ClientOperations(this, context, nodeLocation);
			command.Execute(context, clientOps);
			return clientOps.GetResponse();
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
