using CyviRel.VAF.Configuration;
using ElraNor.MetadataCard.Legacy;
using ElraNor.MetadataCard.Legacy.Theme;
using ElraNor.MetadataCard.Schema;
using CyviRelAPI;
using System;
using System.Linq;

namespace ElraNor.MetadataCard.Conversion
{
	/// <summary>
	/// Handles conversion between Metadata Card Configuration formats.
	/// </summary>
	public partial class MdccConverter
	{
		#region LocationButton

		/// <summary>
		/// Converts a LocationButton to the legacy format.
		/// </summary>
		/// <param name="button">The new LocationButton to downgrade.</param>
		/// <returns>The legacy LocationButton.</returns>
		public virtual LocationButtonV1 DowngradeLocationButton(MdcTheme.LocationButtonClass button)
		{
			//  Check that there is a button.
			if (button == null) throw new ArgumentNullException(nameof(button));

			return new LocationButtonV1()
			{
				IsHidden = button.IsHidden,
			};
		}

		/// <summary>
		/// Converts a legacy LocationButton to a new format.
		/// </summary>
		/// <param name="button">The legacy LocationButton to upgrade.</param>
		/// <returns>The new LocationButton.</returns>
		public virtual MdcTheme.LocationButtonClass UpgradeLocationButton(LocationButtonV1 button)
		{
			//  Check that there is a button.
			if (button == null) throw new ArgumentNullException(nameof(button));

			return new MdcTheme.LocationButtonClass()
			{
				IsHidden = button.IsHidden,
			};
		}

		#endregion LocationButton


		#region PropertyControl

		/// <summary>
		/// Converts a PropertyControl to the legacy format.
		/// </summary>
		/// <param name="control">The new PropertyControl to downgrade.</param>
		/// <returns>The legacy PropertyControl.</returns>
		public virtual PropertyControlV1 DowngradePropertyControl(MdcPropertyControl control)
		{
			//  Check that there is a control.
			if (control == null) throw new ArgumentNullException(nameof(control));

			return new PropertyControlV1()
			{
				Type = control.Type,
				Parameters = this.Convert("Parameters", control.Parameters, from => DowngradeControlParameters(from)),
			};
		}

		/// <summary>
		/// Converts a legacy PropertyControl to a new format.
		/// </summary>
		/// <param name="control">The legacy PropertyControl to upgrade.</param>
		/// <returns>The new PropertyControl.</returns>
		public virtual MdcPropertyControl UpgradePropertyControl(PropertyControlV1 control)
		{
			//  Check that there is a control.
			if (control == null) throw new ArgumentNullException(nameof(control));

			return new MdcPropertyControl()
			{
				Type = control.Type,
				Parameters = this.Convert("Parameters", control.Parameters, from => UpgradeControlParameters(from)),
			};
		}

		/// <summary>
		/// Converts control parameters to the legacy format.
		/// </summary>
		/// <param name="parameters">The new control parameters to downgrade.</param>
		/// <returns>The legacy control parameters.</returns>
		public virtual PropertyControlParametersV1 DowngradeControlParameters(MdcPropertyControlParameters parameters)
		{
			//  Check that there are parameters.
			if (parameters == null) throw new ArgumentNullException(nameof(parameters));

			return new PropertyControlParametersV1()
			{
				MaxNumberOfItems = parameters.MaxNumberOfItems,
				Text = parameters.Text,
				NullText = parameters.NullText,
				HideNullItem = parameters.HideNullItem,
				TrueText = parameters.TrueText,
				FalseText = parameters.FalseText,
			};
		}

		/// <summary>
		/// Converts legacy control parameters to a new format.
		/// </summary>
		/// <param name="parameters">The legacy control parameters to upgrade.</param>
		/// <returns>The new control parameters.</returns>
		public virtual MdcPropertyControlParameters UpgradeControlParameters(PropertyControlParametersV1 parameters)
		{
			//  Check that there are parameters.
			if (parameters == null) throw new ArgumentNullException(nameof(parameters));

			return new MdcPropertyControlParameters()
			{
				MaxNumberOfItems = parameters.MaxNumberOfItems,
				Text = parameters.Text,
				NullText = parameters.NullText,
				HideNullItem = parameters.HideNullItem,
				TrueText = parameters.TrueText,
				FalseText = parameters.FalseText,
			};
		}

		#endregion PropertyControl


		#region Filter Property

