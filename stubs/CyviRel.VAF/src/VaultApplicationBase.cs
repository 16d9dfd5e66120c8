// Stand-in for the vault application framework (see README): the base of a vault application. The vault
// server (stubs/VaultServer) creates the application and calls StartApplication; the framework then registers
// the application's event handlers, installs them in the vault and starts the application.
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Core;
using CyviRelAPI;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CyviRel.VAF
{
	public abstract class VaultApplicationBase : IMethodSource
	{
		/// <summary>The vault the application was started on.</summary>
		public Vault PermanentVault { get; private set; }

		/// <summary>The event handlers the framework calls, by event type.</summary>
		protected Dictionary<MFEventHandlerType, List<IEventHandlerMethodInfo>> eventHandlerMethods;

		/// <summary>The name of the application's configuration (JSON) in its named-value storage namespace.</summary>
		public const string ConfigurationName = "configuration";

		/// <summary>Where named-value storage (MFSystemAdminConfiguration) keeps the application's configuration.</summary>
		public virtual string ConfigurationNamespace => GetType().FullName;

		/// <summary>Called by the vault server: loads, registers and installs what the application has, then starts it.</summary>
		public void StartApplication(Vault vault)
		{
			PermanentVault = vault;
			LoadConfiguration(vault);
			RegisterMethodsFromSource(this, vault);
			InstallEventHandlerAndVaultExtensionMethodDelegateScripts(vault);
			StartOperations(vault);
		}

		/// <summary>Called by the vault server after the configuration in named-value storage changed.</summary>
		public virtual void ReloadConfiguration()
		{
		}

		protected virtual void LoadConfiguration(Vault vault)
		{
		}

		public virtual void StartOperations(Vault vaultPersistent)
		{
		}

		/// <summary>Registers the source's methods that carry <see cref="EventHandlerAttribute"/>.</summary>
		protected virtual void RegisterMethodsFromSource(IMethodSource source, Vault vault)
		{
			foreach (var method in source.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				foreach (EventHandlerAttribute attribute in method.GetCustomAttributes(typeof(EventHandlerAttribute), true))
				{
					if (eventHandlerMethods == null)
						eventHandlerMethods = new Dictionary<MFEventHandlerType, List<IEventHandlerMethodInfo>>();
					if (!eventHandlerMethods.TryGetValue(attribute.EventType, out var methods))
						eventHandlerMethods[attribute.EventType] = methods = new List<IEventHandlerMethodInfo>();
					methods.Add(new EventHandlerMethodInfo(method, source, attribute));
				}
			}
		}

		/// <summary>Installs the event types of the handler table in the vault, replacing the earlier installation.</summary>
		protected virtual void InstallEventHandlerAndVaultExtensionMethodDelegateScripts(Vault vault)
		{
			var types = eventHandlerMethods?.Keys.ToList() ?? new List<MFEventHandlerType>();
			vault.Store.InstallEventHandlers(this, types, HandleEvent);
		}

		private void HandleEvent(MFEventHandlerType eventType, Vault vault, ObjVer objVer)
		{
			List<IEventHandlerMethodInfo> methods = null;
			if (eventHandlerMethods?.TryGetValue(eventType, out methods) != true)
				return;
			var env = new EventHandlerEnvironment
			{
				EventType = eventType,
				Vault = vault,
				ObjVer = objVer,
				ObjVerEx = objVer == null ? null : new ObjVerEx(vault, objVer),
				CurrentUserID = vault.SessionInfo.UserID,
			};
			foreach (var method in methods.ToList())
				method.Execute(env);
		}

		public TransactionRunner GetTransactionRunner() => new TransactionRunner(PermanentVault);

		/// <summary>The commands the application offers in the admin tool.</summary>
		public virtual IEnumerable<CustomDomainCommand> GetCommands(IConfigurationRequestContext context) => Enumerable.Empty<CustomDomainCommand>();

		/// <summary>The application's dashboard in the admin tool: its name and version.</summary>
		public virtual string GetDashboardContent(IConfigurationRequestContext context)
		{
			var name = GetType().Assembly.GetName();
			return $"<h3>{name.Name} {name.Version}</h3>";
		}
	}
}
