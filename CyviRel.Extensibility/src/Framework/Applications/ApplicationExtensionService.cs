using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.IntelligenceServices;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.Extensibility.Terminologies;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.Extensibility.Framework.Applications
{
	/// <summary>
	/// An intelligence service of a vault application with one configured instance, whose ID is the service's GUID
	/// (32 lowercase hex digits). The instance's configuration (<see cref="IntelligenceServiceConfiguration{T}"/> as
	/// JSON) is kept in the vault's named-value storage (intelligence services), in the namespace
	/// "application GUID.service GUID.instance ID", as the value "active". A provider is made from it, with its
	/// identifiers resolved against the vault and validated, by <see cref="Construct"/>.
	/// </summary>
	public abstract class ApplicationExtensionService<TProvider, TConfiguration> : MarshalByRefObject, IIntelligenceService, IExtensionMethodTarget
		where TProvider : class, IIntelligenceProvider
		where TConfiguration : class, new()
	{
		/// <summary>The name of the stored value that holds an instance's configuration.</summary>
		public const string ActiveConfigurationName = "active";

		/// <summary>The provider made last; null before the first and once it is disposed.</summary>
		protected TProvider activeProviderCanBeNull;

		protected ApplicationExtensionService(IOperationContext operationContext, VaultApplication vaultApplication)
		{
			this.VaultApplication = vaultApplication;
		}

		public VaultApplication VaultApplication { get; }

		protected IApplicationContext ApplicationContext => this.VaultApplication.ApplicationContext;

		public abstract string Name { get; }

		public abstract Guid Guid { get; }

		/// <summary>The ID of the service's instance in the application's configuration.</summary>
		protected abstract string ExtensionInstanceId { get; }

		/// <summary>The configuration editor's namespace the service's configuration is shown in.</summary>
		protected virtual string ConfigurationEditorNamespace => ConfigurationDomain.DefaultNamespaces.ProviderDomains;

		/// <summary>The ID of the service's instance.</summary>
		public string InstanceId => this.Guid.ToString("N").ToLowerInvariant();

		/// <summary>The named-value storage namespace of the instance's configuration.</summary>
		public string ConfigurationNamespace => $"{this.ApplicationContext.Guid.ToString("N").ToLowerInvariant()}.{this.InstanceId}.{this.InstanceId}";

		/// <summary>The configuration a new instance starts from.</summary>
		public virtual string GetDefaultConfigurationString(IOperationContext operationContext, string instance)
		{
			return JsonConvert.SerializeObject(new IntelligenceServiceConfiguration<TConfiguration>());
		}

		/// <summary>The instance's dashboard.</summary>
		public virtual string GetDashboardContent(IOperationContext operationContext, string instance)
		{
			return string.Empty;
		}

		/// <summary>Makes the provider of a configured instance.</summary>
		public abstract IIntelligenceProvider Construct(string instanceName, IntelligenceServiceConfiguration<TConfiguration> config, bool hasConfigurationErrors);

		public virtual ITerminology GetTerminology(IOperationContext operationContext, string providerId)
		{
			return null;
		}

		/// <summary>The service's own checks of a configuration (after the vault structure's).</summary>
		public virtual IEnumerable<ValidationFinding> RunCustomValidation(IOperationContext operationContext, string instance, IntelligenceServiceConfiguration<TConfiguration> newConfiguration)
		{
			return Enumerable.Empty<ValidationFinding>();
		}

		/// <summary>The commands of the service's dashboard.</summary>
		public virtual List<IConfigurationDomainCommand> GetServiceCommands(IOperationContext operationContext)
		{
			return new List<IConfigurationDomainCommand>();
		}

		/// <summary>Runs a command's extension method; the service's own methods override this.</summary>
		public virtual string ExecuteCustomExtensionMethod(IOperationContext operationContext, string instance, string method, Dictionary<string, object> inputs)
		{
			throw new NotSupportedException($"The service {this.Name} has no extension method {method}.");
		}

		/// <summary>The stored configuration of the instance; null where it has none.</summary>
		public IntelligenceServiceConfiguration<TConfiguration> GetConfiguration(Vault vault, string instance)
		{
			var namedValues = vault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFValueTypeIntelligenceService, this.ConfigurationNamespace);
			if (instance != this.InstanceId || !(namedValues.get_Value(ActiveConfigurationName) is string json))
				return null;
			return JsonConvert.DeserializeObject<IntelligenceServiceConfiguration<TConfiguration>>(json);
		}

		/// <summary>Stores the instance's configuration.</summary>
		public void SaveConfiguration(Vault vault, IntelligenceServiceConfiguration<TConfiguration> configuration)
		{
			var namedValues = vault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFValueTypeIntelligenceService, this.ConfigurationNamespace);
			namedValues.set_Value(ActiveConfigurationName, JsonConvert.SerializeObject(configuration));
			vault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFValueTypeIntelligenceService, this.ConfigurationNamespace, namedValues);
		}

		/// <summary>
		/// Resolves the configuration's identifiers against the vault, checks them against its structure and runs the
		/// service's own checks.
		/// </summary>
		public IList<ValidationFinding> ValidateConfiguration(IOperationContext operationContext, string instance, IntelligenceServiceConfiguration<TConfiguration> configuration)
		{
			var vault = operationContext.TransactionVault;
			IdentifierResolver.Resolve(vault, configuration);
			var result = new ValidationResultForValidation();
			new MetadataStructureValidator().ValidateItem(vault, instance, configuration.CustomConfiguration, result);
			var findings = result.GetAsValidationFindings().ToList();
			findings.AddRange(this.RunCustomValidation(operationContext, instance, configuration));
			return findings;
		}

		public IEnumerable<string> GetConfiguredInstances()
		{
			return this.GetConfiguration(this.ApplicationContext.PermanentVault, this.InstanceId) == null
				? new string[0]
				: new[] { this.InstanceId };
		}

		public bool IsProviderEnabled(IOperationContext operationContext, string instanceId)
		{
			return this.GetConfiguration(operationContext.TransactionVault, instanceId)?.Declaration?.Enabled == true;
		}

		public IIntelligenceProvider CreateProvider(IOperationContext operationContext, string instanceId)
		{
			var configuration = this.GetConfiguration(operationContext.TransactionVault, instanceId)
				?? throw new ArgumentException($"The instance {instanceId} of {this.Name} is not configured.");
			var findings = this.ValidateConfiguration(operationContext, instanceId, configuration);
			bool hasConfigurationErrors = findings.Any(f => f.Type == ValidationFindingType.Error || f.Type == ValidationFindingType.Critical || f.Type == ValidationFindingType.Exception);
			return this.Construct(instanceId, configuration, hasConfigurationErrors);
		}

		/// <summary>
		/// A vault extension method called on the service (the commands of its dashboard): the input, a JSON object of
		/// named values (or nothing), goes to <see cref="ExecuteCustomExtensionMethod"/>.
		/// </summary>
		public string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input)
		{
			var inputs = string.IsNullOrWhiteSpace(input)
				? new Dictionary<string, object>()
				: JsonConvert.DeserializeObject<Dictionary<string, object>>(input);
			return this.ExecuteCustomExtensionMethod(operationContext, instance, method, inputs);
		}

		/// <summary>The service's methods are its administrators': the caller must have full control of the vault.</summary>
		public bool CheckExtensionMethodAccess(IOperationContext operationContext, string instance, string method)
		{
			var vault = operationContext.TransactionVault;
			return vault != null
				&& (vault.UserOperations.GetUserAccount(vault.CurrentLoggedInUserID).VaultRoles & MFUserAccountVaultRole.MFUserAccountVaultRoleFullControl) != 0;
		}

		public override object InitializeLifetimeService() => null;
	}
}
