/*
 * Resolves the identifiers in a service configuration against the vault. Suggestions get their
 * property definition ID, or null when it does not resolve. The custom configuration is then
 * walked by reflection over its data members, with a seen set so each object is visited once, even
 * when shared or cyclic. An identifier member is resolved as a property definition or a value-list
 * item, depending on its attribute. A value-list item with no fixed list takes the value list of a
 * property definition on the root, named by key in the member's editor options.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using CyviRel.Extensibility.Framework.IntelligenceServices;
using CyviRel.VAF.Configuration;
using CyviRelAPI;

namespace CyviRel.Extensibility.Framework.Applications
{
	/// <summary>
	/// Resolves a configuration's identifiers against the vault: property definitions (with their value lists),
	/// and value-list items, whose value list is the attribute's, or that of the property definition the
	/// editor's "filterReferencePath" option names by its key at the configuration's root.
	/// </summary>
	internal static class IdentifierResolver
	{
		/// <summary>
		/// Captures the quoted key, e.g. "item.key === 'docType'" yields docType.
		/// </summary>
		private static readonly Regex ReferencedKey = new Regex(@"\.key\s*===\s*'([^']+)'");

		public static void Resolve<TConfiguration>(Vault vault, IntelligenceServiceConfiguration<TConfiguration> configuration)
			where TConfiguration : class, new()
		{
			foreach (var suggestion in configuration.Declaration?.Suggestions ?? new List<CyviRel.Extensibility.IntelligenceServices.MetadataSuggestionDeclaration>())
			{
				var property = suggestion.Property;
				// Any earlier ID is overwritten: null unless the identifier is non-empty and
				// resolves as a property definition.
				suggestion.PropertyDefId = property != null && !property.IsEmpty && property.Resolve(vault, typeof(PropertyDef)).IsResolved ? property.ID : (int?)null;
			}
			if (configuration.CustomConfiguration != null)
				ResolveItem(vault, configuration.CustomConfiguration, configuration.CustomConfiguration, new HashSet<object>());
		}

		private static IEnumerable<PropertyInfo> DataMembers(object item) =>
			item.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.Where(p => p.GetCustomAttribute<DataMemberAttribute>() != null && p.GetIndexParameters().Length == 0);

		private static void ResolveItem(Vault vault, object root, object item, HashSet<object> seen)
		{
			// seen.Add returning false stops a revisit, which also ends cycles.
			if (item == null || item is string || item.GetType().IsPrimitive || item.GetType().IsEnum || !seen.Add(item))
				return;
			foreach (var member in DataMembers(item))
			{
				var value = member.GetValue(item);
				// Checked in order: one identifier, identifiers, other collections (strings are
				// excluded, being enumerable), else a nested object.
				if (value is MFIdentifier identifier)
					ResolveIdentifier(vault, root, member, identifier);
				else if (value is IEnumerable<MFIdentifier> identifiers)
					foreach (var element in identifiers.Where(i => i != null))
						ResolveIdentifier(vault, root, member, element);
				else if (value is IEnumerable items && !(value is string))
					foreach (var element in items)
						ResolveItem(vault, root, element, seen);
				else
					ResolveItem(vault, root, value, seen);
			}
		}

		private static void ResolveIdentifier(Vault vault, object root, PropertyInfo member, MFIdentifier identifier)
		{
			if (identifier.IsEmpty)
				return;
			if (member.GetCustomAttribute<MFPropertyDefAttribute>() != null)
			{
				// The value list is resolved too, so value-list items referring to this property
				// can read it.
				identifier.Resolve(vault, typeof(PropertyDef)).ResolveValueListOfProperty(vault);
				return;
			}
			var valueListItem = member.GetCustomAttribute<MFValueListItemAttribute>();
			if (valueListItem == null)
				return;
			// A ValueList of 0 means the attribute fixes none.
			int? valueList = valueListItem.ValueList != 0 ? (int)valueListItem.ValueList : ReferencedValueList(vault, root, member);
			if (valueList.HasValue)
				identifier.ResolveValueListItem(vault, valueList.Value);
		}

		/// <summary>The value list of the property definition the member's editor options refer to by its key.</summary>
		private static int? ReferencedValueList(Vault vault, object root, PropertyInfo member)
		{
			var options = member.GetCustomAttribute<JsonConfEditorAttribute>()?.Options;
			var match = options == null ? null : ReferencedKey.Match(options);
			if (match == null || !match.Success)
				return null;
			// Only the root's direct members are searched, by their data-member (serialized) name.
			var referenced = DataMembers(root).FirstOrDefault(p => p.GetCustomAttribute<DataMemberAttribute>().Name == match.Groups[1].Value);
			if (!(referenced?.GetValue(root) is MFIdentifier property) || property.IsEmpty)
				return null;
			// The referenced property may not be visited yet, so it is resolved here; no value
			// list gives null.
			if (!property.IsResolved)
				property.Resolve(vault, typeof(PropertyDef)).ResolveValueListOfProperty(vault);
			return property.ValueList?.ID;
		}
	}
}
