// Stand-in for the vault application framework (see README): an admin-configuration manager whose requests name
// their node by a reference the application resolves, configurations kept in named-value storage and read or
// saved with the Security attributes applied, and what the admin tool asks of nodes.
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace CyviRel.VAF.Configuration.AdminConfigurations
{
	/// <summary>Answers the admin tool's requests on nodes under the registered root nodes.</summary>
	public abstract class AdminConfigurationManagerBase : IDisposable
	{
		private readonly List<IConfigurationDomainNode> rootNodes = new List<IConfigurationDomainNode>();

		protected AdminConfigurationManagerBase(Vault vault, string registrationNamespace)
		{
			Vault = vault;
			RegistrationNamespace = registrationNamespace;
		}

		public Vault Vault { get; }
		public string RegistrationNamespace { get; }
		public IEnumerable<IConfigurationDomainNode> RegisteredRootNodes => rootNodes;

		public void AddRootNode(IConfigurationDomainNode node) => rootNodes.Add(node);

		public abstract string GetNodeReference(DomainNodeLocation nodeLocation);

		public abstract DomainNodeLocation ResolveNodeReference(IConfigurationRequestContext context, string reference);

		public abstract SourceDefinition CreateSourceDefinition(DomainNodeLocation nodeLocation, BuiltInDomainCommand command, params string[] argNames);

		public abstract SourceDefinition CreateReadWriteConfigurationSourceDefinition(DomainNodeLocation nodeLocation);

		public abstract MethodSourceDefinition CreateCommandMethodSource(DomainNodeLocation nodeLocation, string commandId);

		/// <summary>
		/// Runs the command on the node the reference names: TEXT answers its configuration ({"text": ...}), TEXTSAVE
		/// saves the first argument; any other command is the node's command with that ID. Answers JSON.
		/// </summary>
		public string ProcessRequest(IConfigurationRequestContext context, string reference, string command, string[] args)
		{
			var location = ResolveNodeReference(context, reference);
			if (command == nameof(BuiltInDomainCommand.TEXT))
				return JsonConvert.SerializeObject(new { text = location.Node.GetConfiguration(context) });
			if (command == nameof(BuiltInDomainCommand.TEXTSAVE))
				return JsonConvert.SerializeObject(SaveConfiguration(context, location, args?.FirstOrDefault()));
			var custom = location.Node.GetCommands(context).FirstOrDefault(c => c.ID == command)
				?? throw new ArgumentException($"The configuration domain '{location.Node.GetID()}' has no command '{command}'.");
			var clientOps = new ClientOperations(context, location);
			custom.Execute(context, clientOps);
			return JsonConvert.SerializeObject(clientOps.GetResponse());
		}

		/// <summary>Saves the node's configuration and answers what the node sent back.</summary>
		public virtual ConfigurationDomainCommandResponse SaveConfiguration(IConfigurationRequestContext context, DomainNodeLocation nodeLocation, string configuration)
		{
			var clientOps = new ClientOperations(context, nodeLocation);
			nodeLocation.Node.SaveConfiguration(context, configuration, clientOps);
			return clientOps.GetResponse();
		}

		public void Dispose()
		{
		}
	}

	public class DomainNodeNotFoundException : Exception
	{
		public DomainNodeNotFoundException(string reference) : base($"No configuration domain node '{reference}'.")
		{
		}
	}

	public static class ConfigurationDomainNodeExtensions
	{
		public static bool IsCapable(this IConfigurationDomainNode node, ConfigurationDomain.Capabilities capability) =>
			(node.GetCapabilities() & capability) == capability;

		/// <summary>The node's sub-nodes, where it offers any (its GetSubDomainNodes method).</summary>
		public static IEnumerable<IConfigurationDomainNode> GetSubDomainNodes(this IConfigurationDomainNode node, IConfigurationRequestContext context) =>
			node.GetType().GetMethod("GetSubDomainNodes", new[] { typeof(IConfigurationRequestContext) })?.Invoke(node, new object[] { context })
				as IEnumerable<IConfigurationDomainNode> ?? Enumerable.Empty<IConfigurationDomainNode>();
	}
}

namespace CyviRel.VAF.Configuration
{
	/// <summary>Configurations kept as named values of one type: a namespace each, a key each.</summary>
	public class ConfigurationStorageInVault
	{
		public ConfigurationStorageInVault(MFNamedValueType type)
		{
			Type = type;
		}

		public MFNamedValueType Type { get; }

		/// <summary>The stored configuration, or null.</summary>
		public string ReadConfigurationData(Vault vault, string ns, string key) =>
			vault.NamedValueStorageOperations.GetNamedValues(Type, ns)[key] as string;

		/// <summary>Is a configuration stored?</summary>
		public bool ReadConfigurationData(Vault vault, string ns, string key, out string data)
		{
			data = ReadConfigurationData(vault, ns, key);
			return data != null;
		}

		public void SaveConfigurationData(Vault vault, string ns, string data, string key)
		{
			var values = new NamedValuesClass();
			values[key] = data;
			vault.NamedValueStorageOperations.SetNamedValues(Type, ns, values);
		}
	}

	/// <summary>A configuration of type <typeparamref name="TSettings"/> in named-value storage, read and saved with its Security attributes applied.</summary>
	public class SecureConfigurationManager<TSettings> where TSettings : class, new()
	{
		public SecureConfigurationManager(string ns, string key, SecurityAttribute.UserLevel defaultLevel, ResourceManager resourceManager = null)
		{
			Namespace = ns;
			Key = key;
			DefaultLevel = defaultLevel;
			ResourceManager = resourceManager;
		}

		public string Namespace { get; }
		public string Key { get; }
		/// <summary>The level that may change members without a Security attribute.</summary>
		public SecurityAttribute.UserLevel DefaultLevel { get; }
		/// <summary>The resources of the schema's labels.</summary>
		public ResourceManager ResourceManager { get; set; }
		protected ConfigurationStorageInVault Storage { get; } = new ConfigurationStorageInVault(MFNamedValueType.MFSystemAdminConfiguration);

		public virtual string LoadText(Vault vault) => Storage.ReadConfigurationData(vault, Namespace, Key) ?? "{}";

		public virtual TSettings Load(Vault vault) => Deserialize(LoadText(vault));

		protected TSettings Deserialize(string json) => JsonConvert.DeserializeObject<TSettings>(json) ?? new TSettings();

		/// <summary>The stored configuration without its passwords.</summary>
		public string LoadRedactedText(IConfigurationRequestContext context) =>
			new SecuritySettings<TSettings>(DefaultLevel).StripPasswords(context, JObject.Parse(LoadText(context.Vault)));

		/// <summary>Saves the configuration, keeping what the user may not change and passwords it leaves out; answers the saved settings.</summary>
		public TSettings SaveRedactedText(IConfigurationRequestContext context, string text)
		{
			var requested = JObject.Parse(text);
			var json = new SecuritySettings<TSettings>(DefaultLevel).EnforceSecurityAttribute(context, JObject.Parse(LoadText(context.Vault)), ref requested);
			Storage.SaveConfigurationData(context.Vault, Namespace, json, Key);
			return Deserialize(json);
		}

		public Schema GetSchema(IConfigurationRequestContext context) =>
			new SchemaGenerator { ResourceManager = ResourceManager, ConfigurationRequestContext = context }.GenerateSchema(typeof(TSettings));
	}
}
