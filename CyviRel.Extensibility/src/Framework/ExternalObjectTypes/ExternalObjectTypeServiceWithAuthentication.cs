using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyviRel.Extensibility.Framework.ExternalObjectTypes
{
	/// <summary>
	/// Base of an external object type service whose connections may authenticate to their source. Each object
	/// type whose connection string names the service ("{service GUID};Config=instance", or only the GUID, the
	/// object type's ID then naming the instance) is a connection of the service; an instance's configuration is
	/// kept in the vault's named-value storage, under the instance's domain ID.
	/// </summary>
	public abstract class ExternalObjectTypeServiceWithAuthentication<TConfiguration>
		: MarshalByRefObject, IExternalObjectTypeService, IAuthenticationDataSupport, IExtensionMethodTarget
		where TConfiguration : ExternalObjectTypeConfiguration, new()
	{
		/// <summary>The named value an instance's configuration is kept under.</summary>
		public const string ConfigurationKey = "configuration";

		/// <summary>The extension method that validates an instance's configuration.</summary>
		public const string ValidateConfigurationMethod = "ValidateConfiguration";

		/// <summary>The extension method that lists the service's commands (or an instance's, with an instance).</summary>
		public const string GetCommandsMethod = "GetCommands";

		private readonly Dictionary<string, AuthenticationData> authenticationData = new Dictionary<string, AuthenticationData>();
		private readonly Dictionary<string, IAuthenticationDataStore> authenticationDataStores = new Dictionary<string, IAuthenticationDataStore>();

		protected ExternalObjectTypeServiceWithAuthentication(IOperationContext operationContext, VaultApplication vaultApplication)
		{
			this.VaultApplication = vaultApplication;
		}

		public abstract string Name { get; }
		public abstract Guid Guid { get; }

		public VaultApplication VaultApplication { get; }
		public IApplicationContext ApplicationContext => this.VaultApplication.ApplicationContext;

		public virtual UserLevel SetupUserLevel => UserLevel.AdministratorOnly;

		#region Connections and configurations

		/// <summary>The object types whose connection strings name this service, with their instances.</summary>
		private List<(int ObjectTypeId, string Instance)> ConnectedObjectTypes()
		{
			var connected = new List<(int, string)>();
			foreach (ObjTypeAdmin objectType in this.ApplicationContext.PermanentVault.ObjectTypeOperations.GetObjectTypesAdmin())
			{
				ConnectionStringHelper.Split(objectType.ConnectionString, out var serviceGuid, out var options);
				if (!Guid.TryParse(serviceGuid, out var guid) || guid != this.Guid)
					continue;
				connected.Add((objectType.ObjectType.ID, InstanceFromOptions(options) ?? objectType.ObjectType.ID.ToString()));
			}
			return connected;
		}

		private static string InstanceFromOptions(string options)
		{
			ConnectionStringHelper.Split(options, new[] { "Config" }, out var values, out _);
			return string.IsNullOrEmpty(values[0]) ? null : values[0];
		}

		private string InstanceOf(long objectTypeId) =>
			this.ConnectedObjectTypes().Where(c => c.ObjectTypeId == objectTypeId).Select(c => c.Instance).FirstOrDefault();

		public IEnumerable<string> GetConnectionIds(IOperationContext operationContext, bool configuredConnectionsOnly) =>
			this.ConnectedObjectTypes().Select(c => c.Instance).Distinct().ToList();

		public IEnumerable<int> GetConfiguredObjectTypeIds() => this.ConnectedObjectTypes().Select(c => c.ObjectTypeId).ToList();

		/// <summary>"{application}.{service}.{instance}" (GUIDs without braces): the last part is the instance.</summary>
		public string GetDomainId(string instanceId) =>
			$"{this.ApplicationContext.Guid:N}.{this.Guid:N}.{instanceId}";

		public virtual string GetInitialPageToOpen() => "dashboard";

		/// <summary>
		/// The instance's stored configuration, its object type filled in from the vault where it names none. With
		/// none stored, a new one, upgraded from the object type's own settings where the type has them.
		/// </summary>
		public TConfiguration LoadConfiguration(string instance)
		{
			var vault = this.ApplicationContext.PermanentVault;
			var json = vault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, this.GetDomainId(instance))[ConfigurationKey] as string;
			var config = this.ForInstance(string.IsNullOrEmpty(json) ? new TConfiguration() : JsonConvert.DeserializeObject<TConfiguration>(json), instance);
			var connected = config.Declaration.ObjectTypeId;
			if (string.IsNullOrEmpty(json) && connected != null)
			{
				var objectTypeAdmin = vault.ObjectTypeOperations.GetObjectTypesAdmin().FirstOrDefault(t => t.ObjectType.ID == connected);
				if (!string.IsNullOrEmpty(objectTypeAdmin?.SelectStatement))
					this.UpgradeConfigFromObjectType(objectTypeAdmin, ref config);
			}
			return config;
		}

		/// <summary>The configuration with the instance's object type where it names none.</summary>
		private TConfiguration ForInstance(TConfiguration config, string instance)
		{
			if (config.Declaration == null)
				config.Declaration = new ExternalObjectTypeDeclaration();
			if (config.Declaration.ObjectTypeId == null)
				config.Declaration.ObjectTypeId = this.ConnectedObjectTypes().Where(c => c.Instance == instance).Select(c => (int?)c.ObjectTypeId).FirstOrDefault();
			return config;
		}

		/// <summary>The configuration the inputs give ("configuration"), else the instance's latest one.</summary>
		protected TConfiguration ConfigFromInput(IOperationContext operationContext, string instance, Dictionary<string, object> inputs)
		{
			if (inputs != null && inputs.TryGetValue("configuration", out var configuration) && configuration != null)
				return this.ForInstance(configuration is JToken token ? token.ToObject<TConfiguration>() : JsonConvert.DeserializeObject<TConfiguration>(configuration.ToString()), instance);
			return this.LoadConfiguration(instance);
		}

		/// <summary>Fills a new configuration from the object type's settings of the older kind.</summary>
		protected virtual void UpgradeConfigFromObjectType(ObjTypeAdmin objTypeAdmin, ref TConfiguration config)
		{
		}

		public void GetConfigurationInfo(IOperationContext operationContext, long objectType, out string domainId, out string message)
		{
			var instance = this.InstanceOf(objectType);
			if (instance == null)
			{
				domainId = string.Empty;
				message = $"No connection of {this.Name} serves the object type {objectType}.";
				return;
			}
			domainId = this.GetDomainId(instance);
			message = this.GetCustomInfoMessage(new ConfiguredInstanceData<ExternalObjectTypeConfiguration>(instance, this.LoadConfiguration(instance)));
		}

		/// <summary>The message the admin tool shows of a connection.</summary>
		public virtual string GetCustomInfoMessage(ConfiguredInstanceData<ExternalObjectTypeConfiguration> connection) =>
			connection.Configuration.DisplayName ?? connection.InstanceId;

		#endregion

		#region Opening connections

		public IExternalObjectTypeConnection OpenConnection(IOperationContext operationContext, long objectTypeId, string connectionString, bool placeholderOnly = false)
		{
			var instance = InstanceFromOptions(connectionString) ?? this.InstanceOf(objectTypeId)
				?? throw new ArgumentException($"No connection of {this.Name} serves the object type {objectTypeId}.");
			var config = this.LoadConfiguration(instance);
			config.PlaceholderOnly |= placeholderOnly;
			return this.Open(config, null);
		}

		public IExternalObjectTypeConnection OpenConnection(IOperationContext operationContext, string instanceId, AuthenticationData authenticationData = null) =>
			this.Open(this.LoadConfiguration(instanceId), authenticationData);

		private IExternalObjectTypeConnection Open(TConfiguration config, AuthenticationData authenticationData)
		{
			// Without batched refresh the host gets all items in one batch.
			if (!this.UseBatchedRefresh(config))
				config.Declaration.GetItemBatchSize = int.MaxValue;
			return this.OpenConnection(config, this.VaultApplication.StopToken, authenticationData);
		}

		/// <summary>Opens a connection with the configuration (and the user's authentication, where given).</summary>
		public abstract IExternalObjectTypeConnection OpenConnection(TConfiguration config, CancellationToken stopToken, AuthenticationData authenticationData = null);

		/// <summary>Does the configuration have the source read in batches?</summary>
		protected virtual bool UseBatchedRefresh(TConfiguration config) => false;

		#endregion

		#region Authentication

		public AuthenticationInfoCollection GetSupportedAuthentications(IOperationContext operationContext, string instanceId, AuthenticationReason reason) =>
			this.GetSupportedAuthentications(this.LoadConfiguration(instanceId), instanceId, reason);

		public virtual AuthenticationInfoCollection GetSupportedAuthentications(TConfiguration config, string instanceId, AuthenticationReason reason) =>
			new AuthenticationInfoCollection();

		public void SetAuthenticationData(string instanceId, AuthenticationData authenticationData)
		{
			lock (this.authenticationData)
				this.authenticationData[instanceId] = authenticationData;
		}

		public void SetAuthenticationDataStore(string instanceId, IAuthenticationDataStore authenticationDataStore)
		{
			lock (this.authenticationDataStores)
				this.authenticationDataStores[instanceId] = authenticationDataStore;
		}

		/// <summary>The authentication given for the object type's connection, else the one its store keeps.</summary>
		protected bool TryGetAuthenticationData(int objectTypeId, out AuthenticationData data)
		{
			data = null;
			var instance = this.InstanceOf(objectTypeId);
			if (instance == null)
				return false;
			lock (this.authenticationData)
				if (this.authenticationData.TryGetValue(instance, out data) && data != null)
					return true;
			IAuthenticationDataStore store;
			lock (this.authenticationDataStores)
				this.authenticationDataStores.TryGetValue(instance, out store);
			data = store?.RetrieveAuthenticationData(this.GetSupportedAuthentications(this.LoadConfiguration(instance), instance, AuthenticationReason.CommonAccountAccess));
			return data != null;
		}

		#endregion

		#region Admin tool: validation, commands, extension methods

		public virtual ConfigurationDomain.Capabilities GetServiceSubDomainCapabilities() =>
			ConfigurationDomain.Capabilities.ProvideConfiguration | ConfigurationDomain.Capabilities.CanValidate |
			ConfigurationDomain.Capabilities.HasCommands | ConfigurationDomain.Capabilities.ProvideDashboards;

		/// <summary>Findings of the configuration beyond what the framework checks.</summary>
		public virtual IEnumerable<ValidationFinding> RunCustomValidation(IOperationContext operationContext, string instance, TConfiguration config)
		{
			yield break;
		}

		public virtual List<IConfigurationDomainCommand> GetServiceCommands(IOperationContext operationContext) => new List<IConfigurationDomainCommand>();

		public virtual List<IConfigurationDomainCommand> GetServiceSubDomainCommands(string instance) => new List<IConfigurationDomainCommand>();

		/// <summary>The call of the service's extension method <paramref name="method"/> for the instance.</summary>
		protected ExtendedVaultExtensionMethodCall GetExtendedVaultExtensionMethodCall(string instance, string method, Dictionary<string, object> parameters = null) =>
			new ExtendedVaultExtensionMethodCall
			{
				Method = method,
				ApplicationGuid = this.ApplicationContext?.Guid.ToString("B"),
				Service = this.Guid.ToString("B"),
				Instance = instance,
				Input = parameters ?? new Dictionary<string, object>(),
			};

		public virtual bool CheckExtensionMethodAccess(IOperationContext operationContext, string instance, string method) => true;

		/// <summary>
		/// The admin tool's calls: validation of the instance's configuration (findings as JSON), the commands, and
		/// the service's own methods, whose input is a JSON object of named inputs.
		/// </summary>
		public string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input)
		{
			switch (method)
			{
				case ValidateConfigurationMethod:
					var config = string.IsNullOrWhiteSpace(input) ? this.LoadConfiguration(instance) : this.ForInstance(JsonConvert.DeserializeObject<TConfiguration>(input), instance);
					return JsonConvert.SerializeObject(this.RunCustomValidation(operationContext, instance, config).ToList());
				case GetCommandsMethod:
					return JsonConvert.SerializeObject(string.IsNullOrEmpty(instance) ? this.GetServiceCommands(operationContext) : this.GetServiceSubDomainCommands(instance));
				default:
					var inputs = string.IsNullOrWhiteSpace(input) ? new Dictionary<string, object>() : JsonConvert.DeserializeObject<Dictionary<string, object>>(input);
					return this.ExecuteCustomExtensionMethod(operationContext, instance, method, inputs);
			}
		}

		public virtual string ExecuteCustomExtensionMethod(IOperationContext operationContext, string instance, string method, Dictionary<string, object> inputs) =>
			throw new NotSupportedException($"{this.Name} has no method {method}.");

		#endregion

		/// <summary>The host holds the service as long as the application runs: no lease expiry.</summary>
		public override object InitializeLifetimeService() => null;
	}
}
