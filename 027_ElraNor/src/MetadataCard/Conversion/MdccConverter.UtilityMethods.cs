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
		#region Utility methods

		/// <summary>
		/// Converts from v2/legacy format to v3 format.
		/// </summary>
		/// <typeparam name="TFrom">The legacy type.</typeparam>
		/// <typeparam name="TTo">The new type.</typeparam>
		/// <param name="name">Name of the conversion. Used for log entry.</param>
		/// <param name="from">The value to convert from.</param>
		/// <param name="converter">A converter method.</param>
		/// <returns>The converted property.</returns>
		public TTo Convert<TFrom, TTo>(string name, TFrom from, Func<TFrom, TTo> converter)
			where TFrom : new()
		{
			this.Enter(name);

			if (from == null)
			{
				// Nulls skip the converter and yield default(TTo), so optional fields stay unset.
				this.Debug("Empty");
				this.Exit();
				return default;
			}

			var to = default(TTo);
			try
			{
				// Any exception from the converter is logged and swallowed, and the field becomes
				// default(TTo). Nested Enter calls inside the converter may then lack their
				// matching Exit.
				to = converter(from);
			}
			catch (Exception ex)
			{
				this.Error(ex.Message);
			}
			this.Exit();
			return to;
		}

		/// <summary>
		/// Converts from v2/legacy format to v3 format.
		/// </summary>
		/// <remarks>Used for legacy dictionary-based lists.</remarks>
		/// <typeparam name="TFrom">The legacy type.</typeparam>
		/// <typeparam name="TTo">The new type.</typeparam>
		/// <param name="name">Name of the conversion. Used for log entry.</param>
		/// <param name="fromList">The list to convert from.</param>
		/// <param name="converter">A converter method.</param>
		/// <returns>The converted list.</returns>
		public Dictionary<string, TTo> DowngradeListToDictionary<TFrom, TTo>(
			string name, List<TFrom> fromList,
			Func<int, TFrom, string> keyExtractor,
			Func<int, TFrom, TTo> converter,
			Type typeOfKey = null)
		{
			//  Enter the scope for this list.
			this.Enter(name);

			//  Check that the list has any items.
			if (fromList == null ||
				fromList.Count == 0)
			{
				// Null or empty lists give null rather than an empty dictionary, so the field is
				// omitted.
				this.Debug("Empty");
				this.Exit();
				return null;
			}

			//  Enumerate the items in the list.
			var toDict = new Dictionary<string, TTo>();
			for (int index = 0; index < fromList.Count; index++)
			{
				this.Enter($"[{index}]");
				{
					try
					{
						//  Extract the item for processing.
						var from = fromList[index];

						//  Check that the item contains data.
						if (from == null)
						{
							// Exit is called here and again after continue skips to the end;
							// because continue jumps past the Exit at the bottom of the loop, each
							// path exits the "[index]" scope exactly once.
							this.Debug("Empty");
							this.Exit();
							continue;
						}

						//  Extract the key from the item.
						var key = keyExtractor(index, from);

						//  Check that we got a key.
						if (string.IsNullOrWhiteSpace(key))
						{
							// Items whose key is null or whitespace cannot be stored in the legacy
							// dictionary, so they are dropped.
							this.Error("Key not found.");
							this.Exit();
							continue;
						}

						//  Convert the item.
						var to = converter(index, from);

						//  Check that we got a converted object back.
						if (to != null)
						{

							//  Check for duplicates.
							if (toDict.ContainsKey(key))
							{
								// Last entry wins: a later item with the same key replaces the
								// earlier one.
								this.Warn($"Duplicate key \"{key}\" detected. Previous entry will be overwritten.");
							}

							//  Add the item to the list.
							toDict[key] = to;
						}
					}
					catch (Exception ex)
					{
						// A converter exception drops only this item; conversion continues with
						// the next one.
						this.Error(ex.Message);
					}
				}
				this.Exit();
			}

			//  Exit the scope for this list.
			this.Exit();
			// If every item was dropped, an empty dictionary is returned, unlike the null returned
			// for empty input.
			return toDict;
		}

		/// <summary>
		/// Converts from v2/legacy format to v3 format.
		/// </summary>
		/// <remarks>Used for legacy dictionary-based lists.</remarks>
		/// <typeparam name="TFrom">The legacy type.</typeparam>
		/// <typeparam name="TTo">The new type.</typeparam>
		/// <param name="name">Name of the conversion. Used for log entry.</param>
		/// <param name="fromDict">The dictionary to convert from.</param>
		/// <param name="converter">A converter method.</param>
		/// <returns>The converted list.</returns>
		public List<TTo> UpgradeDictionaryToList<TFrom, TTo>(
			string name, Dictionary<string, TFrom> fromDict,
			Func<string, TFrom, TTo> converter,
			Type typeOfKey = null)
		{
			//  Enter the scope for this list.
			this.Enter(name);

			//  Check that the list has any items.
			if (fromDict == null ||
				fromDict.Count == 0)
			{
				this.Debug("Empty");
				this.Exit();
				return null;
			}

			//  Enumerate the items in the list.
			var toList = new List<TTo>();
			// The output order follows the dictionary's enumeration order; UpgradeRules sorts its
			// result afterwards, and other callers do not.
			foreach (var kvp in fromDict)
			{
				var key = kvp.Key;
				var from = kvp.Value;
				// This check uses IsNullOrEmpty, so a whitespace key passes here but makes the
				// converters that validate keys with IsNullOrWhiteSpace throw.
				if (string.IsNullOrEmpty(key))
				{
					this.Warn("Empty key.");
					continue;
				}

				// The scope is named after the key, so log entries show the legacy key rather than
				// a position.
				this.Enter(key);

				//  Check that the item contains data.
				if (from == null)
				{
					this.Warn("Empty.");
					this.Exit();
					continue;
				}

				//  Convert the item, including the key.
				var to = converter(key, from);

				//  Check that we got a converted object back.
				if (to != null)
				{
					toList.Add(to);
				}
				this.Exit();
			}

			//  Exit the scope for this list.
			this.Exit();
			// May return an empty list if every entry was skipped or converted to null.
			return toList;
		}

		#endregion Utility methods
	}
}
