/*
 * Writes a "needs human review" lookup value into a set of property values when human-in-the-loop
 * is enabled, and checks that this setting is usable against a vault. Both add methods follow the
 * same path. They resolve the configuration through ResolvedHilConfig.Initialize, require the
 * property definition to be in the mapping helper's cache, and build a lookup to the configured
 * value list item. They then overwrite an existing entry for that property or add a new one. The
 * metadata variant also attaches TypedValueMetadata to the lookup. The two IsValid overloads
 * resolve the same configuration and check that the property is value-list based and uses the
 * configured value list; the internal one also hands back the resolved configuration.
 */
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.Models;
using CyviRel.BatchProcessor.Helpers;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.AinoMetadataBulk.Helpers
{
	public static class HumanInTheLoopHelper
	{
		/// <summary>
		/// Returns silently when the configuration is null or disabled, and logs a warning and
		/// returns when resolution fails or the property is not cached; only in the remaining case
		/// is the collection changed.
		/// </summary>
		public static void AddReviewPropertyIfNecessary(Vault vault, ILoggingContext? parentLoggingContext, HumanInTheLoopConfiguration config, SuggestionMappingHelper mappingHelper, ref PropertyValues propertyValues)
		{
			if (config == null || !config.HilEnabled)
			{
				return;
			}

			var resolvedConfig = new ResolvedHilConfig();

			if (!resolvedConfig.Initialize(config, vault, parentLoggingContext))
			{
				parentLoggingContext?.Warn($"Unable to resolve property for human validation.");
				return;
			}

			// The cache acts as a gate, so a property the resolver found is still skipped if the
			// cached definitions don't contain its id.
			if (!mappingHelper.CachedPropertyDefs.TryGetValue(resolvedConfig.PropertyDefinition.ID, out var propertyDef))
			{
				// The property being cached is out done constantly, the cache might be out of date, meaning that
				// it can't find the property def in it, even though the app has configured it correctly.
				parentLoggingContext?.Warn($"Human validation property was configured but not found.",
					$"Skipped, property id = {resolvedConfig.PropertyDefinition.ID}.");
				return;
			}

			// Points at one item in the configured value list; for example, value list 120 with
			// item 3 yields a lookup to item 3 of list 120.
			var lookup = new Lookup
			{
				ObjectType = resolvedConfig.ValueListId,
				Item = resolvedConfig.Value.ID
			};

			// A null result means the collection has no entry for this property yet.
			var propertyValue = propertyValues.SearchForPropertyEx(resolvedConfig.PropertyDefinition.ID, true);

			if (propertyValue != null)
			{
				// Overwriting in place keeps a single entry per property instead of adding a
				// second one.
				propertyValue.Value.SetValue(resolvedConfig.PropertyDefinition.DataType, lookup);
				return;
			}

			// The property is absent, so a new entry is built with the same lookup and added to
			// the collection.
			propertyValue = new PropertyValue
			{
				PropertyDef = resolvedConfig.PropertyDefinition.ID
			};

			propertyValue.Value.SetValue(resolvedConfig.PropertyDefinition.DataType, lookup);
			propertyValues.Add(-1, propertyValue);
		}

		/// <summary>
		/// Same gate and lookup as the plain variant, but the stored lookup carries metadata giving
		/// a set-by type and a reason text.
		/// </summary>
		public static void AddReviewPropertyWithMetadataIfNecessary(Vault vault, ILoggingContext? parentLoggingContext, HumanInTheLoopConfiguration config, SuggestionMappingHelper mappingHelper, ref PropertyValueWithMetadataArray propertyValues)
		{
			if (config == null || !config.HilEnabled)
			{
				return;
			}

			var resolvedConfig = new ResolvedHilConfig();

			if (!resolvedConfig.Initialize(config, vault, parentLoggingContext))
			{
				parentLoggingContext?.Warn($"Unable to resolve property for human validation.");
				return;
			}

			if (!mappingHelper.CachedPropertyDefs.TryGetValue(resolvedConfig.PropertyDefinition.ID, out var propertyDef))
			{
				// The property being cached is out done constantly, the cache might be out of date, meaning that
				// it can't find the property def in it, even though the app has configured it correctly.
				parentLoggingContext?.Warn($"Human validation property was configured but not found.",
					$"Skipped, property id = {resolvedConfig.PropertyDefinition.ID}.");
				return;
			}

			var lookup = new LookupWithMetadata
			{
				ObjectType = resolvedConfig.ValueListId,
				Item = resolvedConfig.Value.ID
			};

			var propertyValue = new PropertyValueWithMetadata
			{
				PropertyDef = resolvedConfig.PropertyDefinition.ID
			};

			propertyValue.Value.SetValue(resolvedConfig.PropertyDefinition.DataType, lookup);

			var metadata = new TypedValueMetadata
			{
				SetByType = MFPropertySetByType.MFOwnerPropSet_OverridesForcedSetByAppPropsOnly,
				Reason = "This property was set to denote the object version requires human review as configured in Aino Metadata Agent at Scale."
			};

			// The metadata is attached before the following SetValue, so the value written to the
			// property and to any existing entry carries it.
			lookup.Metadata = metadata;

			propertyValue.Value.SetValue(resolvedConfig.PropertyDefinition.DataType, lookup);

			if (propertyValues.SearchForPropertyEx(resolvedConfig.PropertyDefinition.ID, true) != null)
			{
				// Only the first entry whose PropertyDef matches is overwritten; the break stops
				// the loop there.
				foreach (PropertyValueWithMetadata item in propertyValues)
				{
					if (item.PropertyDef == resolvedConfig.PropertyDefinition.ID)
					{
						item.Value.SetValue(resolvedConfig.PropertyDefinition.DataType, lookup);
						break;
					}
				}
			}
			else
			{
				propertyValues.Add(-1, propertyValue);
			}
		}

		/// <summary>
		/// Returns true with an empty message when the feature is disabled. Otherwise it fails with
		/// a message when resolution fails, the property is not value-list based, or the property's
		/// value list differs from the configured one (for example, property on list 101 while the
		/// configuration names 120).
		/// </summary>
		public static bool IsValid(this HumanInTheLoopConfiguration config, Vault vault, out string validationMessage)
		{
			validationMessage = string.Empty;

			if (!config.HilEnabled)
			{
				return true;
			}

			var resolvedConfig = new ResolvedHilConfig();

			if (!resolvedConfig.Initialize(config, vault, null))
			{
				validationMessage = "Failed to resolve configuration for the Human validation property.";
				return false;
			}

			// The add methods write a lookup into this property, which needs a value-list-based
			// definition.
			if (!resolvedConfig.PropertyDefinition.BasedOnValueList)
			{
				validationMessage = "Human validation property was configured but not value-list based. "
					+ $"Skipped, property id = {resolvedConfig.PropertyDefinition.ID}.";
				return false;
			}

			if (resolvedConfig.PropertyDefinition.ValueList != resolvedConfig.ValueListId)
			{
				validationMessage = "Human validation property was configured but is not based on given value list."
					+ $"Skipped, property id = {resolvedConfig.PropertyDefinition.ID}, "
					+ $"value list id = {resolvedConfig.ValueListId}.";
				return false;
			}

			return true;
		}

		/// <summary>
		/// On a true result the resolved configuration is null when the feature is disabled and
		/// non-null otherwise. After a failed Initialize it is still the non-null instance, so
		/// callers must check the return value before using it.
		/// </summary>
		internal static bool IsValid(this HumanInTheLoopConfiguration config, Vault vault, out string validationMessage, out ResolvedHilConfig? resolvedConfig)
		{
			validationMessage = string.Empty;
			resolvedConfig = null;

			if (!config.HilEnabled)
			{
				return true;
			}

			resolvedConfig = new ResolvedHilConfig();

			if (!resolvedConfig.Initialize(config, vault, null))
			{
				validationMessage = "Failed to resolve configuration for the Human validation property.";
				return false;
			}

			if (!resolvedConfig.PropertyDefinition.BasedOnValueList)
			{
				validationMessage = "Human validation property was configured but not value-list based. "
					+ $"Skipped, property id = {resolvedConfig.PropertyDefinition.ID}.";
				return false;
			}

			if (resolvedConfig.PropertyDefinition.ValueList != resolvedConfig.ValueListId)
			{
				validationMessage = "Human validation property was configured but is not based on given value list."
					+ $"Skipped, property id = {resolvedConfig.PropertyDefinition.ID}, "
					+ $"value list id = {resolvedConfig.ValueListId}.";
				return false;
			}

			return true;
		}
	}
}
