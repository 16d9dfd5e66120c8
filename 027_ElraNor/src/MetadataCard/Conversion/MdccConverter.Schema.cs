using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Placeholders;
using ElraNor.MetadataCard.Legacy;
using ElraNor.MetadataCard.Schema;
using CyviRelAPI;
using System;

namespace ElraNor.MetadataCard.Conversion
{
	/// <summary>
	/// Handles conversion between Metadata Card Configuration formats.
	/// </summary>
	public partial class MdccConverter
	{
		#region Behavior

		#region Downgrade

		/// <summary>
		/// Downgrades from a new Behavior to a legacy Behavior.
		/// </summary>
		/// <param name="behavior">The new Behavior to downgrade.</param>
		/// <returns>The legacy Behavior.</returns>
		public virtual BehaviorV1 DowngradeBehavior(MdcBehavior behavior)
		{
			//  Check that there is a behavior.
			if (behavior == null)
				throw new ArgumentNullException(nameof(behavior));

			//  Create the downgraded Behavior.
			return new BehaviorV1()
			{
				Groups = this.DowngradeListToDictionary("Groups", behavior.Groups,
					(i, g) => g.GroupName,
					(i, g) => DowngradePropertyGroup(g)),

				Properties = this.DowngradeListToDictionary("Properties", behavior.Properties,
					(i, p) => this.DowngradeReference(typeof(PropertyDef), p.Property),
					(i, p) => DowngradeBehaviorProperty(p)),

				MetadataCard = this.Convert("MetadataCard", behavior.MetadataCard, d => DowngradeMetadataCard(d)),

				ValueLists = this.DowngradeListToDictionary("ValueLists", behavior.ValueLists,
					(i, vl) => this.DowngradeReference(typeof(ObjType), vl.Valuelist),
					(i, vl) => DowngradeValueList(vl)),

				CustomPlaceholders = this.DowngradeListToDictionary("CustomPlaceholders", behavior.CustomPlaceholders,
					(i, ph) => ph.Name,
					(i, ph) => DowngradeCustomPlaceholder(ph)),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Upgrades from a legacy Behavior to a new Behavior.
		/// </summary>
		/// <param name="behavior">The legacy Behavior to upgrade.</param>
		/// <returns>The new Behavior.</returns>
		public virtual MdcBehavior UpgradeBehavior(BehaviorV1 behavior)
		{
			//  Check that there is a behavior.
			if (behavior == null)
				throw new ArgumentNullException(nameof(behavior));

			//  Create the converted Behavior.
			return new MdcBehavior
			{
				Groups = this.UpgradeDictionaryToList("Groups", behavior.Groups,
					(k, g) => UpgradePropertyGroup(g, k)),

				Properties = this.UpgradeDictionaryToList("Properties", behavior.Properties,
					(k, p) => UpgradeBehaviorProperty(p, k),
					typeof(PropertyDef)),

				MetadataCard = this.Convert("MetadataCard", behavior.MetadataCard, d => UpgradeMetadataCard(d)),

				ValueLists = this.UpgradeDictionaryToList("ValueLists", behavior.ValueLists,
					(k, vl) => UpgradeValueList(vl, k),
					typeof(ObjType)),

				CustomPlaceholders = this.UpgradeDictionaryToList("CustomPlaceholders", behavior.CustomPlaceholders,
					(k, ph) => UpgradeCustomPlaceholder(ph, k)),
			};
		}

		#endregion Upgrade


		#region Property Groups

		/// <summary>
		/// Extracts the property group names from the given Behavior.
		/// </summary>
		/// <param name="behavior">The Behavior instance.</param>
		/// <returns>The collection of group names from the given Behavior.</returns>
		public virtual System.Collections.Generic.IEnumerable<string> ExtractGroupNamesFromBehavior(MdcBehavior behavior)
		{
			// A null behavior or null Groups gives an empty sequence rather than throwing.
			return this.ExtractGroupNamesFromPropertyGroups(behavior?.Groups);
		}

		#endregion Property Groups

		#endregion Behavior


		#region Behavior Property

		#region Downgrade

		/// <summary>
		/// Downgrades from a new BehaviorProperty to a legacy BehaviorProperty.
		/// </summary>
		/// <param name="property">The new BehaviorProperty to downgrade.</param>
		/// <returns>The legacy BehaviorProperty.</returns>
		public virtual BehaviorPropertyV1 DowngradeBehaviorProperty(MdcBehaviorProperty property)
		{
			//  Check that there is a behavior property.
			if (property == null)
				throw new ArgumentNullException(nameof(property));

			// ForceSetValue and DateDeltaValue are not top-level fields in the legacy format; they
			// are folded into SetValue below.
			var result = new BehaviorPropertyV1()
			{
				IsAdditional = property.IsAdditional,
				IsRequired = property.IsRequired,
				IsReadOnly = property.IsReadOnly,
				IsHidden = property.IsHidden,
				Group = property.Group,
				SingleLine = property.SingleLine,

				Control = Convert("Control", property.Control, from => DowngradePropertyControl(from)),

				MsluBehavesLikeSslu = property.MsluBehavesLikeSslu,

				Tooltip = Convert("Tooltip", property.Tooltip, from => DowngradeTranslations(from)),
				Description = Convert("Description", property.Description, from => DowngradeTranslations(from)),
				Label = Convert("Label", property.Label, from => DowngradeTranslations(from)),

				After = DowngradeReferences("After", typeof(PropertyDef), property.After),

				//	Use Force and Delta, too!
				SetValue = Convert("SetValue", property.SetValue,
					from => DowngradeSetProperty(from, property.ForceSetValue, property.DateDeltaValue)),

				Priority = property.Priority,
			};

			// Property itself is not copied; the caller uses it as the dictionary key through the
			// key extractor.
			return result;
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Upgrades from a legacy BehaviorProperty to a new BehaviorProperty.
		/// </summary>
		/// <param name="property">The legacy BehaviorProperty to upgrade.</param>
		/// <param name="propRef">The reference to the property-def.</param>
		/// <returns>The new BehaviorProperty.</returns>
		public virtual MdcBehaviorProperty UpgradeBehaviorProperty(BehaviorPropertyV1 property, string propRef)
		{
			//  Check that there is a behavior property.
			if (property == null)
				throw new ArgumentNullException(nameof(property));

			//  Check that there is a property reference.
			if (string.IsNullOrWhiteSpace(propRef))
				throw new ArgumentNullException(nameof(propRef));

			//  Create the converted BehaviorProperty.
			var behaviorProperty = new MdcBehaviorProperty
			{
				Property = propRef,

				// Behaviors[i].Properties[propRef].SetValue.Force => Behaviors[i].Properties[propRef].ForceSetValue
				ForceSetValue = property.SetValue?.IsForced,

				// Behaviors[i].Properties[propRef].SetValue.Delta => Behaviors[i].Properties[propRef].DateDeltaValue
				DateDeltaValue = property.SetValue?.Delta,

				IsAdditional = property.IsAdditional,
				IsRequired = property.IsRequired,
				IsReadOnly = property.IsReadOnly,
				IsHidden = property.IsHidden,
				Group = property.Group,
				SingleLine = property.SingleLine,

				Control = Convert("Control", property.Control, from => UpgradePropertyControl(from)),

				MsluBehavesLikeSslu = property.MsluBehavesLikeSslu,

				Tooltip = Convert("Tooltip", property.Tooltip, from => UpgradeTranslations(from)),

				Description = Convert("Description", property.Description, from => UpgradeTranslations(from)),

				Label = Convert("Label", property.Label, from => UpgradeTranslations(from)),

				After = UpgradeReferences("After", typeof(PropertyDef), property.After),

				SetValue = Convert("SetValue", property.SetValue, from => UpgradeSetProperty(from, propRef)),

				Priority = property.Priority,

			};

			// The caller supplies the key through propRef; SetValue needs it too, because
			// upgrading a plain value requires the property's data type from the vault.
			return behaviorProperty;
		}

		#endregion Upgrade

		#endregion Behavior Property


		#region Set Property

		#region Downgrade

		/// <summary>
		/// Converts a typed value setter to the legacy format.
		/// </summary>
		/// <param name="propertySetter">The typed value setter.</param>
		/// <returns>The legacy BehaviorPropertySetValueV1 instance.</returns>
		public virtual BehaviorPropertySetValueV1 DowngradeSetProperty(TypedValueSetter propertySetter, bool? forceSetValue, int? dateDeltaValue)
		{
			// Callers go through Convert, which skips null values, so a null here means a direct
			// call with invalid input.
			if (propertySetter == null) throw new ArgumentNullException(nameof(propertySetter));

			var setValue = new BehaviorPropertySetValueV1
			{
				IsForced = forceSetValue,
				Delta = dateDeltaValue,
			};
			// Mode None means "clear the property", which the legacy format expresses as null
			// Content.
			if (propertySetter.Mode == TypedValueSettingMode.None)
			{
				setValue.Content = null;
			}
			else if (propertySetter.Mode == TypedValueSettingMode.Value)
			{
				// A missing or null TypedValue also clears the property instead of failing.
				if (propertySetter.TypedValue?.IsNull ?? true)
				{
					setValue.Content = null;
				}
				else if (propertySetter.TypedValue.DataType == GalreNixType.MFDatatypeMultiSelectLookup)
				{
					//	Convert "Lookup" JArray typed value to a native type.
					setValue.Content = this.DowngradeLookupsToReferences(propertySetter.TypedValue.Value as CyviRel.VAF.Configuration.JsonAdaptor.LookupsJA);
				}
				else if (propertySetter.TypedValue.DataType == GalreNixType.MFDatatypeLookup)
				{
					//	Convert "Lookup" JToken typed value to a string.
					setValue.Content = this.DowngradeLookupToReference(propertySetter.TypedValue.Value as CyviRel.VAF.Configuration.JsonAdaptor.LookupJA);
				}
				else if (propertySetter.TypedValue.DataType == GalreNixType.MFDatatypeDate)
				{
					//	Convert date to native DateTime.
					setValue.Content = propertySetter.TypedValue.ValueAdaptor.Date;
				}
				else if (propertySetter.TypedValue.DataType == GalreNixType.MFDatatypeTime)
				{
					//	Convert time to native DateTime.
					setValue.Content = propertySetter.TypedValue.ValueAdaptor.Time;
				}
				else if (propertySetter.TypedValue.DataType == GalreNixType.MFDatatypeTimestamp)
				{
					//	Convert timestamp to native DateTime.
					setValue.Content = propertySetter.TypedValue.ValueAdaptor.Timestamp;
				}
				else
				{
					// Other data types, such as text, numbers and booleans, are passed through as
					// their raw value.
					setValue.Content = propertySetter.TypedValue.Value;
				}
			}
			else if(propertySetter.Mode == TypedValueSettingMode.Translatable)
			{
				// Returns null for an empty translation list, which is the same as clearing the
				// value.
				setValue.Content = this.DowngradeTranslations(propertySetter.TranslatableValue);
			}
			else if (propertySetter.Mode == TypedValueSettingMode.Dynamic)
			{
				// The comparison is case-insensitive against the upper-case constants, so
				// "%today%" also sets UseCurrentDate. A null DynamicValue would throw here, and
				// Convert would log the exception.
				if (propertySetter.DynamicValue.ToUpper() == MdccDynamicValues.Today)
				{
					setValue.UseCurrentDate = true;
				}
				else if (propertySetter.DynamicValue.ToUpper() == MdccDynamicValues.CurrentTime)
				{
					setValue.UseCurrentTime = true;
				}
				else
				{
					// Any other dynamic text, including other placeholders, is kept verbatim as
					// Content.
					setValue.Content = propertySetter.DynamicValue;
				}
			}
			else
			{
				this.Error($"Unknown typed value setting mode: {propertySetter.Mode}");
				// Returning null makes Convert leave SetValue unset; the error stays in the log.
				return null;
			}

			return setValue;
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a legacy BehaviorPropertySetValueV1 to a new TypedValueSetter instance.
		/// </summary>
		/// <param name="setValue">The legacy BehaviorPropertySetValueV1 instance.</param>
		/// <returns>The new TypedValueSetter instance.</returns>
		/// <remarks>
		/// Your specification to V2 MUST provide the propRef.
		/// </remarks>
		public virtual TypedValueSetter<MetadataCardConfigurationPlaceholders> UpgradeSetProperty(BehaviorPropertySetValueV1 setValue, string propRef)
		{
			//  Check that there is a property set value.
			if (setValue == null) throw new ArgumentNullException(nameof(setValue));

			var propertySetter = new TypedValueSetter<MetadataCardConfigurationPlaceholders>();
			// The date and time flags take precedence over any Content that is also present.
			if (setValue.UseCurrentDate == true)
			{
				propertySetter.Mode = TypedValueSettingMode.Dynamic;
				propertySetter.DynamicValue = MdccDynamicValues.Today;
			}
			else if (setValue.UseCurrentTime == true)
			{
				propertySetter.Mode = TypedValueSettingMode.Dynamic;
				propertySetter.DynamicValue = MdccDynamicValues.CurrentTime;
			}
			//	If it's a single translation, no problem.
			else if (setValue.Content is ContentOrTranslationsV1)
			{
				propertySetter.Mode = TypedValueSettingMode.Translatable;
				propertySetter.TranslatableValue = this.UpgradeTranslations(setValue.Content as ContentOrTranslationsV1);
			}
			//	If it contains a placeholder character.
			else if (setValue.Content is string content && content.Contains("%"))
			{
				propertySetter.Mode = TypedValueSettingMode.Dynamic;
				propertySetter.DynamicValue = content;
			}
			//  The property might not be translatable.
			else
			{
				//  Convert the reference to an identifier.
				var ident = this.UpgradeReference(typeof(PropertyDef), propRef);

				//  Resolve the property-def.
				ident.Resolve(this.Vault, typeof(PropertyDef));

				//  Check that it is actually here.
				if (!ident.IsResolved)
				{
					this.Error($"PropertyDef \"{propRef}\" was not resolved.");
					// An unresolved property makes the whole setter null, so the SetValue entry is
					// lost from the upgraded behavior.
					return null;
				}

				//  Get the property-def in question.
				var propDef = this.Vault.PropertyDefOperations.GetPropertyDef(ident.ID);

				propertySetter.Mode = TypedValueSettingMode.Value;
				propertySetter.TypedValue = new CyviRel.VAF.Configuration.JsonAdaptor.TypedValueJA
				{
					DataType = propDef.DataType,
				};
				// The checks below run in order: empty content clears the property first, whatever
				// its data type.
				if (setValue.Content == null || (setValue.Content is string && (setValue.Content as string) == ""))
				{
					//	Handle empty strings. -> Clear Property
					propertySetter.Mode = TypedValueSettingMode.None;
					propertySetter.TypedValue.Value = null;
				}
				//	Dynamic values (i.e. %TODAY%, IP Address, Time t + x days, etc.).
				else if (propDef.DataType == GalreNixType.MFDatatypeText ||
						 propDef.DataType == GalreNixType.MFDatatypeMultiLineText)
				{
					// Text values go through dynamic mode so that placeholder text is kept as
					// written; TypedValue is dropped so that only DynamicValue is written.
					propertySetter.Mode = TypedValueSettingMode.Dynamic;
					// The cast throws if Content is not a string; Convert catches the exception
					// and logs it.
					propertySetter.DynamicValue = (string)setValue.Content;
					propertySetter.TypedValue = null;
				}
				//	Multi-select lookup => List<ValueListItem>.
				else if (propDef.DataType == GalreNixType.MFDatatypeMultiSelectLookup)
				{
					// The property's value list is passed on so that numeric IDs become
					// "(list-id)" references.
					propertySetter.TypedValue.Value = this.UpgradeValueToLookups(setValue.Content, propDef.ValueList);
				}
				//	Lookup => ValueListItem.
				else if (propDef.DataType == GalreNixType.MFDatatypeLookup)
				{
					propertySetter.TypedValue.Value = this.UpgradeReferenceToLookup(setValue.Content, propDef.ValueList);
				}
				//  Property is something else.
				else
				{
					// Other types keep the raw legacy value, such as a number, a bool or a
					// DateTime.
					propertySetter.TypedValue.Value = setValue.Content;
				}
			}

			//  Return the converted setter.
			return propertySetter;
		}

		#endregion Upgrade

		#endregion Set Property


		#region Translations

		#region Downgrade

		/// <summary>
		/// Converts from TranslatableContent to legacy ContentOrTranslations values.
		/// </summary>
		/// <param name="content">The values to convert from.</param>
		/// <returns>The converted values.</returns>
		public virtual ContentOrTranslationsV1 DowngradeTranslations(TranslatableContent content)
		{
			//  Check that the content contains a list;
			var translations = content;
			// Null or empty content gives null, so the legacy field is omitted.
			if (translations == null ||
				translations.Count == 0)
			{
				this.Debug("Empty.");
				return null;
			}

			//  Enumerate the items converting each.
			var convertedTranslations = new ContentOrTranslationsV1();
			for (int i = 0; i < translations.Count; i++)
			{
				this.Enter($"[{i}]");

				//  Extract the next item.
				var translation = translations[i];

				//  Convert the culture name to the language-code, if any.
				string langCode = null;
				if (!string.IsNullOrWhiteSpace(translation.CultureOrLanguage))
				{
					// An unknown culture leaves langCode null, which is then handled as an error
					// below unless the entry is the default.
					LangCodeByCulture.TryGetValue(translation.CultureOrLanguage, out langCode);
				}

				//  Construct the downgraded entry.
				var converted = new TranslationV1
				{
					Key = langCode,
					Value = translation.Text,
				};

				//  Check for a default value.
				if (translation.Default)
				{
					//  Always put the default at the front.
					convertedTranslations.Insert(0, converted);
				}
				else if (!string.IsNullOrWhiteSpace(converted.Key))
				{
					//  Add it normally.
					convertedTranslations.Add(converted);
				}
				else if (string.IsNullOrWhiteSpace(translation.CultureOrLanguage))
				{
					// Entries without a language code and not marked default are dropped, with
					// only an error logged.
					this.Error("Culture not specified for non-default translation.");
				}
				else
				{
					this.Error("Unrecognized culture: " + translation.CultureOrLanguage);
				}

				this.Exit();
			}

			//  Return the translations.
			return convertedTranslations;
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts from legacy ContentOrTranslations to TranslatableContent values.
		/// </summary>
		/// <param name="translations">The values to convert from.</param>
		/// <returns>The converted values.</returns>
		public virtual TranslatableContent UpgradeTranslations(ContentOrTranslationsV1 translations)
		{
			//  Check that the content contains a list;
			if (translations == null ||
				translations.Count == 0)
			{
				// Null or empty input gives null, matching DowngradeTranslations.
				this.Debug("Empty.");
				return null;
			}

			//  Enumerate the items converting each.
			var convertedTranslations = new TranslatableContent();
			for (int i = 0; i < translations.Count; i++)
			{
				this.Enter($"[{i}]");

				//  Extract the next item.
				var translation = translations[i];

				//  Convert the language code to the culture-name, if any.
				string cultureName = null;
				if (!string.IsNullOrWhiteSpace(translation.Key))
				{
					// An unknown code leaves cultureName null, but the entry is still kept, unlike
					// in the downgrade direction.
					CultureByLangCode.TryGetValue(translation.Key, out cultureName);
				}

				//  Add the entry to the list.
				convertedTranslations.Add(new TranslatableValue(
					// Only the first entry is default, all others are additional.
					(i == 0),
					cultureName,
					translation.Value
				));
				// Only position 0 becomes the default, so the legacy order decides which text is
				// the default.
				this.Exit();
			}

			//  Return the translations.
			return convertedTranslations;
		}

		#endregion Upgrade

		#endregion Translations
	}
}
