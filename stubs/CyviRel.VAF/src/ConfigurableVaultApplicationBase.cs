// Stand-in for the vault application framework (see README): a vault application with a configuration, kept
// as JSON in named-value storage. Vault structure identifiers in it are resolved against the vault on load.
using CyviRel.VAF.Configuration;
using CyviRelAPI;
using Newtonsoft.Json;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;

namespace CyviRel.VAF
{
	public abstract class ConfigurableVaultApplicationBase<TSecureConfiguration> : VaultApplicationBase
		where TSecureConfiguration : class, new()
	{
		public TSecureConfiguration Configuration { get; private set; }

		protected override void LoadConfiguration(Vault vault)
		{
			var json = vault.NamedValueStorageOperations
				.GetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, ConfigurationNamespace)[ConfigurationName] as string;
			var configuration = string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<TSecureConfiguration>(json);
			Configuration = configuration ?? new TSecureConfiguration();
			ResolveIdentifiers(Configuration, vault);
		}

		public override void ReloadConfiguration()
		{
			var old = Configuration;
			LoadConfiguration(PermanentVault);
			OnConfigurationUpdated(old, true, true);
		}

		protected virtual void OnConfigurationUpdated(TSecureConfiguration oldConfiguration, bool isValid, bool updateExternals)
		{
		}

		/// <summary>Resolves each identifier that an MFObjType, MFClass or MFPropertyDef attribute marks.</summary>
		private static void ResolveIdentifiers(object node, Vault vault)
		{
			if (node == null || node is string || node.GetType().IsPrimitive || node.GetType().IsEnum)
				return;
			if (node is IEnumerable items)
			{
				foreach (var item in items)
					ResolveIdentifiers(item, vault);
				return;
			}
			foreach (var property in node.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				if (property.GetIndexParameters().Length > 0 || !property.IsDefined(typeof(DataMemberAttribute), true))
					continue;
				var value = property.GetValue(node);
				if (value is MFIdentifier identifier)
				{
					var type = property.IsDefined(typeof(MFObjTypeAttribute), true) ? typeof(ObjType)
						: property.IsDefined(typeof(MFClassAttribute), true) ? typeof(ObjectClassAdmin)
						: property.IsDefined(typeof(MFPropertyDefAttribute), true) ? typeof(PropertyDef)
						: null;
					if (type != null)
						identifier.Resolve(vault, type, false);
				}
				else
				{
					ResolveIdentifiers(value, vault);
				}
			}
		}
	}
}
