using CyviRel.VAF.Configuration;
using ElraNor.MetadataCard.Legacy;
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
		#region ValueList

		#region Downgrade

		/// <summary>
		/// Converts from upgraded ValueList to ValueListV1 values.
		/// </summary>
		/// <param name="valueList">The values to convert from.</param>
		/// <returns>The converted values.</returns>
		public virtual ValueListV1 DowngradeValueList(MdcBehaviorValueList valueList)
		{
			//  Check that there is a list.
			if (valueList == null) throw new ArgumentNullException(nameof(valueList));

			//  Construct the new legacy ValueList.
			var validValues = new ValueListV1()
			{
				Items = this.DowngradeListToDictionary("Items", valueList.Items,
					(i, vli) => this.DowngradeReference(typeof(ValueListItem), vli.ItemId),
					(i, vli) => DowngradeValueListItem(vli)),
			};

			//  Return the legacy ValueList.
			return validValues;
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts from legacy ValueList to ValueList values.
		/// </summary>
		/// <param name="valueList">The legacy ValueList values to convert from.</param>
		/// <param name="valueListRef">The reference to the value list.</param>
		/// <returns>The converted values.</returns>
		public virtual MdcBehaviorValueList UpgradeValueList(ValueListV1 valueList, string valueListRef)
		{
			//  Check that there is a list.
			if (valueList == null) throw new ArgumentNullException(nameof(valueList));

			//  Check tha there is a ValueList ID.
			if (string.IsNullOrWhiteSpace(valueListRef)) throw new ArgumentNullException(nameof(valueListRef));

			var converted = new MdcBehaviorValueList
			{
				Valuelist = valueListRef,

				Items = this.UpgradeDictionaryToList("Items", valueList.Items,
					(key, vli) => UpgradeValueListItem(vli, key),
					typeof(ValueListItem)),
			};

			//  Return the upgraded ValueList.
			return converted;
		}

		#endregion Upgrade

		#endregion ValueList


		#region ValueListItem

		#region Downgrade

		/// <summary>
		/// Converts from upgraded ValueListItem to ValueListItemV1 values.
		/// </summary>
		/// <param name="item">The value to convert from.</param>
		/// <returns>The converted value.</returns>
		public virtual ValueListItemV1 DowngradeValueListItem(MdcBehaviorValueList.MdcValueListItem item)
		{
			//  Check that there is a item.
			if (item == null) throw new ArgumentNullException(nameof(item));

			return new ValueListItemV1
			{
				//	Convert TranslatableContent to ContentOrTranslations.
				Tooltip = Convert("Tooltip", item.Tooltip, from => DowngradeTranslations(from)),
			};
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts from legacy ValueListItem to ValueListItem values.
		/// </summary>
		/// <param name="item">The value to convert from.</param>
		/// <param name="reference">The item reference for the new API.</param>
		/// <returns>The converted value.</returns>
		public virtual MdcBehaviorValueList.MdcValueListItem UpgradeValueListItem(ValueListItemV1 item, string reference)
		{
			//  Check that there is a item.
			if (item == null) throw new ArgumentNullException(nameof(item));

			//  Check that there is a source reference.
			if (string.IsNullOrWhiteSpace(reference)) throw new ArgumentNullException(nameof(reference));

			return new MdcBehaviorValueList.MdcValueListItem
			{
				//	Convert ContentOrTranslations to TranslatableContent.
				Tooltip = Convert("Tooltip", item.Tooltip, from => UpgradeTranslations(from)),

				//	Convert a string reference in a Valuelist to an MFIdentifier/
				ItemId = this.UpgradeReference(typeof(ValueListItem), reference),
			};
		}

		#endregion Upgrade

		#endregion ValueListItem


		#region Top-level conversions

		#region Downgrade

		/// <summary>
		/// Converts a configuration.
		/// </summary>
		/// <param name="conf">The configuration to convert.</param>
		/// <returns>The converted configuration.</returns>
		public virtual ConfigurationV1 DowngradeConfiguration(MdcConfiguration conf)
		{
			//  Check that there is a configuration.
			if (conf == null) throw new ArgumentNullException(nameof(conf));

			//	Generate a safe set of rules. Ensure that all rules have a unique, non-empty UUID.
			//	Two rules with identical UUIDs will not be handled correctly.
			var convertedConfiguration = new ConfigurationV1
			{
				Rules = this.DowngradeListToDictionary("Rules", conf.Rules,
					(index, rule) => (string.IsNullOrWhiteSpace(rule.Guid)
											? Guid.NewGuid().ToString("D")
											: rule.Guid),
					(index, rule) => DowngradeRule(rule, index)),
			};

			//	Return the converted rule.
			return convertedConfiguration;
		}

		#endregion Downgrade


		#region Upgrade

		/// <summary>
		/// Converts a configuration.
		/// </summary>
		/// <param name="conf">The configuration to convert.</param>
		/// <returns>The converted configuration.</returns>
		public virtual MdcConfiguration UpgradeConfiguration(ConfigurationV1 conf)
		{
			//  Check that there is a configuration.
			if (conf == null) throw new ArgumentNullException(nameof(conf));

			// The rules are upgraded first, because the property group list is derived from the
			// upgraded rules, including subrules.
			var upgradedRules = this.UpgradeRules("Rules", conf.Rules);

			var convertedConfiguration = new MdcConfiguration
			{
				PropertyGroups = this.ExtractGroupNamesFromRules(upgradedRules).Distinct().ToList(),
				Rules = upgradedRules,
			};

			return convertedConfiguration;
		}

		#endregion Upgrade

		#endregion Top-level conversions
	}
}
