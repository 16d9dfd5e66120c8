// Stand-in for the AI vault-app framework (see README): helpers of its vault applications. Settings kept in the
// vault's shared named values (JSON), identifiers resolved against the vault's structure (the resolved definitions
// kept for the appliers), the AI service's advanced vault settings read from the vault's named values.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.AIVaultAppFramework
{
	/// <summary>Settings in the vault's shared named values: namespace "{nameSpace}.SharedSettings", one JSON value a name.</summary>
	public static class NvsSettingsHelper
	{
		public static T Get<T>(Vault vault, string nameSpace, string name)
		{
			var values = vault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFSharedNamedValue, nameSpace + ".SharedSettings");
			return values[name] is string json && json.Length > 0 ? JsonConvert.DeserializeObject<T>(json) : default;
		}

		/// <summary>Stores the value; where <paramref name="overwrite"/> is off, only where none is stored. Answers whether it was stored.</summary>
		public static bool Set<T>(Vault vault, string nameSpace, string name, T value, bool overwrite)
		{
			var ops = vault.NamedValueStorageOperations;
			if (!overwrite && ops.GetNamedValues(MFNamedValueType.MFSharedNamedValue, nameSpace + ".SharedSettings")[name] != null)
				return false;
			var values = new NamedValues();
			values[name] = JsonConvert.SerializeObject(value);
			ops.SetNamedValues(MFNamedValueType.MFSharedNamedValue, nameSpace + ".SharedSettings", values);
			return true;
		}
	}
}

namespace CyviRel.AIVaultAppFramework.Helpers
{
	public static class MFIdentifierHelper
	{
		/// <summary>The property definitions resolved so far, by ID.</summary>
		public static Dictionary<int, PropertyDef> CachedPropertyDefs => new Dictionary<int, PropertyDef>(propertyDefs);

		/// <summary>The workflows allowed for each class read so far, by class ID.</summary>
		public static Dictionary<int, int[]> CachedClassWorkflowIds => new Dictionary<int, int[]>(classWorkflows);

		private static readonly ConcurrentDictionary<int, PropertyDef> propertyDefs = new ConcurrentDictionary<int, PropertyDef>();
		private static readonly ConcurrentDictionary<int, int[]> classWorkflows = new ConcurrentDictionary<int, int[]>();

		/// <summary>Keeps the class's workflows for the appliers.</summary>
		public static void CacheClassWorkflows(int classId, int[] workflowIds) => classWorkflows[classId] = workflowIds;

		/// <summary>The property definition the identifier names; throws where it names none.</summary>
		public static PropertyDef ResolvePropertyDef(MFIdentifier identifier, Vault vault, ILogger logger = null)
		{
			if (identifier == null || identifier.IsEmpty)
				throw new ArgumentException("No property definition is configured.");
			identifier.Resolve(vault, typeof(PropertyDef), true);
			return ResolvePropertyDef(identifier.ID, vault);
		}

		public static PropertyDef ResolvePropertyDef(int id, Vault vault)
		{
			var propertyDef = vault.PropertyDefOperations.GetPropertyDef(id);
			propertyDefs[id] = propertyDef;
			return propertyDef;
		}

		/// <summary>The ID of the value list the identifier names (an ID or a value list's name); -1 where none.</summary>
		public static int ResolveValueListId(MFIdentifier identifier, Vault vault, ILogger logger = null)
		{
			if (identifier == null || identifier.IsEmpty)
				return -1;
			var lists = vault.ValueListOperations.GetValueLists().Cast<ObjType>().ToList();
			var list = identifier.UnsafeID is int id
				? lists.FirstOrDefault(v => v.ID == id)
				: lists.FirstOrDefault(v => string.Equals(v.NameSingular, identifier.ToString(), StringComparison.OrdinalIgnoreCase)
					|| string.Equals(v.NamePlural, identifier.ToString(), StringComparison.OrdinalIgnoreCase));
			if (list == null)
				logger?.Warn($"No value list '{identifier}'.");
			return list?.ID ?? -1;
		}

		/// <summary>The item of the value list the item identifier names (an ID or the item's name), or null.</summary>
		public static ValueListItem ResolveValueListItem(MFIdentifier valueList, MFIdentifier item, Vault vault, ILogger logger = null)
		{
			var valueListId = ResolveValueListId(valueList, vault, logger);
			if (valueListId < 0 || item == null || item.IsEmpty)
				return null;
			var items = vault.ValueListItemOperations.SearchForValueListItems(valueListId, null).Cast<ValueListItem>();
			return item.UnsafeID is int id
				? items.FirstOrDefault(i => i.ID == id)
				: items.FirstOrDefault(i => string.Equals(i.Name, item.ToString(), StringComparison.OrdinalIgnoreCase));
		}
	}

	/// <summary>The AI service's advanced vault settings (endpoints, region, API key).</summary>
	public static class AinoAvsHelper
	{
		/// <summary>Where the server keeps the AI services' advanced vault settings (system administrator's named values).</summary>
		public const string SettingsNamespace = "MFServer.AIServices";

		/// <summary>Reads the settings; false where one is missing.</summary>
		public static bool TryResolveAinoConfiguration(Vault vault, out CyviRel.AIVaultAppFramework.Configuration.ResolvedConfiguration configuration)
		{
			var values = vault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, SettingsNamespace);
			configuration = new CyviRel.AIVaultAppFramework.Configuration.ResolvedConfiguration
			{
				Region = values["AinoRegion"] as string,
				ApiKey = values["AinoApiKey"] as string,
				ExtractUri = values["AinoExtractUri"] as string,
				MetadataBulkUri = values["AinoMetadataBulkUri"] as string
			};
			return !string.IsNullOrEmpty(configuration.ApiKey) && !string.IsNullOrEmpty(configuration.MetadataBulkUri);
		}
	}
}

namespace CyviRel.AIVaultAppFramework.Configuration
{
	/// <summary>The AI service's settings as the advanced vault settings give them.</summary>
	[Serializable]
	public class ResolvedConfiguration
	{
		public string Region { get; set; }
		public string ApiKey { get; set; }
		public string ExtractUri { get; set; }
		public string MetadataBulkUri { get; set; }
	}
}