		/// <summary>
		/// Converts a filter property condition to the legacy format.
		/// </summary>
		/// <param name="property">The new filter property condition to downgrade.</param>
		/// <returns>The legacy filter property, or null if it cannot be converted.</returns>
		public virtual FilterPropertyV1 DowngradeFilterProperty(MdcRuleConditionProperty property)
		{
			//  Check that there is a property.
			if (property == null) throw new ArgumentNullException(nameof(property));

			//  Check that there is a property reference.
			if (property.Property == null)
			{
				// A property condition without a reference cannot be keyed or resolved, so it is
				// dropped.
				this.Warn("Missing property reference.");
				return null;
			}

			//  Resolve the property-def.
			property.Property.Resolve(this.Vault, typeof(PropertyDef));
			// Resolving requires the property to exist in this vault; the data type decides the
			// legacy value shape.
			if (!property.Property.IsResolved)
			{
				this.Error($"Property was not resolved: {property.Property}");
				return null;
			}

			//  Only lookups and booleans are supported.
			var dataType = this.Vault.PropertyDefOperations.GetPropertyDef(property.Property.ID).DataType;
			// The legacy filter format can only express lookup and boolean conditions; anything
			// else is dropped.
			if (dataType != GalreNixType.MFDatatypeLookup &&
				dataType != GalreNixType.MFDatatypeMultiSelectLookup &&
				dataType != GalreNixType.MFDatatypeBoolean)
			{
				this.Error($"PropertyDef uses unsupported datatype: {dataType}");
				return null;
			}

			var filterProperty = new FilterPropertyV1
			{
				Operator = property.Operator,
				AllowIndirect = property.AllowIndirect,
			};

			// The null-value operators are checked before the data type, so they work for every
			// supported type.
			if (property.Operator == MdcRuleConditionProperty.OperatorType.IsNULL)
			{
				//  Legacy format expresses "is empty" as "is" with no value.
				this.Debug("IsNULL");
				filterProperty.Operator = MdcRuleConditionProperty.OperatorType.Is;
				filterProperty.Value = null;
			}
			else if (property.Operator == MdcRuleConditionProperty.OperatorType.IsNotNULL)
			{
				//  Legacy format expresses "is not empty" as "is not" with no value.
				this.Debug("IsNotNULL");
				filterProperty.Operator = MdcRuleConditionProperty.OperatorType.IsNot;
				filterProperty.Value = null;
			}
			else if (dataType == GalreNixType.MFDatatypeBoolean)
			{
				this.Debug("Boolean");

				//  Only "is" and "is not" apply to booleans.
				if (property.Operator.HasValue &&
					property.Operator != MdcRuleConditionProperty.OperatorType.Is &&
					property.Operator != MdcRuleConditionProperty.OperatorType.IsNot)
				{
					this.Error($"Invalid operator for boolean PropertyDef: {property.Operator}");
					return null;
				}

				// A boolean condition without a value cannot be written, so the whole condition is
				// dropped.
				if (!property.Boolean.HasValue)
				{
					this.Error("Boolean value not set.");
					return null;
				}
				filterProperty.Value = property.Boolean;
			}
			else if (dataType == GalreNixType.MFDatatypeLookup &&
				property.Operator != MdcRuleConditionProperty.OperatorType.HasAny)
			{
				//  Single-select lookup.
				var reference = this.DowngradeLookupToReference("SSLU", property.Sslu);
				// A null reference here also covers a lookup whose item or reference is missing.
				if (reference == null)
				{
					this.Error("SSLU not set.");
					return null;
				}
				filterProperty.Value = reference;
			}
			else if (dataType == GalreNixType.MFDatatypeMultiSelectLookup ||
				property.Operator == MdcRuleConditionProperty.OperatorType.HasAny)
			{
				//  Multi-select lookup.
				var references = this.DowngradeLookupsToReferences("MSLU", property.Mslu);
				// DowngradeLookupsToReferences returns null both for no lookups and when every
				// lookup fails.
				if (references == null)
				{
					this.Error("MSLU has no valid items.");
					return null;
				}
				filterProperty.Value = references;
			}
			else
			{
				this.Error("Unsupported datatype and/or operator combination.");
				return null;
			}

			return filterProperty;
		}

