using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Placeholders;
using ElraNor.MetadataCard.Legacy;
using ElraNor.MetadataCard.Legacy.Theme;
using ElraNor.MetadataCard.Schema;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElraNor.MetadataCard.Conversion
{
	/// <summary>
	/// Handles conversion between Metadata Card Configuration formats.
	/// </summary>
	public partial class MdccConverter
	{
		#region CustomPlaceholder

		#region Downgrade

		/// <summary>
		/// Converts a CustomPlaceholder to the legacy format.
		/// </summary>
		/// <param name="placeholder">The new CustomPlaceholder to downgrade.</param>
		/// <returns>The legacy CustomPlaceholder.</returns>
		public virtual CustomPlaceholderV1 DowngradeCustomPlaceholder(MdcBehaviorPlaceholder placeholder)
		{
			//  Check that there is a placeholder.
			if (placeholder == null) throw new ArgumentNullException(nameof(placeholder));

			// The whole placeholder is passed in, because its object type and property both feed
			// the legacy search condition.
			return new CustomPlaceholderV1
			{
				SearchCondition = Convert("SearchCondition", placeholder, from => DowngradeSearchConditions(from)),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy CustomPlaceholder to a new format
		/// </summary>
		/// <param name="placeholder">The legacy CustomPlaceholder to upgrade.</param>
		/// <param name="name">The name of the placeholder.</param>
		/// <returns>The converted CustomPlaceholder.</returns>
		public virtual MdcBehaviorPlaceholder UpgradeCustomPlaceholder(CustomPlaceholderV1 placeholder, string name)
		{
			//  Check that there is a placeholder.
			if (placeholder == null) throw new ArgumentNullException(nameof(placeholder));

			//  Check that there is a name.
			if (string.IsNullOrWhiteSpace(name)) throw new ArgumentNullException(nameof(name));

			//  Convert
			var result = this.Convert("SearchCondition", placeholder.SearchCondition, from => UpgradeSearchConditions(from));
			// Convert returns null if the search condition is missing or its conversion fails;
			// only in that case is the name not set.
			if (result != null)
			{
				result.Name = name;
			}

			// The name comes from the legacy dictionary key, not from the search condition.
			return result;
		}

		#endregion Upgrade

		#endregion CustomPlaceholder


		#region Filter

		#region Downgrade

		/// <summary>
		/// Converts a Filter to the legacy format.
		/// </summary>
		/// <param name="filter">The new Filter to downgrade.</param>
		/// <returns>The legacy Filter.</returns>
		public virtual FilterV1 DowngradeFilter(MdcFilter filter)
		{
			//  Check that there is a filter.
			if (filter == null) throw new ArgumentNullException(nameof(filter));

			// The filter properties are keyed by the downgraded property reference; entries with
			// no key are dropped by DowngradeListToDictionary.
			return new FilterV1()
			{
				ObjectTypeOperator = filter.ObjectTypeOperator,
				ClassOperator = filter.ClassOperator,

				ObjectType = this.DowngradeReferences("ObjectType", typeof(ObjType), filter.ObjectType),

				Class = this.DowngradeReferences("Class", typeof(ObjectClass), filter.Class),

				Properties = this.DowngradeListToDictionary("Properties", filter.Properties,
					(i, p) => this.DowngradeReference(typeof(PropertyDef), p.Property),
					(i, p) => this.DowngradeFilterProperty(p)),

				Event = this.Convert("Event", filter.Event, from => DowngradeFilterEvent(from)),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy Filter to a new format
		/// </summary>
		/// <param name="filter">The legacy Filter to upgrade.</param>
		/// <returns>The new Filter.</returns>
		public virtual MdcFilter UpgradeFilter(FilterV1 filter)
		{
			//  Check that there is a filter.
			if (filter == null) throw new ArgumentNullException(nameof(filter));

			//  Convert and return the filter.
			return new MdcFilter
			{
				ObjectTypeOperator = filter.ObjectTypeOperator,
				ClassOperator = filter.ClassOperator,

				ObjectType = this.UpgradeReferences("ObjectType", typeof(ObjType), filter.ObjectType),

				Class = this.UpgradeReferences("Class", typeof(ObjectClass), filter.Class),

				Properties = this.UpgradeDictionaryToList("Properties", filter.Properties,
					(k, p) => this.UpgradeFilterProperty(p, k)),

				Event = this.Convert("Event", filter.Event, from => UpgradeFilterEvent(from)),
			};
		}

		#endregion Upgrade


		#region Filter Event

		/// <summary>
		/// Converts a FilterEvent to the legacy format.
		/// </summary>
		/// <param name="eventFilter">The new FilterEvent to downgrade.</param>
		/// <returns>The legacy FilterEvent.</returns>
		public virtual FilterEventV1 DowngradeFilterEvent(MdcFilter.MdcEventFilter eventFilter)
		{
			//  Check that there is a filter.
			if (eventFilter == null) throw new ArgumentNullException(nameof(eventFilter));

			//  If the event filter is set to None, that is always disabled, so skip.
			if (eventFilter.Event == MdcFilter.MdcEventFilter.EventType.Disabled)
			{
				// A disabled event is omitted entirely rather than written with a None value.
				this.Info("Disabled");
				return null;
			}

			// The scope name "Properties" differs from the legacy field name PropertyDef; it is
			// used for logging only.
			return new FilterEventV1
			{
				Event = eventFilter.Event,

				PropertyDef = this.DowngradeReferences("Properties", typeof(PropertyDef), eventFilter.Properties),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy FilterEvent to a new format
		/// </summary>
		/// <param name="eventFilter">The legacy FilterEvent to upgrade.</param>
		/// <returns>The new FilterEvent.</returns>
		public virtual MdcFilter.MdcEventFilter UpgradeFilterEvent(FilterEventV1 eventFilter)
		{
			//  Check that there is an event filter.
			if (eventFilter == null) throw new ArgumentNullException(nameof(eventFilter));

			//  Convert and return the filter.
			return new MdcFilter.MdcEventFilter()
			{
				Event = eventFilter.Event,

				Properties = this.UpgradeReferences("Properties", typeof(PropertyDef), eventFilter.PropertyDef),
			};
		}

		#endregion Upgrade

		#endregion Filter


		#region Image

		#region Downgrade

		/// <summary>
		/// Converts an Image to the legacy format.
		/// </summary>
		/// <param name="image">The new Image to downgrade.</param>
		/// <returns>The legacy Image.</returns>
		public virtual ImageV1 DowngradeImage(MdcBehaviorMetadataCard.ImageClass image)
		{
			//  Check that there is a image.
			if (image == null) throw new ArgumentNullException(nameof(image));

			return new ImageV1
			{
				Url = image.Url,
				Width = image.Width,
				Height = image.Height,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy Image to a new format
		/// </summary>
		/// <param name="image">The legacy Image to upgrade.</param>
		/// <returns>The new Image.</returns>
		public virtual MdcBehaviorMetadataCard.ImageClass UpgradeImage(ImageV1 image)
		{
			//  Check that there is an image.
			if (image == null) throw new ArgumentNullException(nameof(image));

			//  Convert and return the image.
			return new MdcBehaviorMetadataCard.ImageClass
			{
				Url = image.Url,
				Width = image.Width,
				Height = image.Height,
			};
		}

		#endregion Upgrade

		#endregion Image


		#region MetadataCardDescription

		#region Downgrade

		/// <summary>
		/// Converts a MetadataCardDescription to the legacy format.
		/// </summary>
		/// <param name="mdc">The new MdcBehaviorMetadataCard to downgrade.</param>
		/// <returns>The legacy MetadataCardDescription.</returns>
		public virtual MetadataCardDescriptionV1 DowngradeMetadataCardDescription(MdcBehaviorMetadataCard mdc)
		{
			//  Check that there is a MDC.
			if (mdc == null) throw new ArgumentNullException(nameof(mdc));

			// Description and Image both map into the legacy description block; if both are
			// missing, the block is omitted.
			if (mdc.Description == null && mdc.Image == null)
			{
				this.Debug("Empty");
				return null;
			}

			//  Construct a new legacy MDC description.
			var description = new MetadataCardDescriptionV1()
			{
				Content = this.Convert("Content", mdc.Description, from => DowngradeTranslations(from)),

				Image = this.Convert("Image", mdc.Image, from => DowngradeImage(from))
			};

			//  Remove empty image?
			if (description.Image != null && string.IsNullOrEmpty(description.Image.Url))
			{
				// An image without a URL carries no usable value in the legacy block, so it is
				// dropped, and Width and Height go with it.
				description.Image = null;
			}

			//  Return null if no valid content.
			if (description.Content == null && description.Image == null)
			{
				// Reached when both parts converted to null, such as empty translations or an
				// image without a URL.
				return null;
			}

			return description;
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy MetadataCard to a new format.
		/// </summary>
		/// <param name="mdc">The legacy MetadataCardV1 to upgrade.</param>
		/// <returns>The new MdcBehaviorMetadataCard.</returns>
		public virtual MdcBehaviorMetadataCard UpgradeMetadataCard(MetadataCardV1 mdc)
		{
			//  Check that there is a MDC.
			if (mdc == null) throw new ArgumentNullException(nameof(mdc));

			var converted = new MdcBehaviorMetadataCard
			{
				Description = this.Convert("Description", mdc.Description?.Content, from => UpgradeTranslations(from)),

				Image = this.Convert("Image", mdc.Description?.Image, from => UpgradeImage(from)),

				//  Theme
				Theme = this.Convert("Theme", mdc.Theme, from => UpgradeTheme(from)),

				MetadataSuggestions = this.Convert("MetadataSuggestions", mdc.FetchMetadataSuggestions, from => UpgradeMetadataSuggestions(from)),
			};

			return converted;
		}

		#endregion Upgrade


		#region Metadata Suggestions

		#region Downgrade

		/// <summary>
		/// Converts a MetadataSuggestions to the legacy format.
		/// </summary>
		/// <param name="suggestions">The new MetadataSuggestions to downgrade.</param>
		/// <returns>The legacy MetadataSuggestions.</returns>
		public virtual MetadataSuggestionsV1 DowngradeMetadataSuggestions(MdcBehaviorMetadataCard.MetadataSuggestionsClass suggestions)
		{
			//  Check that there are suggestions.
			if (suggestions == null) throw new ArgumentNullException(nameof(suggestions));

			// Blank provider names are removed and an all-blank list becomes null, so an empty
			// provider list does not survive the round trip.
			return new MetadataSuggestionsV1
			{
				Providers = this.ConvertList("Providers", suggestions.Providers),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy MetadataSuggestions to a new format
		/// </summary>
		/// <param name="suggestions">The legacy MetadataSuggestions to upgrade.</param>
		/// <returns>The new MetadataSuggestions.</returns>
		public virtual MdcBehaviorMetadataCard.MetadataSuggestionsClass UpgradeMetadataSuggestions(MetadataSuggestionsV1 suggestions)
		{
			//  Check that there are suggestions.
			if (suggestions == null) throw new ArgumentNullException(nameof(suggestions));

			return new MdcBehaviorMetadataCard.MetadataSuggestionsClass
			{
				Providers = this.ConvertList("Providers", suggestions.Providers),
			};
		}

		#endregion Upgrade

		#endregion Metadata Suggestions

		#endregion MetadataCardDescription


		#region PropertyGroup

		#region Downgrade

		/// <summary>
		/// Converts a PropertyGroup to the legacy format.
		/// </summary>
		/// <param name="group">The new PropertyGroup to downgrade.</param>
		/// <returns>The legacy PropertyGroup.</returns>
		public virtual PropertyGroupV1 DowngradePropertyGroup(MdcPropertyGroup group)
		{
			//  Check that there is a group.
			if (group == null) throw new ArgumentNullException(nameof(group));

			// GroupName is not copied; the caller uses it as the legacy dictionary key.
			return new PropertyGroupV1
			{
				//	Convert Translations.
				Title = this.Convert("Title", group.Title, from => this.DowngradeTranslations(from)),

				//	Copy all simple properties.
				IsCollapsible = group.IsCollapsible,
				IsCollapsedByDefault = group.IsCollapsedByDefault,
				Priority = group.Priority,
				HasHeader = group.HasHeader,
				IsHidden = group.IsHidden,
				IsReadOnly = group.IsReadOnly,
				IsDefault = group.IsDefault,

				//	Convert translations.
				Tooltip = this.Convert("Tooltip", group.Tooltip, from => this.DowngradeTranslations(from)),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy PropertyGroup to a new format
		/// </summary>
		/// <param name="group">The legacy PropertyGroup to upgrade.</param>
		/// <param name="groupName">The name of the group.</param>
		/// <returns>The new PropertyGroup.</returns>
		public virtual MdcPropertyGroup UpgradePropertyGroup(PropertyGroupV1 group, string groupName)
		{
			//  Check that there is a group.
			if (group == null) throw new ArgumentNullException(nameof(group));

			//  Check that there is a group name.
			if (string.IsNullOrWhiteSpace(groupName)) throw new ArgumentNullException(nameof(groupName));

			// The group name comes from the legacy dictionary key, because the V1 group has no
			// name of its own.
			return new MdcPropertyGroup
			{
				//	Copy the group name.
				GroupName = groupName,

				//	Convert Translations.
				Title = this.Convert("Title", group.Title, from => this.UpgradeTranslations(from)),

				//	Copy all simple properties.
				IsCollapsible = group.IsCollapsible,
				IsCollapsedByDefault = group.IsCollapsedByDefault,
				Priority = group.Priority,
				HasHeader = group.HasHeader,
				IsHidden = group.IsHidden,
				IsReadOnly = group.IsReadOnly,
				IsDefault = group.IsDefault,

				//	Convert translations.
				Tooltip = this.Convert("Tooltip", group.Tooltip, from => this.UpgradeTranslations(from)),
			};
		}

		/// <summary>
		/// Extracts the property group names from the given collection of PropertyGroups.
		/// </summary>
		/// <param name="groups">The group collection.</param>
		/// <returns>The collection of group names from the given collection of PropertyGroups.</returns>
		public virtual IEnumerable<string> ExtractGroupNamesFromPropertyGroups(List<MdcPropertyGroup> groups)
		{
			//	Skip empty lists.
			if (groups == null) yield break;

			//	Skip empty lists.
			if (groups.Count == 0) yield break;

			//	Extract the names.
			foreach (var group in groups)
			{
				//  Skip empty names.
				if (string.IsNullOrWhiteSpace(group?.GroupName)) continue;

				//	Extract the name.
				yield return group.GroupName;
			}
		}

		#endregion Upgrade

		#endregion PropertyGroup


		#region Rule

		#region Downgrade

		/// <summary>
		/// Converts a Rule to the legacy format.
		/// </summary>
		/// <param name="rule">The new Rule to downgrade.</param>
		/// <returns>The legacy Rule.</returns>
		public virtual RuleV1 DowngradeRule(MdcRule rule, int index, string namePrefix = "Rule")
		{
			//  Check that there is a rule.
			if (rule == null) throw new ArgumentNullException(nameof(rule));

			//	Create a default name based on the index.
			string defaultRuleName = $"{namePrefix}[{index}]";

			//	Convert the instance.
			return new RuleV1
			{
				//	Name. Use default name if none is given.
				Name = (string.IsNullOrWhiteSpace(rule.Name))
						? defaultRuleName
						: rule.Name,

				//	Priority.
				Priority = index + 1000,

				//	Filter.
				Filter = Convert("Filter", rule.Filter, from => DowngradeFilter(from)),

				//	Behavior.
				Behavior = Convert("Behavior", rule.Behavior, from => DowngradeBehavior(from)),

				//	Subrules.
				SubRules = this.DowngradeListToDictionary("SubRules", rule.SubRules,
					(i, r) => string.IsNullOrWhiteSpace(r.Guid)
								? Guid.NewGuid().ToString("D")
								: r.Guid,
					(i, r) => DowngradeRule(r, i, "SubRule")),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy Rule to a new format
		/// </summary>
		/// <param name="rule">The legacy Rule to upgrade.</param>
		/// <returns>The new Rule.</returns>
		public virtual MdcRule UpgradeRule(RuleV1 rule, string ruleGuid)
		{
			//  Check that there is a rule.
			if (rule == null) throw new ArgumentNullException(nameof(rule));

			//  Convert and return the newly structured rule.
			return new MdcRule
			{
				Guid = ruleGuid,
				Name = rule.Name,
				Filter = Convert("Filter", rule.Filter, from => UpgradeFilter(from)),
				Behavior = Convert("Behavior", rule.Behavior, from => UpgradeBehavior(from)),
				SubRules = UpgradeRules("SubRules", rule.SubRules),
			};
		}

		/// <summary>
		/// Converts a legacy Rule Set to a new format
		/// </summary>
		/// <param name="scopeName">The scope name to use for logging.</param>
		/// <param name="rules">The legacy Rule Set to upgrade.</param>
		/// <returns>The new Rule Set.</returns>
		public virtual List<MdcRule> UpgradeRules(string scopeName, Dictionary<string, RuleV1> rules)
		{
			//  Parse and save the priority as we need it later to sort the rules.
			var priorities = new Dictionary<string, int?>();

			//  Enumerate the list of rules, extracting the priority, GUID and rule instance.
			var convertedRules = this.UpgradeDictionaryToList(scopeName, rules,
				(guid, rule) =>
				{
					//	Save the priority.
					priorities[guid] = rule.Priority ?? int.MaxValue;

					//	Upgrade the rule.
					return UpgradeRule(rule, guid);
				});

			//	Check for an empty list.
			if (convertedRules == null)
			{
				// A null or empty rule dictionary gives null, not an empty list.
				return null;
			}

			//	Sort the converted list by placing the priority onto an ordering statement.
			var sorted = convertedRules.OrderBy(r => priorities[r.Guid]);

			//	Check for an empty list.
			if (sorted == null)
			{
				// OrderBy never returns null, so this branch is never taken.
				return null;
			}

			//	Return the converted list, after sorting.
			return sorted.ToList();
		}

		/// <summary>
		/// Extracts the list of property group names from rules provided.
		/// </summary>
		/// <param name="rules">The list of rules.</param>
		/// <returns>An enumerable list of group names from the rules.</returns>
		public virtual IEnumerable<string> ExtractGroupNamesFromRules(List<MdcRule> rules)
		{
			//  Check for and skip nulls.
			if (rules == null) yield break;

			//  Enumerate all rules.
			foreach (var rule in rules)
			{
				//  Enumerate all group names.
				foreach (var groupName in this.ExtractGroupNamesFromRule(rule))
				{
					//  Continue enumerating.
					yield return groupName;
				}
			}
		}

		/// <summary>
		/// Extracts the list of property group names from a given rule.
		/// </summary>
		/// <param name="rule">The rule.</param>
		/// <returns>An enumerable list of group names from the rule.</returns>
		public virtual IEnumerable<string> ExtractGroupNamesFromRule(MdcRule rule)
		{
			//  Check for and skip nulls.
			if (rule == null) yield break;

			//  Enumerate the behavior groupnames.
			foreach (var groupName in this.ExtractGroupNamesFromBehavior(rule.Behavior))
			{
				//  Continue enumerating.
				yield return groupName;
			}

			//  Enumerate the subrule groupnames.
			foreach (var groupName in this.ExtractGroupNamesFromRules(rule.SubRules))
			{
				//  Continue enumerating.
				yield return groupName;
			}
		}
		#endregion Upgrade

		#endregion Rule


		#region SearchConditions

		#region Downgrade

		/// <summary>
		/// Converts from upgraded SearchConditions to SearchConditionsV1 values.
		/// </summary>
		/// <param name="placeholder">The values to convert from.</param>
		/// <returns>The converted values.</returns>
		public virtual SearchConditionV1 DowngradeSearchConditions(MdcBehaviorPlaceholder placeholder)
		{
			//  Check that there is a placeholder.
			if (placeholder == null) throw new ArgumentNullException(nameof(placeholder));

			// ObjectType is downgraded without a scope; an empty identifier becomes null.
			var converted = new SearchConditionV1
			{
				ObjectType = this.DowngradeReference(typeof(ObjType), placeholder.ObjectType),

				Properties = this.Convert("Property", placeholder.Property, from => DowngradeSearchConditionProperty(from)),
			};

			// Property holds the single-entry dictionary built by
			// DowngradeSearchConditionProperty, or null.
			return converted;
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts from SearchConditionsV1 to SearchConditions values.
		/// </summary>
		/// <param name="condition">The values to convert from.</param>
		/// <returns>The converted values.</returns>
		public virtual MdcBehaviorPlaceholder UpgradeSearchConditions(SearchConditionV1 condition)
		{
			//  Check that there is a condition.
			if (condition == null) throw new ArgumentNullException(nameof(condition));

			var converted = new MdcBehaviorPlaceholder
			{
				ObjectType = this.UpgradeReference(typeof(ObjType), condition.ObjectType),

				Property = Convert("Properties", condition.Properties, from => UpgradeSearchConditionProperties(from)),
			};

			// ObjectType is null when the legacy value is blank.
			return converted;
		}

		/// <summary>
		/// Upgrades search-condition properties.
		/// </summary>
		public virtual PropertyValueSetter UpgradeSearchConditionProperties(Dictionary<string, object> properties)
		{
			//  Check that there is a property.
			if (properties == null) throw new ArgumentNullException(nameof(properties));

			//  If there is nothing, return nothing.
			if (properties.Count == 0)
			{
				// An empty dictionary gives a null Property on the placeholder.
				this.Warn("Empty");
				return null;
			}

			//  If there are multiple, only allow one.
			if (properties.Count > 1)
			{
				// Only the first entry is used; any others are ignored after this warning.
				// Dictionary order decides which entry counts as first.
				this.Warn("More than one property defined for custom placeholder.");
			}
			var kvp = properties.First();
			var refId = kvp.Key;
			object value = kvp.Value;

			//  Get a reference to the property.
			var ident = this.UpgradeReference(typeof(PropertyDef), refId);

			//  Resolve the property-def.
			ident.Resolve(this.Vault, typeof(PropertyDef));

			//  Check that it is actually here.
			if (!ident.IsResolved)
			{
				this.Error($"PropertyDef \"{refId}\" was not resolved.");
				// An unresolved property drops the placeholder's property condition entirely.
				return null;
			}

			//  Get the property-def.
			var propDef = this.Vault.PropertyDefOperations.GetPropertyDef(ident.ID);

			//  Special case for the current user.
			if (propDef.BasedOnValueList && propDef.ValueList == (int)MFBuiltInValueList.MFBuiltInValueListUsers)
			{
				// Only properties based on the Users list get the current-user mapping, so
				// "%CURRENT_USER%" in other properties stays literal text.
				value = this.UpgradeCurrentUserReference(value);
			}

			//  Create the result.
			var typedValueSetter = new TypedValueSetter();
			var result = new PropertyValueSetter
			{
				Property = ident,
				Value = typedValueSetter,
			};

			typedValueSetter.Mode = TypedValueSettingMode.Value;
			typedValueSetter.TypedValue = new CyviRel.VAF.Configuration.JsonAdaptor.TypedValueJA
			{
				DataType = propDef.DataType,
			};
			// Empty values clear the property before any type-specific handling. Unlike
			// UpgradeSetProperty, text properties are not routed to dynamic mode here.
			if (value == null || (value is string && (string)value == ""))
			{
				//	Handle empty strings. -> Clear Property
				typedValueSetter.Mode = TypedValueSettingMode.None;
				typedValueSetter.TypedValue.Value = null;
				return result;
			}
			//	Multi-select lookup => List<ValueListItem>.
			else if (propDef.DataType == GalreNixType.MFDatatypeMultiSelectLookup)
			{
				typedValueSetter.TypedValue.Value = this.UpgradeValueToLookups(value, propDef.ValueList);
				return result;
			}
			//	Lookup => ValueListItem.
			else if (propDef.DataType == GalreNixType.MFDatatypeLookup)
			{
				typedValueSetter.TypedValue.Value = this.UpgradeReferenceToLookup(value, propDef.ValueList);
				return result;
			}
			//  Property is something else.
			else
			{
				// This also covers text properties, including a current-user GUID left in a
				// non-user text value.
				typedValueSetter.TypedValue.Value = value;
				return result;
			}
		}

		/// <summary>
		/// Downgrades search-condition properties.
		/// </summary>
		public virtual Dictionary<string, object> DowngradeSearchConditionProperty(PropertyValueSetter propSetter)
		{
			//  Check that there is a property setter.
			if (propSetter == null) throw new ArgumentNullException(nameof(propSetter));

			// refStr can be null for an empty identifier, and a null key would throw in the
			// dictionary initializer below.
			var refStr = this.DowngradeReference(typeof(PropertyDef), propSetter.Property);
			var typedSetter = propSetter.Value;

			object value;
			// A null value in Value mode is treated the same as None, so the inner null check
			// further down is never reached.
			if (typedSetter.Mode == TypedValueSettingMode.None ||
				(typedSetter.Mode == TypedValueSettingMode.Value && typedSetter.TypedValue.Value == null))
			{
				//  Clear property.
				value = null;
			}
			else if (typedSetter.Mode == TypedValueSettingMode.Value)
			{
				if (typedSetter.TypedValue.Value == null)
				{
					value = null;
				}
				else if (typedSetter.TypedValue.DataType == GalreNixType.MFDatatypeMultiSelectLookup)
				{
					//	Convert "Lookup" JArray typed value to a native type.
					value = this.DowngradeLookupsToReferences(typedSetter.TypedValue.Value as CyviRel.VAF.Configuration.JsonAdaptor.LookupsJA);
				}
				else if (typedSetter.TypedValue.DataType == GalreNixType.MFDatatypeLookup)
				{
					//	Convert "Lookup" JToken typed value to a string.
					value = this.DowngradeLookupToReference(typedSetter.TypedValue.Value as CyviRel.VAF.Configuration.JsonAdaptor.LookupJA);
				}
				else if (typedSetter.TypedValue.DataType == GalreNixType.MFDatatypeDate)
				{
					//	Convert date to native DateTime.
					value = typedSetter.TypedValue.ValueAdaptor.Date;
				}
				else if (typedSetter.TypedValue.DataType == GalreNixType.MFDatatypeTime)
				{
					//	Convert time to native DateTime.
					value = typedSetter.TypedValue.ValueAdaptor.Time;
				}
				else if (typedSetter.TypedValue.DataType == GalreNixType.MFDatatypeTimestamp)
				{
					//	Convert timestamp to native DateTime.
					value = typedSetter.TypedValue.ValueAdaptor.Timestamp;
				}
				else
				{
					value = typedSetter.TypedValue.Value;
				}

				//  The v2 format is more expressive than we can allow in v3 for custom placeholders.
				//  Only allow a single item.
				if (value is List<string> list)
				{
					// A single-item list collapses to a scalar. Longer lists are kept as they are
					// but flagged as an error, and an empty list passes through unchanged.
					if (list.Count == 1)
						value = list[0];
					else if (list.Count > 1)
						this.Error("Specifying multiple static values for a Custom Placeholder property is not supported.");
				}

				// Runs after the list collapse, so a single current-user item becomes the plain
				// placeholder string.
				value = DowngradeCurrentUserReference(value);
			}
			else
			{
				// Dynamic and Translatable modes have no legacy form for search conditions, so the
				// property is dropped.
				this.Error("Invalid TypedValueSettingMode: " + propSetter.Value.Mode);
				return null;
			}

			return new Dictionary<string, object>
			{
				{refStr, value },
			};
		}

		/// <summary>
		/// Recurses over string lists, so mixed lists are handled item by item; non-string values
		/// pass through unchanged.
		/// </summary>
		private object DowngradeCurrentUserReference(object value)
		{
			//  Extract the reference value (string or lookup item.)
			string valueString = value as string;

			//  Check for the v3 value.
			if (AddBracesToGuid(valueString)?.ToUpper() == CurrentUserGuid ||
				valueString == CurrentUserObjId)
			{
				return CurrentUserPlaceholder;
			}

			//  Handle special case for multi-select lookups.
			var valueStrings = value as List<string>;
			// Reached only when value was not a string, because a string is never a List<string>.
			if (valueStrings != null)
			{
				//  Check the items in the placeholder.
				return valueStrings
					.Select(s => DowngradeCurrentUserReference(s))
					.ToList();
			}
			return value;
		}

		/// <summary>
		/// This is the inverse of DowngradeCurrentUserReference, but it produces only the GUID
		/// form, never "(6--100)".
		/// </summary>
		private object UpgradeCurrentUserReference(object value)
		{
			//  Check for the v5 value.
			if ((value as string)?.ToUpper() == CurrentUserPlaceholder)
			{
				return CurrentUserGuid;
			}

			// The string check comes first because a string also implements IEnumerable<char>.
			// Only collections whose elements are reference types match IEnumerable<object>, so
			// the result here is a List<object>.
			if (value is IEnumerable<object> valueStrings) {
				//  Check the items in the placeholder.
				return valueStrings
					.Select(o => UpgradeCurrentUserReference(o))
					.ToList();
			}

			return value;
		}

		#endregion Upgrade

		#endregion SearchConditions


		#region Custom Theme Objects

		#region Downgrade

		/// <summary>
		/// Converts a AddPropertyLink to the legacy format.
		/// </summary>
		/// <param name="addLink">The new AddPropertyLink to downgrade.</param>
		/// <returns>The legacy AddPropertyLink.</returns>
		public virtual AddPropertyLinkV1 DowngradePropertyLink(MdcTheme.AddPropertyLinkClass addLink)
		{
			//  Check that there is a addLink.
			if (addLink == null) throw new ArgumentNullException(nameof(addLink));

			return new AddPropertyLinkV1()
			{
				IsHidden = addLink.IsHidden,
				Color = addLink.Color,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy AddPropertyLink to a new format
		/// </summary>
		/// <param name="addLink">The legacy AddPropertyLink to upgrade.</param>
		/// <returns>The new AddPropertyLink.</returns>
		public virtual MdcTheme.AddPropertyLinkClass UpgradePropertyLink(AddPropertyLinkV1 addLink)
		{
			//  Check that there is a addLink.
			if (addLink == null) throw new ArgumentNullException(nameof(addLink));

			return new MdcTheme.AddPropertyLinkClass
			{
				IsHidden = addLink.IsHidden,
				Color = addLink.Color,
			};
		}

		#endregion Upgrade

		#endregion Custom Theme Objects


		#region AnalyzeButton

		#region Downgrade

		/// <summary>
		/// Converts a AnalyzeButton to the legacy format.
		/// </summary>
		/// <param name="button">The new AnalyzeButton to downgrade.</param>
		/// <returns>The legacy AnalyzeButton.</returns>
		public virtual AnalyzeButtonV1 DowngradeAnalyzeButton(MdcTheme.AnalyzeButtonClass button)
		{
			//  Check that there is a button.
			if (button == null) throw new ArgumentNullException(nameof(button));

			return new AnalyzeButtonV1()
			{
				BackgroundColor = button.BackgroundColor,
				BackgroundColorHover = button.BackgroundColorHover,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy AnalyzeButton to a new format
		/// </summary>
		/// <param name="button">The legacy AnalyzeButton to upgrade.</param>
		/// <returns>The new AnalyzeButton.</returns>
		public virtual MdcTheme.AnalyzeButtonClass UpgradeAnalyzeButton(AnalyzeButtonV1 button)
		{
			//  Check that there is a button.
			if (button == null) throw new ArgumentNullException(nameof(button));

			return new MdcTheme.AnalyzeButtonClass()
			{
				BackgroundColor = button.BackgroundColor,
				BackgroundColorHover = button.BackgroundColorHover,
			};
		}

		#endregion Upgrade

		#endregion AnalyzeButton


		#region Buttons

		#region Downgrade

		/// <summary>
		/// Converts a Buttons to the legacy format.
		/// </summary>
		/// <param name="buttons">The new Buttons to downgrade.</param>
		/// <returns>The legacy Buttons.</returns>
		public virtual ButtonsV1 DowngradeButtons(MdcTheme.ButtonsClass buttons)
		{
			//  Check that there are buttons.
			if (buttons == null) throw new ArgumentNullException(nameof(buttons));

			return new ButtonsV1()
			{
				BackgroundColor = buttons.BackgroundColor,
				BackgroundColorHover = buttons.BackgroundColorHover,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy Buttons to a new format
		/// </summary>
		/// <param name="buttons">The legacy Buttons to upgrade.</param>
		/// <returns>The new Buttons.</returns>
		public virtual MdcTheme.ButtonsClass UpgradeButtons(ButtonsV1 buttons)
		{
			//  Check that there are buttons.
			if (buttons == null) throw new ArgumentNullException(nameof(buttons));

			return new MdcTheme.ButtonsClass()
			{
				BackgroundColor = buttons.BackgroundColor,
				BackgroundColorHover = buttons.BackgroundColorHover,
			};
		}

		#endregion Upgrade

		#endregion Buttons


		#region Theme

		#region Downgrade

		/// <summary>
		/// Converts a Theme to the legacy format.
		/// </summary>
		/// <param name="theme">The new Theme to downgrade.</param>
		/// <returns>The legacy Theme.</returns>
		public virtual MetadataCardThemeV1 DowngradeTheme(MdcTheme theme)
		{
			//  Check that there is a theme.
			if (theme == null) throw new ArgumentNullException(nameof(theme));

			return new MetadataCardThemeV1()
			{
				Ribbon = this.Convert("Ribbon", theme.Ribbon, from => DowngradeRibbon(from)),
				DescriptionField = this.Convert("DescriptionField", theme.DescriptionField, from => DowngradeDescriptionField(from)),
				ObjectIdField = this.Convert("ObjectIdField", theme.ObjectIdField, from => DowngradeObjectIdField(from)),
				ObjectVersionField = this.Convert("ObjectVersionField", theme.ObjectVersionField, from => DowngradeObjectVersionField(from)),
				Groups = this.Convert("Groups", theme.Groups, from => DowngradeGroups(from)),
				Properties = this.Convert("Properties", theme.Properties, from => DowngradeProperties(from)),
				AddPropertyLink = this.Convert("AddPropertyLink", theme.AddPropertyLink, from => DowngradePropertyLink(from)),
				Footer = this.Convert("Footer", theme.Footer, from => DowngradeFooter(from)),
				Buttons = this.Convert("Buttons", theme.Buttons, from => DowngradeButtons(from)),
				LocationButton = this.Convert("LocationButton", theme.LocationButton, from => DowngradeLocationButton(from)),
				AnalyzeButton = this.Convert("AnalyzeButton", theme.AnalyzeButton, from => DowngradeAnalyzeButton(from)),
				PropertySuggestions = this.Convert("PropertySuggestions", theme.PropertySuggestions, from => DowngradePropertySuggestions(from)),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy Theme to a new format
		/// </summary>
		/// <param name="theme">The legacy Theme to upgrade.</param>
		/// <returns>The new Theme.</returns>
		public virtual MdcTheme UpgradeTheme(MetadataCardThemeV1 theme)
		{
			//  Check that there is a theme.
			if (theme == null) throw new ArgumentNullException(nameof(theme));

			return new MdcTheme()
			{
				Ribbon = this.Convert("Ribbon", theme.Ribbon, from => UpgradeRibbon(from)),
				DescriptionField = this.Convert("DescriptionField", theme.DescriptionField, from => UpgradeDescriptionField(from)),
				ObjectIdField = this.Convert("ObjectIdField", theme.ObjectIdField, from => UpgradeObjectIdField(from)),
				ObjectVersionField = this.Convert("ObjectVersionField", theme.ObjectVersionField, from => UpgradeObjectVersionField(from)),
				Groups = this.Convert("Groups", theme.Groups, from => UpgradeGroups(from)),
				Properties = this.Convert("Properties", theme.Properties, from => UpgradeProperties(from)),
				AddPropertyLink = this.Convert("AddPropertyLink", theme.AddPropertyLink, from => UpgradePropertyLink(from)),
				Footer = this.Convert("Footer", theme.Footer, from => UpgradeFooter(from)),
				Buttons = this.Convert("Buttons", theme.Buttons, from => UpgradeButtons(from)),
				LocationButton = this.Convert("LocationButton", theme.LocationButton, from => UpgradeLocationButton(from)),
				AnalyzeButton = this.Convert("AnalyzeButton", theme.AnalyzeButton, from => UpgradeAnalyzeButton(from)),
				PropertySuggestions = this.Convert("PropertySuggestions", theme.PropertySuggestions, from => UpgradePropertySuggestions(from)),
			};
		}

		#endregion Upgrade

		#endregion Theme


		#region DescriptionField

		#region Downgrade

		/// <summary>
		/// Converts a DescriptionField to the legacy format.
		/// </summary>
		/// <param name="desc">The new DescriptionField to downgrade.</param>
		/// <returns>The legacy DescriptionField.</returns>
		public virtual DescriptionFieldV1 DowngradeDescriptionField(MdcTheme.DescriptionFieldClass desc)
		{
			//  Check that there is a desc.
			if (desc == null) throw new ArgumentNullException(nameof(desc));

			return new DescriptionFieldV1()
			{
				Color = desc.Color,
				BackgroundColor = desc.BackgroundColor,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy DescriptionField to a new format
		/// </summary>
		/// <param name="desc">The legacy DescriptionField to upgrade.</param>
		/// <returns>The new DescriptionField.</returns>
		public virtual MdcTheme.DescriptionFieldClass UpgradeDescriptionField(DescriptionFieldV1 desc)
		{
			//  Check that there is a desc.
			if (desc == null) throw new ArgumentNullException(nameof(desc));

			return new MdcTheme.DescriptionFieldClass
			{
				Color = desc.Color,
				BackgroundColor = desc.BackgroundColor,
			};
		}

		#endregion Upgrade

		#endregion DescriptionField


		#region Footer

		#region Downgrade

		/// <summary>
		/// Converts a Footer to the legacy format.
		/// </summary>
		/// <param name="footer">The new Footer to downgrade.</param>
		/// <returns>The legacy Footer.</returns>
		public virtual FooterV1 DowngradeFooter(MdcTheme.FooterClass footer)
		{
			//  Check that there is a footer.
			if (footer == null) throw new ArgumentNullException(nameof(footer));

			return new FooterV1()
			{
				IsHidden = footer.IsHidden,
				BackgroundColor = footer.BackgroundColor,
				BackgroundColorHover = footer.BackgroundColorHover,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy Footer to a new format
		/// </summary>
		/// <param name="footer">The legacy Footer to upgrade.</param>
		/// <returns>The new Footer.</returns>
		public virtual MdcTheme.FooterClass UpgradeFooter(FooterV1 footer)
		{
			//  Check that there is a footer.
			if (footer == null) throw new ArgumentNullException(nameof(footer));

			return new MdcTheme.FooterClass()
			{
				IsHidden = footer.IsHidden,
				BackgroundColor = footer.BackgroundColor,
				BackgroundColorHover = footer.BackgroundColorHover,
			};
		}

		#endregion Upgrade

		#endregion Footer


		#region GroupHeader

		#region Downgrade

		/// <summary>
		/// Converts a GroupHeader to the legacy format.
		/// </summary>
		/// <param name="header">The new GroupHeader to downgrade.</param>
		/// <returns>The legacy GroupHeader.</returns>
		public virtual GroupHeaderV1 DowngradeGroupHeader(MdcTheme.GroupsClass.HeaderClass header)
		{
			//  Check that there is a header.
			if (header == null) throw new ArgumentNullException(nameof(header));

			return new GroupHeaderV1()
			{
				Color = header.Color,
				BackgroundColor = header.BackgroundColor,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy GroupHeader to a new format
		/// </summary>
		/// <param name="header">The legacy GroupHeader to upgrade.</param>
		/// <returns>The new GroupHeader.</returns>
		public virtual MdcTheme.GroupsClass.HeaderClass UpgradeGroupHeader(GroupHeaderV1 header)
		{
			//  Check that there is a header.
			if (header == null) throw new ArgumentNullException(nameof(header));

			return new MdcTheme.GroupsClass.HeaderClass()
			{
				Color = header.Color,
				BackgroundColor = header.BackgroundColor,
			};
		}

		#endregion Upgrade

		#endregion GroupHeader


		#region Groups

		#region Downgrade

		/// <summary>
		/// Converts a Groups to the legacy format.
		/// </summary>
		/// <param name="group">The new Groups to downgrade.</param>
		/// <returns>The legacy Groups.</returns>
		public virtual GroupsV1 DowngradeGroups(MdcTheme.GroupsClass group)
		{
			//  Check that there is a group.
			if (group == null) throw new ArgumentNullException(nameof(group));

			return new GroupsV1()
			{
				Header = this.Convert("Header", group.Header, from => DowngradeGroupHeader(from)),
				//  There are no other items here...
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy Groups to a new format
		/// </summary>
		/// <param name="group">The legacy Groups to upgrade.</param>
		/// <returns>The new Groups.</returns>
		public virtual MdcTheme.GroupsClass UpgradeGroups(GroupsV1 group)
		{
			//  Check that there is a group.
			if (group == null) throw new ArgumentNullException(nameof(group));

			return new MdcTheme.GroupsClass()
			{
				Header = this.Convert("Header", group.Header, from => UpgradeGroupHeader(from))
			};
		}

		#endregion Upgrade

		#endregion Groups


		#region ObjectIdField

		#region Downgrade

		/// <summary>
		/// Converts a ObjectIdField to the legacy format.
		/// </summary>
		/// <param name="objIdField">The new ObjectIdField to downgrade.</param>
		/// <returns>The legacy ObjectIdField.</returns>
		public virtual ObjectIdFieldV1 DowngradeObjectIdField(MdcTheme.ObjectIdFieldClass objIdField)
		{
			//  Check that there is a objIdField.
			if (objIdField == null) throw new ArgumentNullException(nameof(objIdField));

			return new ObjectIdFieldV1()
			{
				IsHidden = objIdField.IsHidden,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy ObjectIdField to a new format
		/// </summary>
		/// <param name="objIdField">The legacy ObjectIdField to upgrade.</param>
		/// <returns>The new ObjectIdField.</returns>
		public virtual MdcTheme.ObjectIdFieldClass UpgradeObjectIdField(ObjectIdFieldV1 objIdField)
		{
			//  Check that there is a objIdField.
			if (objIdField == null) throw new ArgumentNullException(nameof(objIdField));

			return new MdcTheme.ObjectIdFieldClass
			{
				IsHidden = objIdField.IsHidden,
			};
		}

		#endregion Upgrade

		#endregion ObjectIdField


		#region ObjectVersionField

		#region Downgrade

		/// <summary>
		/// Converts a ObjectVersionField to the legacy format.
		/// </summary>
		/// <param name="objVerField">The new ObjectVersionField to downgrade.</param>
		/// <returns>The legacy ObjectVersionField.</returns>
		public virtual ObjectVersionFieldV1 DowngradeObjectVersionField(MdcTheme.ObjectVersionFieldClass objVerField)
		{
			//  Check that there is a objVerField.
			if (objVerField == null) throw new ArgumentNullException(nameof(objVerField));

			return new ObjectVersionFieldV1()
			{
				IsHidden = objVerField.IsHidden,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy ObjectVersionField to a new format
		/// </summary>
		/// <param name="objVerField">The legacy ObjectVersionField to upgrade.</param>
		/// <returns>The new ObjectVersionField.</returns>
		public virtual MdcTheme.ObjectVersionFieldClass UpgradeObjectVersionField(ObjectVersionFieldV1 objVerField)
		{
			//  Check that there is a objVerField.
			if (objVerField == null) throw new ArgumentNullException(nameof(objVerField));

			return new MdcTheme.ObjectVersionFieldClass
			{
				IsHidden = objVerField.IsHidden,
			};
		}

		#endregion Upgrade

		#endregion ObjectVersionField


		#region Properties
		#region Downgrade

		/// <summary>
		/// Converts a Properties to the legacy format.
		/// </summary>
		/// <param name="properties">The new Properties to downgrade.</param>
		/// <returns>The legacy Properties.</returns>
		public virtual PropertiesV1 DowngradeProperties(MdcTheme.PropertiesClass properties)
		{
			//  Check that there is a properties.
			if (properties == null) throw new ArgumentNullException(nameof(properties));

			return new PropertiesV1()
			{
				DescriptionField = this.Convert("DescriptionField", properties.DescriptionField, from => DowngradeDescriptionField(from)),
				RelatedObjectLink = this.Convert("RelatedObjectLink", properties.RelatedObjectLink, from => DowngradeRelObjectLink(from)),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy Properties to a new format
		/// </summary>
		/// <param name="properties">The legacy Properties to upgrade.</param>
		/// <returns>The new Properties.</returns>
		public virtual MdcTheme.PropertiesClass UpgradeProperties(PropertiesV1 properties)
		{
			//  Check that there is a properties.
			if (properties == null) throw new ArgumentNullException(nameof(properties));

			return new MdcTheme.PropertiesClass()
			{
				DescriptionField = this.Convert("DescriptionField", properties.DescriptionField, from => UpgradeDescriptionField(from)),
				RelatedObjectLink = this.Convert("RelatedObjectLink", properties.RelatedObjectLink, from => UpgradeRelObjectLink(from)),
			};
		}

		#endregion Upgrade

		#endregion Properties


		#region PropertySuggestions

		#region Downgrade

		/// <summary>
		/// Converts a PropertySuggestions to the legacy format.
		/// </summary>
		/// <param name="button">The new PropertySuggestions to downgrade.</param>
		/// <returns>The legacy PropertySuggestions.</returns>
		public virtual PropertySuggestionsV1 DowngradePropertySuggestions(MdcTheme.PropertySuggestionsClass button)
		{
			//  Check that there is a button.
			if (button == null) throw new ArgumentNullException(nameof(button));

			return new PropertySuggestionsV1()
			{
				BackgroundColor = button.BackgroundColor,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy PropertySuggestions to a new format
		/// </summary>
		/// <param name="button">The legacy PropertySuggestions to upgrade.</param>
		/// <returns>The new PropertySuggestions.</returns>
		public virtual MdcTheme.PropertySuggestionsClass UpgradePropertySuggestions(PropertySuggestionsV1 button)
		{
			//  Check that there is a button.
			if (button == null) throw new ArgumentNullException(nameof(button));

			return new MdcTheme.PropertySuggestionsClass
			{
				BackgroundColor = button.BackgroundColor,
			};
		}

		#endregion Upgrade

		#endregion PropertySuggestions


		#region RelObjectLink

		#region Downgrade

		/// <summary>
		/// Converts a RelObjectLink to the legacy format.
		/// </summary>
		/// <param name="link">The new RelObjectLink to downgrade.</param>
		/// <returns>The legacy RelObjectLink.</returns>
		public virtual RelObjectLinkV1 DowngradeRelObjectLink(MdcTheme.PropertiesClass.RelObjectLinkClass link)
		{
			//  Check that there is a link.
			if (link == null) throw new ArgumentNullException(nameof(link));

			return new RelObjectLinkV1()
			{
				IsHidden = link.IsHidden,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy RelObjectLink to a new format
		/// </summary>
		/// <param name="link">The legacy RelObjectLink to upgrade.</param>
		/// <returns>The new RelObjectLink.</returns>
		public virtual MdcTheme.PropertiesClass.RelObjectLinkClass UpgradeRelObjectLink(RelObjectLinkV1 link)
		{
			//  Check that there is a link.
			if (link == null) throw new ArgumentNullException(nameof(link));

			return new MdcTheme.PropertiesClass.RelObjectLinkClass
			{
				IsHidden = link.IsHidden,
			};
		}

		#endregion Upgrade

		#endregion RelObjectLink


		#region Ribbon

		#region Downgrade

		/// <summary>
		/// Converts a Ribbon to the legacy format.
		/// </summary>
		/// <param name="ribbon">The new Ribbon to downgrade.</param>
		/// <returns>The legacy Ribbon.</returns>
		public virtual RibbonV1 DowngradeRibbon(MdcTheme.RibbonClass ribbon)
		{
			//  Check that there is a ribbon.
			if (ribbon == null) throw new ArgumentNullException(nameof(ribbon));

			return new RibbonV1()
			{
				BackgroundColorEdit = ribbon.BackgroundColorEdit,
				BackgroundColor = ribbon.BackgroundColor,
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy Ribbon to a new format
		/// </summary>
		/// <param name="ribbon">The legacy Ribbon to upgrade.</param>
		/// <returns>The new Ribbon.</returns>
		public virtual MdcTheme.RibbonClass UpgradeRibbon(RibbonV1 ribbon)
		{
			//  Check that there is a ribbon.
			if (ribbon == null) throw new ArgumentNullException(nameof(ribbon));

			return new MdcTheme.RibbonClass()
			{
				BackgroundColorEdit = ribbon.BackgroundColorEdit,
				BackgroundColor = ribbon.BackgroundColor,
			};
		}

		#endregion Upgrade

		#endregion Ribbon
	}
}
