/*
 * Keeps each configured instance of a service as JSON text in the registration vault's
 * system-admin named values, and turns the admin tool's extension-method calls into create, save,
 * remove, dashboard and command operations. ExecuteExtensionMethod parses the input into a
 * dictionary and dispatches on the method name. Create and save parse the "text" entry into the
 * configuration type and reject it on any Error or Blocker finding. Otherwise they store it
 * through ConfigurationManager, record its display name in configurationIds and call the create or
 * change hook; the default change hook builds a component and puts it in ComponentsByInstance, a
 * map guarded by locking on itself. RemoteRef keeps a cross-domain object's lease sponsored until
 * Release.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.IntelligenceServices;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.Extensibility.Framework.Applications
{
	/// <summary>An operation of the application itself, in its permanent vault session.</summary>
	internal class PermanentVaultOperationContext : IOperationContext
	{
		/// <summary>
		/// Only stores the vault it is given; RefreshDashboard passes the permanent vault here so a
		/// dashboard can be built without a caller's operation context.
		/// </summary>
		public PermanentVaultOperationContext(Vault vault)
		{
			// Exposed as TransactionVault because that is the only member the context interface
			// asks for.
			TransactionVault = vault;
		}

		public Vault TransactionVault { get; }
	}

	/// <summary>
	/// Loads, stores and serializes services' instance configurations. Each configuration is kept as JSON in the
	/// vault's named values (system administrator's configuration), namespace "{application}.{service}", under
	/// its instance ID.
	/// </summary>
	public static class ConfigurationManager
	{
		/// <summary>
		/// Used only when reading configurations in LoadConfigurationFromData; SerializeObject and
		/// the serialization in create both use the library defaults.
		/// </summary>
		private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Include };

		/// <summary>
		/// Both GUIDs use the hyphenated "D" format and ".Configurations" is appended, so every
		/// instance of one service shares this single namespace and is told apart by its instance
		/// ID as the value name.
		/// </summary>
		public static string Namespace<TConfiguration>(ConfigurableService<TConfiguration> service) where TConfiguration : class, new() =>
			$"{service.VaultApplication.ApplicationContext.Guid:D}.{service.Guid:D}.Configurations";

		/// <summary>
		/// Names are sorted ordinally, so capitals come first: "Beta", "alpha", "Alpha" come back
		/// as "Alpha", "Beta", "alpha". The registration vault is read, not the context's vault.
		/// </summary>
		public static IEnumerable<string> GetAvailableConfigurations<TConfiguration>(IOperationContext operationContext, ConfigurableService<TConfiguration> service)
			where TConfiguration : class, new() =>
			service.GetRegistrationVault().NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, Namespace(service)).Names
				.Cast<string>().OrderBy(n => n, StringComparer.Ordinal).ToList();

		/// <summary>
		/// Null, empty or whitespace text yields a fresh default T rather than null, so a create
		/// call with no "text" still has a configuration to validate.
		/// </summary>
		public static T LoadConfigurationFromData<T>(object service, string text) where T : class, new() =>
			string.IsNullOrWhiteSpace(text) ? new T() : JsonConvert.DeserializeObject<T>(text, settings);

		/// <summary>The stored configuration of the instance, or null where none is stored.</summary>
		public static T LoadConfiguration<T>(IOperationContext operationContext, ConfigurableService<T> service, string instanceId) where T : class, new()
		{
			// LoadText gives null when no string is stored under this ID, which is how callers
			// tell "not configured" apart from a stored configuration.
			var text = LoadText(service, instanceId);
			// Stored text that is only whitespace still becomes a default T here, so such an
			// instance counts as configured.
			return text == null ? null : LoadConfigurationFromData<T>(service, text);
		}

		/// <summary>
		/// The "as string" makes any stored value that is not a string read as null, i.e. as not
		/// configured.
		/// </summary>
		public static string LoadText<T>(ConfigurableService<T> service, string instanceId) where T : class, new() =>
			service.GetRegistrationVault().NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, Namespace(service))[instanceId] as string;

		public static void SaveText<T>(ConfigurableService<T> service, string instanceId, string text) where T : class, new()
		{
			// A new collection holding just this one entry is written, so the instance's text is
			// set without reading the namespace first.
			var values = new NamedValues();
			values[instanceId] = text;
			service.GetRegistrationVault().NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, Namespace(service), values);
		}

		public static void Remove<T>(ConfigurableService<T> service, string instanceId) where T : class, new()
		{
			// The name list passed to the removal holds only this instance ID.
			var names = new Strings();
			names.Add(-1, instanceId);
			service.GetRegistrationVault().NamedValueStorageOperations.RemoveNamedValues(MFNamedValueType.MFSystemAdminConfiguration, Namespace(service), names);
		}

		/// <summary>Checks the configuration as loaded for the instance named: throws where it is missing.</summary>
		public static void ValidateAndResolveConfiguration<T>(object service, string displayName, T configuration) where T : class
		{
			// Only a null configuration fails; displayName serves just the message.
			if (configuration == null)
				throw new ArgumentException($"The configuration '{displayName}' could not be loaded.");
		}

		/// <summary>
		/// With the library's default settings, null members are written out as null.
		/// </summary>
		public static string SerializeObject(object service, object value) => JsonConvert.SerializeObject(value);
	}

	/// <summary>
	/// A service with configured instances: their configurations (named values), validation, one component per
	/// instance, their dashboards and commands, and the extension methods the admin tool calls on an instance:
	/// "CreateConfiguration", "SaveConfiguration" (input {"text": configuration JSON}), "RemoveConfiguration",
	/// "GetDashboard", the instance's commands and the service's own methods.
	/// </summary>
	public abstract class ConfigurableService<TConfiguration> : MarshalByRefObject, IService, IExtensionMethodTarget, IInterconnectedService
		where TConfiguration : class, new()
	{
		protected readonly ConcurrentDictionary<string, string> configurationIds = new ConcurrentDictionary<string, string>();
		protected readonly SemaphoreSlim componentsAccessSemaphore = new SemaphoreSlim(1, 1);
		protected bool disposed;
		private readonly ILogger serviceLogger;

		protected ConfigurableService(IOperationContext operationContext, VaultApplication vaultApplication)
		{
			VaultApplication = vaultApplication;
			// The logger is named after the runtime type, so each derived service logs under its
			// own full type name.
			serviceLogger = LogManager.GetLogger(GetType().FullName);
		}

		public abstract Guid Guid { get; }
		public abstract string Name { get; }
		public VaultApplication VaultApplication { get; }
		public IApplicationContext ApplicationContext => VaultApplication.ApplicationContext;
		public Dictionary<string, ConfigurableIntelligenceComponent<TConfiguration>> ComponentsByInstance { get; } =
			new Dictionary<string, ConfigurableIntelligenceComponent<TConfiguration>>();

		public override object InitializeLifetimeService() => null;

		/// <summary>The vault the configurations are kept in.</summary>
		public Vault GetRegistrationVault() => ApplicationContext.PermanentVault;

		public virtual void Start(IOperationContext operationContext)
		{
		}

		public virtual void Connect(IOperationContext operationContext)
		{
		}

		public virtual void Disconnect(IOperationContext operationContext)
		{
		}

		public virtual void UnloadComponents(IOperationContext operationContext)
		{
			// Only components are dropped; configurationIds keeps its display names, so the
			// duplicate check in create still sees those instances.
			lock (ComponentsByInstance)
				ComponentsByInstance.Clear();
		}

		#region Components

		protected abstract ConfigurableIntelligenceComponent<TConfiguration> CreateIntelligenceComponent(string instanceId, TConfiguration configuration);

		public bool TryGetComponent<T>(string instanceId, out T component) where T : class
		{
			lock (ComponentsByInstance)
			{
				// A null ID is answered without a lookup, because a Dictionary throws on a null
				// key; a component of another type than T also gives null.
				component = instanceId != null && ComponentsByInstance.TryGetValue(instanceId, out var found) ? found as T : null;
				// True only when a component was found and is a T.
				return component != null;
			}
		}

		public bool HasComponent<T>(string instanceId) where T : class => TryGetComponent<T>(instanceId, out _);

		public List<T> GetComponentsOfType<T>() where T : class
		{
			// Copied to a list under the lock so the caller can enumerate it while other threads
			// change the map.
			lock (ComponentsByInstance)
				return ComponentsByInstance.Values.OfType<T>().ToList();
		}

		protected void AddOrReplace(ConfigurableIntelligenceComponent<TConfiguration> component)
		{
			// Keyed by the component's own InstanceId, so a rebuilt component replaces the old one
			// for the same instance.
			lock (ComponentsByInstance)
				ComponentsByInstance[component.InstanceId] = component;
		}

		#endregion

		#region Configurations

		/// <summary>The stored configuration of the instance, its display name recorded; null where it is missing or has errors.</summary>
		protected TConfiguration LoadAndValidateConfiguration(IOperationContext operationContext, string instanceId, out bool wasConfigurationUpdated)
		{
			// Set before any return because an out parameter must be assigned on every path; no
			// path here sets it to true.
			wasConfigurationUpdated = false;
			var configuration = ConfigurationManager.LoadConfiguration(operationContext, this, instanceId);
			if (configuration == null)
				return null;
			// The name is recorded before validation, so a configuration that fails still shows
			// its name; without a DisplayName property, or with a null one, the ID is used.
			configurationIds[instanceId] = DisplayNameOf(configuration) ?? instanceId;
			// Only Error and Blocker findings block loading; warnings and other kinds do not.
			if (GetValidationFindings(operationContext, instanceId, configuration).Any(IsError))
			{
				// The failure is logged and null returned instead of throwing, so one bad instance
				// does not stop a caller loading the others.
				LogException(instanceId, new ApplicationException("The configuration has errors."), "Configuration not loaded.");
				return null;
			}
			return configuration;
		}

		public ConfiguredInstanceData<TConfiguration> GetConfiguredInstanceData(IOperationContext operationContext, string instanceId) =>
			new ConfiguredInstanceData<TConfiguration>
			{
				InstanceId = instanceId,
				Configuration = ConfigurationManager.LoadConfiguration(operationContext, this, instanceId),
				DomainStatusSummary = GetServiceSubDomainStatus(operationContext, instanceId)
			};

		/// <summary>The instance's display name; where <paramref name="stored"/> is set, as stored ("" for a new instance).</summary>
		public string GetDisplayName(IOperationContext operationContext, string instanceId, bool stored)
		{
			// A null or empty ID yields "" without touching storage or the cache.
			if (string.IsNullOrEmpty(instanceId))
				return "";
			if (stored)
			{
				// Reads storage on every call, so it reflects the latest saved text even when the
				// cache is stale.
				var configuration = ConfigurationManager.LoadConfiguration(operationContext, this, instanceId);
				return configuration == null ? "" : DisplayNameOf(configuration) ?? "";
			}
			// The cached name exists only for instances loaded, saved or created by this service
			// object; any other ID yields "".
			return configurationIds.TryGetValue(instanceId, out var name) ? name : "";
		}

		private static string DisplayNameOf(TConfiguration configuration) =>
			typeof(TConfiguration).GetProperty("DisplayName")?.GetValue(configuration) as string;

		private static bool IsError(ValidationFinding finding) =>
			finding.Type == ValidationFindingType.Error || finding.Type == ValidationFindingType.Blocker;

		/// <summary>The instance's findings (the service's rules and its custom validation).</summary>
		public IEnumerable<ValidationFinding> ValidateConfiguration(IOperationContext operationContext, string instanceId, TConfiguration configuration) =>
			GetValidationFindings(operationContext, instanceId, configuration);

		public virtual IEnumerable<ValidationFinding> GetValidationFindings(IOperationContext operationContext, string instanceId, TConfiguration newConfiguration) =>
			RunCustomValidation(operationContext, instanceId, newConfiguration);

		/// <summary>The configuration's own rules: a configuration that validates itself (ICustomValidation-style RunCustomValidation()) is asked.</summary>
		public virtual IEnumerable<ValidationFinding> RunCustomValidation(IOperationContext operationContext, string instanceId, TConfiguration configuration) =>
			Enumerable.Empty<ValidationFinding>();

		/// <summary>The instance's status as the admin tool's tree shows it.</summary>
		public DomainStatusSummary GetServiceSubDomainStatus(IOperationContext operationContext, string instanceId)
		{
			// Each status call reloads and revalidates the stored configuration.
			var configuration = ConfigurationManager.LoadConfiguration(operationContext, this, instanceId);
			if (configuration == null)
				return new DomainStatusSummary { Label = "Not configured", Status = DomainStatus.Undefined };
			// Only the blocking findings feed the status.
			var errors = GetValidationFindings(operationContext, instanceId, configuration).Where(IsError).ToList();
			// For two errors "A is missing." and "B is invalid." the description is "A is missing.
			// B is invalid.", joined with one space.
			return errors.Count > 0
				? new DomainStatusSummary { Label = "Errors", Status = DomainStatus.Error, Description = string.Join(" ", errors.Select(e => e.Description)) }
				: new DomainStatusSummary { Label = "Running", Status = DomainStatus.Ok };
		}

		/// <summary>Stores the configuration given as the input's "text".</summary>
		protected void SaveConfigurationExtensionMethodOverride(IOperationContext operationContext, string instanceId, Dictionary<string, object> inputs) =>
			ConfigurationManager.SaveText(this, instanceId, inputs["text"] as string);

		/// <summary>Validates and stores the instance's new configuration, then applies it.</summary>
		public virtual string SaveConfigurationExtensionMethodImpl(IOperationContext operationContext, string instanceId, Dictionary<string, object> inputs)
		{
			// A Dictionary indexer throws KeyNotFoundException when there is no "text"; a "text"
			// that is a JSON object rather than a string reads as null and so becomes a default
			// configuration.
			var configuration = ConfigurationManager.LoadConfigurationFromData<TConfiguration>(this, inputs["text"] as string);
			var errors = GetValidationFindings(operationContext, instanceId, configuration).Where(IsError).ToList();
			// Only the first error's description goes into the message.
			if (errors.Count > 0)
				throw new ApplicationException("Configuration has errors: " + errors[0].Description);
			// The raw input text is stored as given, not the parsed object, so unknown JSON
			// members survive a save.
			SaveConfigurationExtensionMethodOverride(operationContext, instanceId, inputs);
			// Name and change hook come after storing, so a failed store leaves cache and
			// components as they were.
			configurationIds[instanceId] = DisplayNameOf(configuration) ?? instanceId;
			// By default this rebuilds the instance's component from the parsed configuration.
			OnConfigurationChange(operationContext, instanceId, configuration);
			return "";
		}

		/// <summary>Creates an instance with the configuration given as the input's "text" (validated first).</summary>
		protected virtual string CreateConfigurationExtensionMethodImpl(IOperationContext operationContext, string instanceId, Dictionary<string, object> inputs)
		{
			// An instance must have an ID, since it is the value name in storage.
			if (string.IsNullOrEmpty(instanceId))
				throw new ArgumentException("No instance ID.");
			// The duplicate check uses the cache only, so an ID stored but not yet loaded, saved
			// or created by this object is not caught here.
			if (configurationIds.ContainsKey(instanceId))
				throw new ArgumentException($"Configuration instance '{instanceId}' already exists.");
			// "text" is optional here, unlike in save; without it the instance starts from a
			// default configuration.
			var configuration = ConfigurationManager.LoadConfigurationFromData<TConfiguration>(this, inputs.TryGetValue("text", out var text) ? text as string : null);
			// Validated with an empty instance ID, because the instance does not exist yet.
			var errors = GetValidationFindings(operationContext, "", configuration).Where(IsError).ToList();
			if (errors.Count > 0)
				throw new ApplicationException("Configuration has errors: " + errors[0].Description);
			// The parsed object is serialized again, so the stored JSON holds every member of the
			// configuration type, including defaults.
			ConfigurationManager.SaveText(this, instanceId, JsonConvert.SerializeObject(configuration));
			configurationIds[instanceId] = DisplayNameOf(configuration) ?? instanceId;
			// The default create hook does nothing, so no component exists until a save or a
			// derived hook builds one.
			OnConfigurationCreate(operationContext, instanceId, configuration);
			return "";
		}

		protected virtual void OnConfigurationCreate(IOperationContext operationContext, string instanceId, TConfiguration configuration)
		{
		}

		protected virtual void OnConfigurationChange(IOperationContext operationContext, string instanceId, TConfiguration configuration)
		{
			AddOrReplace(CreateIntelligenceComponent(instanceId, configuration));
		}

		protected virtual void OnConfigurationRemove(IOperationContext operationContext, string instanceId)
		{
			// Removes the stored text first, then forgets the cached name; the component stays in
			// ComponentsByInstance.
			ConfigurationManager.Remove(this, instanceId);
			configurationIds.TryRemove(instanceId, out _);
		}

		#endregion

		#region Dashboards and commands

		public virtual string GetDashboardContent(IOperationContext operationContext, string instanceId)
		{
			var dashboard = new StatusDashboard();
			// The title is the service's name for the service node, otherwise the cached display
			// name, which can be "".
			dashboard.Contents.Add(new DashboardPanel { Title = string.IsNullOrEmpty(instanceId) ? Name : GetDisplayName(operationContext, instanceId, false) });
			return dashboard.ToString();
		}

		/// <summary>The instance's dashboard, built again (in the application's own session).</summary>
		protected string RefreshDashboard(string instanceId) => GetDashboardContent(new PermanentVaultOperationContext(ApplicationContext.PermanentVault), instanceId);

		/// <summary>The instance's dashboard and commands, as the admin tool refreshes its node.</summary>
		protected string RefreshDashboardAndCommandsImpl(IOperationContext operationContext, string instanceId)
		{
			// Commands are gathered through the same hook as GetInstanceCommands, so both always
			// list the same set.
			var commands = new List<IConfigurationDomainCommand>();
			AddInstanceCommands(commands, instanceId);
			// Produces {"Dashboard": "...", "Commands": [{"ID": ..., "DisplayName": ...}]}; other
			// command settings are not sent.
			return JsonConvert.SerializeObject(new
			{
				Dashboard = GetDashboardContent(operationContext, instanceId),
				Commands = commands.Select(c => new { c.ID, c.DisplayName }).ToList()
			});
		}

		/// <summary>The commands of the instance's node.</summary>
		public List<IConfigurationDomainCommand> GetInstanceCommands(string instanceId)
		{
			var commands = new List<IConfigurationDomainCommand>();
			AddInstanceCommands(commands, instanceId);
			return commands;
		}

		protected virtual void AddInstanceCommands(List<IConfigurationDomainCommand> subDomainCommands, string instanceId)
		{
		}

		protected virtual ConfigurationDomainCommand AddNewCommand(string command, string message, string instanceId) =>
			new ConfigurationDomainCommand { ID = command, DisplayName = command, ConfirmMessage = message };

		/// <summary>The call of the service's extension method on the instance, as a command makes it.</summary>
		protected ExtendedVaultExtensionMethodCall GetExtendedVaultExtensionMethodCall(string instanceId, string method) =>
			new ExtendedVaultExtensionMethodCall
			{
				Method = method,
				ApplicationGuid = ApplicationContext.Guid.ToString(),
				Service = Guid.ToString(),
				Instance = instanceId,
				Input = new Dictionary<string, object>()
			};

		#endregion

		#region Extension methods

		public virtual bool CheckExtensionMethodAccess(IOperationContext operationContext, string instance, string method) => true;

		public virtual string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input)
		{
			// Empty input gives no values; input starting with "{" after leading whitespace is a
			// JSON object of values; anything else becomes "text", so "[1]" is read as {"text":
			// "[1]"}.
			var inputs = string.IsNullOrWhiteSpace(input)
				? new Dictionary<string, object>()
				: input.TrimStart().StartsWith("{")
					? JsonConvert.DeserializeObject<Dictionary<string, object>>(input)
					: new Dictionary<string, object> { { "text", input } };
			// Names are matched case-sensitively; "getdashboard" falls through to the custom
			// method.
			switch (method)
			{
				case "CreateConfiguration":
					return CreateConfigurationExtensionMethodImpl(operationContext, instance, inputs);
				case "SaveConfiguration":
					return SaveConfigurationExtensionMethodImpl(operationContext, instance, inputs);
				case "RemoveConfiguration":
					// Removal runs through the overridable hook and returns an empty result.
					OnConfigurationRemove(operationContext, instance);
					return "";
				case "GetDashboard":
					return GetDashboardContent(operationContext, instance);
				case "GetCommands":
					// Command IDs come one per line, in the order the hook added them.
					return string.Join("\n", GetInstanceCommands(instance).Select(c => c.ID));
				default:
					// Any other name goes to the service's own methods, which by default throw
					// NotSupportedException.
					return ExecuteCustomExtensionMethod(operationContext, instance, method, inputs);
			}
		}

		public virtual string ExecuteCustomExtensionMethod(IOperationContext operationContext, string instanceId, string method, Dictionary<string, object> inputs) =>
			throw new NotSupportedException($"The service '{Name}' has no method '{method}'.");

		#endregion

		protected void LogException(string instanceId, Exception exception, string message) =>
			serviceLogger.Error(exception, $"{instanceId}: {message}");
	}
}

namespace CyviRel.Extensibility.Framework.IntelligenceServices
{
	/// <summary>The component of a configured instance of a service.</summary>
	public abstract class ConfigurableIntelligenceComponent<TConfiguration> : MarshalByRefObject
	{
		protected ConfigurableIntelligenceComponent(string instanceId, TConfiguration configuration)
		{
			// The configuration is held as passed; a component keeps it until a derived class sets
			// it again.
			InstanceId = instanceId;
			Configuration = configuration;
		}

		public string InstanceId { get; }
		/// <summary>
		/// Never set by this base class; a derived component must assign it or it stays null.
		/// </summary>
		public string Name { get; protected set; }
		public TConfiguration Configuration { get; protected set; }

		/// <summary>
		/// A null lease means the component never expires by lease while another application domain
		/// holds it.
		/// </summary>
		public override object InitializeLifetimeService() => null;
	}
}

namespace CyviRel.Extensibility.Framework.IntelligenceServices.Declaration
{
	/// <summary>The configuration of an intelligence component.</summary>
	public interface IIntelligenceComponentConfiguration
	{
	}

	/// <summary>Settings an intelligence component declares beyond its configuration's (none here).</summary>
	[Serializable]
	public class CustomConfiguration
	{
		public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>();
	}
}

namespace CyviRel.Extensibility.Framework.Common
{
	/// <summary>
	/// Keeps a remote object (one of another application domain) alive while its user holds it: its lease is
	/// sponsored until <see cref="Release"/>. Objects that are not remote have no lease and need none.
	/// </summary>
	public class RemoteRef<T> where T : class
	{
		private readonly Sponsor sponsor;
		private System.Runtime.Remoting.Lifetime.ILease lease;

		public RemoteRef(T target)
		{
			Target = target;
			// Only a transparent proxy with a lease gets a sponsor; for a local object lease and
			// sponsor stay null and Release only clears Target.
			if (target is MarshalByRefObject remote && System.Runtime.Remoting.RemotingServices.IsTransparentProxy(remote)
				&& remote.GetLifetimeService() is System.Runtime.Remoting.Lifetime.ILease found)
			{
				lease = found;
				sponsor = new Sponsor();
				// From here the lease asks the sponsor before it expires, keeping the remote
				// object alive.
				lease.Register(sponsor);
			}
		}

		public T Target { get; private set; }

		public void Release()
		{
			if (lease != null)
			{
				// Unregistering lets the lease lapse as usual; clearing it makes a second Release
				// do nothing.
				lease.Unregister(sponsor);
				lease = null;
			}
			// Cleared so this holder no longer references the object after release.
			Target = null;
		}

		private class Sponsor : MarshalByRefObject, System.Runtime.Remoting.Lifetime.ISponsor
		{
			/// <summary>
			/// Each time the lease is about to expire, it is renewed by two minutes, for as long as
			/// the sponsor is registered.
			/// </summary>
			public TimeSpan Renewal(System.Runtime.Remoting.Lifetime.ILease lease) => TimeSpan.FromMinutes(2);

			/// <summary>
			/// The sponsor is itself called across domains, so it must not expire by lease while it
			/// sponsors.
			/// </summary>
			public override object InitializeLifetimeService() => null;
		}
	}
}