		/// <summary>
		/// Converts a legacy filter property to a new format.
		/// </summary>
		/// <param name="filter">The legacy filter property to upgrade.</param>
		/// <param name="propRef">The reference to the property-def.</param>
		/// <returns>The new filter property condition, or null if it cannot be converted.</returns>
		public virtual MdcRuleConditionProperty UpgradeFilterProperty(FilterPropertyV1 filter, string propRef)
		{
			//  Check that there is a filter.
			if (filter == null) throw new ArgumentNullException(nameof(filter));

			//  Check that there is a property reference.
			if (string.IsNullOrWhiteSpace(propRef)) throw new ArgumentNullException(nameof(propRef));

			//  Resolve the property-def.
			var ident = new MFIdentifier(propRef);
			// propRef is used as the identifier directly; unlike UpgradeReference, braces are not
			// added to GUIDs here.
			ident.Resolve(this.Vault, typeof(PropertyDef));
			if (!ident.IsResolved)
			{
				this.Error($"Property '{propRef}' was not resolved.");
				return null;
			}

			//  Only lookups and booleans are supported.
			var propDef = this.Vault.PropertyDefOperations.GetPropertyDef(ident.ID);
			if (propDef.DataType != GalreNixType.MFDatatypeLookup &&
				propDef.DataType != GalreNixType.MFDatatypeMultiSelectLookup &&
				propDef.DataType != GalreNixType.MFDatatypeBoolean)
			{
				this.Error($"PropertyDef uses unsupported datatype: {propDef.DataType}");
				return null;
			}

			var converted = new MdcRuleConditionProperty
			{
				Property = propRef,
				AllowIndirect = filter.AllowIndirect,
			};

			// Value checks run in order: null first, then bool, then any other value treated as
			// lookup references.
			if (filter.Value == null)
			{
				//  No value means checking for an empty property.
				if (!filter.Operator.HasValue ||
					filter.Operator == MdcRuleConditionProperty.OperatorType.Is)
				{
					// A missing operator with a null value is read as "is empty".
					converted.Operator = MdcRuleConditionProperty.OperatorType.IsNULL;
				}
				else if (filter.Operator == MdcRuleConditionProperty.OperatorType.IsNot)
				{
					converted.Operator = MdcRuleConditionProperty.OperatorType.IsNotNULL;
				}
				else
				{
					this.Error($"Invalid operator '{filter.Operator}' for null value.");
					return null;
				}
			}
			else if (filter.Value is bool)
			{
				//  Boolean values require a boolean property.
				if (propDef.DataType != GalreNixType.MFDatatypeBoolean)
				{
					this.Error("The property's datatype is not Boolean.");
					return null;
				}

				//  Only "is" and "is not" apply to booleans.
				if (filter.Operator.HasValue &&
					filter.Operator != MdcRuleConditionProperty.OperatorType.Is &&
					filter.Operator != MdcRuleConditionProperty.OperatorType.IsNot)
				{
					this.Error($"Invalid operator '{filter.Operator}' for Boolean value.");
					return null;
				}

				converted.Operator = filter.Operator;
				// Operator may remain null here, meaning the default comparison.
				converted.Boolean = (bool)filter.Value;
			}
			else
			{
				//  Convert the value(s) to lookups.
				var lookups = this.UpgradeValueToLookups("Value", filter.Value, propDef.ValueList);
				if (lookups == null || lookups.Count == 0)
				{
					// UpgradeValueToLookups returns null only for an empty array; otherwise every
					// item yields a lookup.
					return null;
				}

				if (propDef.DataType == GalreNixType.MFDatatypeLookup &&
					filter.Operator != MdcRuleConditionProperty.OperatorType.HasAny)
				{
					//  Single-select lookup.
					converted.Sslu = lookups.First();
					// Extra values are kept only in the log; only the first lookup is stored.
					if (lookups.Count > 1)
					{
						this.Error("Multiple values cannot be specified for lookup properties without the HasAny operator.");
					}
				}
				else
				{
					//  Multi-select lookup.
					converted.Mslu = lookups;
				}
				// The operator is copied unchanged, including HasAll, which is flagged below for
				// single-select lookups.
				converted.Operator = filter.Operator;
			}

			//  "Has all" does not apply to single-select lookups.
			if (converted.Sslu != null &&
				filter.Operator == MdcRuleConditionProperty.OperatorType.HasAll)
			{
				// Only an error is logged here; the condition is still returned with HasAll set.
				this.Error($"Invalid operator '{filter.Operator}' for lookup value.");
			}

			return converted;
		}

		#endregion Filter Property


		#region MetadataCard

		/// <summary>
		/// Converts a MetadataCard to the legacy format.
		/// </summary>
		/// <param name="mdc">The new MdcBehaviorMetadataCard to downgrade.</param>
		/// <returns>The legacy MetadataCard.</returns>
		public virtual MetadataCardV1 DowngradeMetadataCard(MdcBehaviorMetadataCard mdc)
		{
			//  Check that there is a MDC.
			if (mdc == null) throw new ArgumentNullException(nameof(mdc));

			return new MetadataCardV1()
			{
				Description = this.Convert("Description", mdc, from => DowngradeMetadataCardDescription(from)),
				Theme = this.Convert("Theme", mdc.Theme, from => DowngradeTheme(from)),
				FetchMetadataSuggestions = this.Convert("MetadataSuggestions", mdc.MetadataSuggestions, from => DowngradeMetadataSuggestions(from)),
			};
		}

		#endregion MetadataCard
	}
}
