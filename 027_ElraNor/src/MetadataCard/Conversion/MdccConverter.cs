using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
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
		#region Constants

		/// <summary>
		/// The current user appears in three encodings: this braced GUID, the object ID below, and
		/// the placeholder text. DowngradeCurrentUserReference maps the first two to the
		/// placeholder, and UpgradeCurrentUserReference maps the placeholder back to this GUID
		/// only.
		/// </summary>
		private const string CurrentUserGuid = "{BA1BCA7E-026B-4260-9D73-2AE593052F6C}";
		/// <summary>
		/// Compared as an exact string, so "(6--100)" matches but a variant with spaces or
		/// different casing does not.
		/// </summary>
		private const string CurrentUserObjId = "(6--100)";
		/// <summary>
		/// UpgradeCurrentUserReference upper-cases the incoming value before comparing, so
		/// "%current_user%" is also recognised.
		/// </summary>
		private const string CurrentUserPlaceholder = "%CURRENT_USER%";

		#endregion Constants

		#region Static properties

		/// <summary>
		/// A map of the language codes to culture names.
		/// </summary>
		public static IReadOnlyDictionary<string, string> CultureByLangCode { get; } = new Dictionary<string, string>
		{
			{ "sqi", "sq-AL" },
			{ "ara", "ar" },
			{ "bgr", "bg-BG" },
			{ "chs", "zh-CN" },
			{ "cht", "zh-TW" },
			{ "hrv", "hr-HR" },
			{ "csy", "cs-CZ" },
			{ "dan", "da-DK" },
			{ "nld", "nl-NL" },
			{ "eng", "en-US" },
			{ "eti", "et-EE" },
			{ "fin", "fi-FI" },
			{ "fra", "fr-FR" },
			{ "deu", "de-DE" },
			{ "ell", "el-GR" },
			{ "heb", "he-IL" },
			{ "hun", "hu-HU" },
			{ "ita", "it-IT" },
			{ "jpn", "ja-JP" },
			{ "kor", "ko-KR" },
			{ "nor", "nb-NO" },
			{ "plk", "pl-PL" },
			{ "ptb", "pt-BR" },
			{ "rom", "ro-RO" },
			{ "rus", "ru-RU" },
			{ "srm", "sr-Latn-BA" },
			{ "sro", "sr-Cyrl-RS" },
			{ "sky", "sk-SK" },
			{ "slv", "sl-SI" },
			{ "esn", "es-ES" },
			{ "sve", "sv-SE" },
			{ "tha", "th-TH" },
			{ "trk", "tr-TR" },
			{ "vit", "vi" },
			{ "mki", "mk-MK" },
			{ "ukr", "uk-UA" },
			{ "mon", "mn-MN" },
		};

		/// <summary>
		/// A map of the culture names to language codes.
		/// </summary>
		public static IReadOnlyDictionary<string, string> LangCodeByCulture { get; } = new Dictionary<string, string>
		{
			{ "sq-AL", "sqi" },
			{ "ar", "ara" },
			{ "bg-BG", "bgr" },
			{ "zh-CN", "chs" },
			{ "zh-TW", "cht" },
			{ "hr-HR", "hrv" },
			{ "cs-CZ", "csy" },
			{ "da-DK", "dan" },
			{ "nl-NL", "nld" },
			{ "en-US", "eng" },
			{ "et-EE", "eti" },
			{ "fi-FI", "fin" },
			{ "fr-FR", "fra" },
			{ "de-DE", "deu" },
			{ "el-GR", "ell" },
			{ "he-IL", "heb" },
			{ "hu-HU", "hun" },
			{ "it-IT", "ita" },
			{ "ja-JP", "jpn" },
			{ "ko-KR", "kor" },
			{ "nb-NO", "nor" },
			{ "pl-PL", "plk" },
			{ "pt-BR", "ptb" },
			{ "ro-RO", "rom" },
			{ "ru-RU", "rus" },
			{ "sr-Latn-BA", "srm" },
			{ "sr-Cyrl-RS", "sro" },
			{ "sk-SK", "sky" },
			{ "sl-SI", "slv" },
			{ "es-ES", "esn" },
			{ "sv-SE", "sve" },
			{ "th-TH", "tha" },
			{ "tr-TR", "trk" },
			{ "vi", "vit" },
			{ "mk-MK", "mki" },
			{ "uk-UA", "ukr" },
			{ "mn-MN", "mon" },
		};

		#endregion Static properties

		#region Public members

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="vault">The vault reference.</param>
		public MdccConverter(Vault vault)
		{
			// Every vault lookup (Resolve, GetPropertyDef) goes through this reference, so a null
			// vault is rejected here rather than failing deep inside a conversion.
			if (vault == null)
				throw new ArgumentNullException(nameof(vault));

			this.Vault = vault;
		}

		/// <summary>
		/// Tell the log that you are entering a named scope.
		/// </summary>
		/// <param name="name">Name of the scope.</param>
		public void Enter(string name)
		{
			// Every Enter must be matched by exactly one Exit on every path, including early
			// returns and continues, or later log entries are attributed to the wrong scope.
			this.ConversionLog.EnterScope(name);
		}

		/// <summary>
		/// Tell the log that you are exiting a named scope.
		/// </summary>
		public void Exit()
		{
			this.ConversionLog.ExitScope();
		}

		/// <summary>
		/// Record a message in the log.
		/// </summary>
		/// <param name="type">Type of message.</param>
		/// <param name="message">The message.</param>
		public void Log(MdccConversionLog.EntryType type, string message)
		{
			this.ConversionLog.AddEntry(type, message);
		}

		#region Logging shortcuts

		/// <summary>
		/// Adds a debugging message to the log for this scope.
		/// </summary>
		/// <param name="message">The message.</param>
		public void Debug(string message)
		{
			this.ConversionLog.AddEntry(MdccConversionLog.EntryType.Debug, message);
		}

		/// <summary>
		/// Adds an informational message to the log for this scope.
		/// </summary>
		/// <param name="message">The message.</param>
		public void Info(string message)
		{
			this.ConversionLog.AddEntry(MdccConversionLog.EntryType.Info, message);
		}

		/// <summary>
		/// Adds a warning to the log for this scope.
		/// </summary>
		/// <param name="message">The message.</param>
		public void Warn(string message)
		{
			this.ConversionLog.AddEntry(MdccConversionLog.EntryType.Warn, message);
		}

		/// <summary>
		/// Adds an error to the log for this scope.
		/// </summary>
		/// <param name="message">The message.</param>
		public void Error(string message)
		{
			this.ConversionLog.AddEntry(MdccConversionLog.EntryType.Error, message);
		}

		#endregion Logging shortcuts

		#region Lists of simple types

		/// <summary>
		/// Ensures that a list of strings is cleared of blank entries and omitted entirely if empty.
		/// </summary>
		/// <param name="name">Scope name.</param>
		/// <param name="list">The list to convert.</param>
		/// <returns>The modified list copy.</returns>
		public List<string> ConvertList(string name, List<string> list)
		{
			//  Enter the scope.
			this.Enter(name);

			var convertedList = default(List<string>);
			if (list != null)
			{
				// Whitespace-only entries are dropped as well as null and empty ones, so ["a", "
				// ", null] becomes ["a"].
				convertedList = new List<string>(from s in list where !string.IsNullOrWhiteSpace(s) select s);
			}

			//  Check for an empty list.
			if(convertedList != null && convertedList.Count == 0)
			{
				// An all-blank list is returned as null rather than an empty list, so the property
				// is omitted from the output instead of being written as [].
				convertedList = null;
			}

			//  Log whether the list is empty.
			if (convertedList == null)
			{
				this.Debug("Empty");
			}
			else
			{
				this.Debug($"{convertedList.Count} item(s) copied.");
			}

			//  Exit the scope.
			this.Exit();

			//  Return the modified list copy.
			return convertedList;
		}

		#endregion Lists of simple types

		#region References

		/// <summary>
		/// Converts a list of references from MFiles API format to the legacy format.
		/// </summary>
		/// <param name="name">Name of the list being converted.</param>
		/// <param name="refType">Type of the references.</param>
		/// <param name="identifiers">Identifiers to be converted.</param>
		/// <returns>A list of translations.</returns>
		public virtual List<string> DowngradeReferences(
			string name, Type refType,
			List<MFIdentifier> identifiers)
		{
			//  Enter the named scope.
			this.Enter(name);

			//  Convert the references.
			var converted = this.DowngradeReferences(refType, identifiers);

			//  Exit the named list.
			this.Exit();

			//  Return the converted references.
			return converted;
		}

		/// <summary>
		/// Converts a list of references from MFiles API format to the legacy format.
		/// </summary>
		/// <param name="refType">Type of the references.</param>
		/// <param name="identifiers">Identifiers to be converted.</param>
		/// <returns>A list of translations.</returns>
		public virtual List<string> DowngradeReferences(
			Type refType,
			List<MFIdentifier> identifiers)
		{
			//  Check that the identifier list has entries.
			if (identifiers == null ||
				identifiers.Count == 0)
			{
				// A null or empty input gives null, not an empty list, so callers cannot tell
				// "absent" from "empty" in the result.
				this.Debug("Empty.");
				return null;
			}

			//  Enumerate the list.
			var references = new List<string>();
			// Entries that downgrade to null or whitespace are skipped, so the result can be
			// shorter than the input and indexes need not line up.
			for (int i = 0; i < identifiers.Count; i++)
			{
				this.Enter($"[{i}]");

				//  Convert this entry.
				var converted = this.DowngradeReference(refType, identifiers[i]);

				//  Check for a null result.
				if (!string.IsNullOrWhiteSpace(converted))
				{
					//  Add to the list.
					references.Add(converted);
				}

				//  Exit the scope.
				this.Exit();
			}

			//  Return the converted translations.
			return references;
		}

		/// <summary>
		/// Converts an individual reference from the new API format to the legacy format.
		/// </summary>
		/// <param name="refType">Type of the references.</param>
		/// <param name="identifier">The reference to convert.</param>
		/// <returns>The converted reference.</returns>
		public string DowngradeReference(Type refType, MFIdentifier identifier)
		{
			//  Check for null identifiers.
			if (identifier == null ||
				identifier.IsEmpty)
			{
				//  An empty identifier is a valid value in the legacy data.
				this.Debug($"Empty.");
				// Null here is a valid legacy value, so it is logged at Debug level only.
				return null;
			}

			//  If the identifier is a GUID, make sure that it does not have any curly braces.
			if (identifier.IsGuid)
			{
				// GUIDs are written without braces and in upper case in the legacy format, e.g.
				// "{ab...}" becomes "AB...".
				return this.StripBracesFromGuid(identifier.Guid);
			}

			//  If the identifier is an objID.
			if (identifier.IsObjID)
			{
				// An object ID is reduced to its numeric ID alone, so the object type part is not
				// kept in the legacy string.
				return identifier.UnsafeID.ToString();
			}

			//  If the identifier is still a specifically numeric ID.
			if (identifier.UnsafeID.HasValue)
			{
				return identifier.UnsafeID.ToString();
			}

			//  If the identifier is an external content type.
			if (identifier.Alias.ToString().StartsWith("ext-"))
			{
				// This branch returns the same result as the fallback below; it only makes the
				// external content type case explicit.
				return identifier.ToString();
			}

			//  Any other identifier.
			return identifier.ToString();
		}

		/// <summary>
		/// Converts a list of references to the new API format.
		/// </summary>
		/// <param name="name">Name of the list being converted.</param>
		/// <param name="refType">The datatype of the references.</param>
		/// <param name="references">A list of references.</param>
		/// <param name="valueList">
		/// <para>(Optional) If specified, the references are expected to set must be from a value list.</para>
		/// <para>If not specified and no value list can be found with the given type, this is assumed to be a reference to an External Content Type.</para>
		/// </param>
		/// <returns>A list of parsed references.</returns>
		public List<MFIdentifier> UpgradeReferences(
			string name, Type refType, 
			List<string> references,
			int? valueList = null)
		{
			//  Enter the given scope.
			this.Enter(name);

			//  Parse the references.
			var ids = UpgradeReferences(refType, references, valueList);

			//  Exit the given scope.
			this.Exit();

			//  Return the parsed identifiers.
			return ids;
		}

		/// <summary>
		/// Converts a list of legacy object references to the new format.
		/// </summary>
		/// <param name="refType">The datatype of the references.</param>
		/// <param name="references">A list of references.</param>
		/// <param name="valueList">
		/// <para>(Optional) If specified, the references are expected to set must be from a value list.</para>
		/// <para>If not specified and no value list can be found with the given type, this is assumed to be a reference to an External Content Type.</para>
		/// </param>
		/// <returns>A list of parsed references.</returns>
		public List<MFIdentifier> UpgradeReferences(
			Type refType,
			List<string> references,
			int? valueList = null)
		{
			//  Check that the references list has entries.
			if (references == null ||
				references.Count == 0)
			{
				// Null or empty input gives null rather than an empty list, the same as
				// DowngradeReferences.
				this.Debug("Empty.");
				return null;
			}

			//  Enumerate the list.
			var ids = new List<MFIdentifier>();
			for (int i = 0; i < references.Count; i++)
			{
				this.Enter($"[{i}]");

				//  Convert this entry.
				var converted = this.UpgradeReference(refType, references[i], valueList);

				//  Check for a result.
				if (converted != null && !converted.Empty)
				{
					//  Add to the list.
					ids.Add(converted);
				}

				//  Exit the scope.
				this.Exit();
			}

			//  Return the translated text.
			return ids;
		}

		/// <summary>
		/// Converts an individual legacy reference to the new API format.
		/// </summary>
		/// <param name="refType">The datatype of the references.</param>
		/// <param name="reference">Reference to convert.</param>
		/// <param name="valueList">
		/// <para>(Optional) If specified, the references are expected to set must be from a value list.</para>
		/// <para>If not specified and no value list can be found with the given type, this is assumed to be a reference to an External Content Type.</para>
		/// </param>
		/// <returns>The converted identifier.</returns>
		public MFIdentifier UpgradeReference(Type refType, string reference, int? valueList = null)
		{
			//  Check that there is a reference.
			if (refType == null)
				throw new ArgumentNullException(nameof(refType));

			//	If the reference is empty.
			if (string.IsNullOrWhiteSpace(reference))
			{
				//  An empty identifier is a valid value in the legacy data.
				this.Debug("Empty");
				return null;
			}

			//  Create an identifier for the given reference.
			var id = new MFIdentifier(this.AddBracesToGuid(reference));
			// Any non-GUID text, such as an alias or a numeric ID, is passed through unchanged for
			// MFIdentifier to interpret; valueList is not used here.
			return id;
		}

		/// <summary>
		/// Strips the surrounding curly braces from a GUID.
		/// </summary>
		/// <param name="reference">The reference to process.</param>
		/// <returns>The reference with curly braces removed for GUIDs.</returns>
		public string StripBracesFromGuid(string reference)
		{
			// Guid.TryParse accepts the braced, unbraced and other standard GUID forms, so any of
			// them is normalised.
			if (Guid.TryParse(reference, out var guid))
			{
				// Format "D" gives 36 characters with hyphens and no braces; it is upper-cased to
				// match the legacy convention.
				return guid.ToString("D").ToUpper();
			}
			// Non-GUID references, such as aliases or numeric IDs, are returned untouched.
			return reference;
		}

		/// <summary>
		/// Adds curly braces around a GUID.
		/// </summary>
		/// <param name="reference">The reference to process.</param>
		/// <returns>
		/// <para>The reference with curly braces added for GUIDs.</para>
		/// <para>i.e. '{GUID}'</para>
		/// </returns>
		public string AddBracesToGuid(string reference)
		{
			if (Guid.TryParse(reference, out var guid))
			{
				// Format "B" wraps the GUID in braces; upper-casing lets it compare equal to
				// CurrentUserGuid.
				return guid.ToString("B").ToUpper();
			}
			// Non-GUID references are returned untouched, so aliases and numeric IDs survive the
			// upgrade.
			return reference;
		}

		#region Lookups

		/// <summary>
		/// Extracts the upgraded reference from a lookup adapter.
		/// </summary>
		/// <param name="scope">The name for the current nesting scope.</param>
		/// <param name="lookup">The lookup.</param>
		/// <returns>The reference string for the given lookup.</returns>
		public string DowngradeLookupToReference(string scope, LookupJA lookup)
		{
			//  Enter a named scope.
			this.Enter(scope);

			//  Downgrade the lookup (not the scope name.)
			var id = this.DowngradeLookupToReference(lookup);

			//  Exit the named scope.
			this.Exit();

			//  Return the reference for this lookup.
			return id;
		}

		/// <summary>
		/// Extracts the upgraded reference from a lookup adapter.
		/// </summary>
		/// <param name="lookup">The lookup.</param>
		/// <returns>The reference string for the given lookup.</returns>
		public string DowngradeLookupToReference(LookupJA lookup)
		{
			//  Check that there was a lookup.
			if (lookup?.Item?.Reference == null)
			{
				// A missing lookup, item or reference is logged at Warn level here, but an empty
				// lookup list is logged at Error level in DowngradeLookupsToReferences.
				this.Warn("Empty.");
				return null;
			}

			//  Extract and downgrade the reference.
			var reference = this.DowngradeReference(lookup.Item.Type, lookup.Item.Reference);

			return reference;
		}

		/// <summary>
		/// Converts lookup references to a string representation for the legacy format.
		/// </summary>
		/// <param name="scope">Name of the scope.</param>
		/// <param name="lookups">Lookups to extract references from.</param>
		/// <returns>The string representation of each reference in the lookups.</returns>
		public List<string> DowngradeLookupsToReferences(
			string scope,
			LookupsJA lookups)
		{
			//  Enter a named scope.
			this.Enter(scope);

			//  Downgrade the lookups (not the scope name.)
			var references = this.DowngradeLookupsToReferences(lookups);

			//  Exit the named scope.
			this.Exit();

			//  Return the string representation of each reference in the lookups.
			return references;
		}

		/// <summary>
		/// Converts lookup references to a string representation for the legacy format.
		/// </summary>
		/// <param name="lookups">Lookups to extract references from.</param>
		/// <returns>The string representation of each reference in the lookups.</returns>
		public List<string> DowngradeLookupsToReferences(LookupsJA lookups)
		{
			//  Check for lookups.
			if (lookups == null ||
				lookups.Count == 0)
			{
				// An empty lookup collection is logged as an error, unlike the Debug-level
				// handling of empty lists elsewhere.
				this.Error("Empty.");
				return null;
			}

			//  Enumerate the lookups.
			var legacyReferences = new List<string>();
			for (int lookupIndex = 0; lookupIndex < lookups.Count; lookupIndex++)
			{
				// The overload with a scope name is used so that each item is logged under its own
				// "[i]" scope.
				var reference = DowngradeLookupToReference($"[{lookupIndex}]", lookups[lookupIndex]);
				if (reference != null)
				{
					legacyReferences.Add(reference);
				}
			}

			//  Check for references.
			if (legacyReferences.Count == 0)
			{
				// If every lookup failed to downgrade, the result is null rather than an empty
				// list, so callers see the same value as for no input.
				this.Error("Empty.");
				return null;
			}

			//  Return the list of references.
			return legacyReferences;
		}

		/// <summary>
		/// Converts a legacy reference (or list of references) into a LookupJA.
		/// </summary>
		/// <param name="scope">The name for the current nesting scope.</param>
		/// <param name="value">The legacy reference (or list of references.)</param>
		/// <returns>A new JA lookup instance.</returns>
		public LookupJA UpgradeReferenceToLookup(string scope, object value, int? valueList = null)
		{
			//  Enter the named scope.
			this.Enter(scope);

			//  Convert the references.
			var lookup = UpgradeReferenceToLookup(value, valueList);

			//  Exit the named scope.
			this.Exit();

			//  Return the lookup.
			return lookup;
		}

		/// <summary>
		/// Converts a legacy reference (or list of references) into a LookupJA.
		/// </summary>
		/// <param name="value">The legacy reference (or list of references.)</param>
		/// <returns>A new JA lookup instance.</returns>
		public LookupJA UpgradeReferenceToLookup(object value, int? valueList = null)
		{
			//  Check that there is a value.
			if (value == null ||
				(value is string && string.IsNullOrWhiteSpace((string)value)))
			{
				//  An empty identifier is a valid value in the legacy data.
				this.Warn($"Empty reference.");
			}

			//  Support for an array was not possible before V3
			if (value is List<string> valueList2)
			{
				//  Take the first.
				object first = valueList2.FirstOrDefault();
				// Only the first element of a list is kept; any further references are silently
				// dropped. An empty list gives null, which then follows the empty-reference path.
				return UpgradeReferenceToLookup(first, valueList);
			}

			//  Convert to an identifier.
			var ident = UpgradeReference(typeof(ValueListItem), value?.ToString(), valueList);

			//  Create the lookup wrapper.
			var lookup = new LookupJA();

			//  Construct the inner lookup.
			lookup.Item = new JsonLookupItemAdaptor();
			// Built-in value lists map to dedicated lookup fields; the order of these checks
			// matters only because valueList can match at most one of them.
			if (valueList == (int)MFBuiltInValueList.MFBuiltInValueListClasses)
			{
				lookup.Item.ObjectClass = ident;
			}
			else if (valueList == (int)MFBuiltInValueList.MFBuiltInValueListWorkflows)
			{
				lookup.Item.Workflow = ident;
			}
			else if (valueList == (int)MFBuiltInValueList.MFBuiltInValueListStates)
			{
				lookup.Item.State = ident;
			}
			else if (valueList == (int)MFBuiltInValueList.MFBuiltInValueListStateTransitions)
			{
				lookup.Item.Transition = ident;
			}
			else if (valueList == (int)MFBuiltInValueList.MFBuiltInValueListUserGroups)
			{
				lookup.Item.UserGroup = ident;
			}
			else if (valueList == (int)MFBuiltInValueList.MFBuiltInValueListUsers)
			{
				lookup.Item.User = ident;
			}
			else if (valueList == (int)MFBuiltInValueList.MFBuiltInValueListClassGroups)
			{
				lookup.Item.ClassGroup = ident;
			}
			else if (valueList == -2)
			{
				//  External Content Type.
				lookup.Item.Reference = ident;
			}
			else if (valueList.HasValue && ident?.SetAsID() == true)
			{
				//  May or may not be a value list item.
				lookup.Item.Reference = new MFIdentifier($"({valueList}-{ident.UnsafeID})");
			}
			else
			{
				//  May or may not be a value list item; cannot be applied to an ID without a value list specified.
				lookup.Item.Reference = ident;
			}

			//  Return the lookup.
			return lookup;
		}

		/// <summary>
		/// Converts a list of legacy references into a LookupsJA.
		/// </summary>
		/// <param name="scope">The name for the current nesting scope.</param>
		/// <param name="references">The legacy references.</param>
		/// <returns>A new JA lookups instance.</returns>
		public LookupsJA UpgradeValuesToLookups(string scope, object[] references, int? valueList = null)
		{
			//  Enter the scope.
			this.Enter(scope);

			//  Convert the values to lookups.
			var lookups = UpgradeValuesToLookups(references, valueList);

			//  Exit the scope.
			this.Exit();

			//  Return the lookups.
			return lookups;
		}

		/// <summary>
		/// Converts a list of legacy references into a LookupsJA.
		/// </summary>
		/// <param name="references">The legacy references.</param>
		/// <returns>A new JA lookups instance.</returns>
		public LookupsJA UpgradeValuesToLookups(object[] references, int? valueList = null)
		{
			//  Check that there are references.
			if (references == null ||
				references.Length == 0)
			{
				//  An empty list is a valid value in the legacy data.
				this.Debug($"Empty.");
				// An empty legacy array is valid input, so it is logged at Debug level rather than
				// as an error.
				return null;
			}

			//  Convert all references to lookups.
			var lookups = new LookupsJA();
			for (int i = 0; i < references.Length; i++)
			{
				var lookup = this.UpgradeReferenceToLookup($"[{i}]", references[i], valueList);
				// UpgradeReferenceToLookup never returns null as written, so every element,
				// including empty ones, produces a lookup.
				if (lookup != null)
				{
					lookups.Add(lookup);
				}
			}

			//  Check that any references were processed.
			if (lookups.Count == 0)
			{
				// Reachable only if no references were added; for non-empty input this should not
				// occur, given the check above.
				this.Error("Empty.");
				return null;
			}


			//  Return the translations.
			return lookups;
		}

		/// <summary>
		/// Converts a legacy reference (or list of references) into a LookupsJA.
		/// </summary>
		/// <param name="scope">The name for the current nesting scope.</param>
		/// <param name="value">The legacy reference (or list of references.)</param>
		/// <returns>A new JA lookups instance.</returns>
		public LookupsJA UpgradeValueToLookups(string scope, object value, int? valueList = null)
		{
			//  Enter the scope.
			this.Enter(scope);

			//  Convert the value.
			var lookups = UpgradeValueToLookups(value, valueList);

			//  Exit the scope.
			this.Exit();

			//  Return the lookups.
			return lookups;
		}

		/// <summary>
		/// Converts a legacy reference (or list of references) into a LookupsJA.
		/// </summary>
		/// <param name="value">The legacy reference (or list of references.)</param>
		/// <returns>A new JA lookups instance.</returns>
		public LookupsJA UpgradeValueToLookups(object value, int? valueList = null)
		{
			//  Check for an array.
			if (value is object[])
			{
				// Only object[] takes the list path; a List<string> reaches
				// UpgradeReferenceToLookup, which keeps only its first item.
				return UpgradeValuesToLookups(value as object[], valueList);
			}

			//  Convert the single value.
			var lookup = UpgradeReferenceToLookup(value, valueList);
			// This null check never fails, because UpgradeReferenceToLookup always returns an
			// instance.
			if(lookup != null)
			{
				var lookups = new LookupsJA();
				lookups.Add(lookup);
				return lookups;
			}
			return null;
		}
		#endregion Lookups

		#endregion References

		#endregion Public members

		#region Properties

		/// <summary>
		/// Gets the vault reference.
		/// </summary>
		public Vault Vault { get; }

		/// <summary>
		/// Gets the conversion log.
		/// </summary>
		public MdccConversionLog ConversionLog { get; } = new MdccConversionLog();

		#endregion Properties
	}
}
