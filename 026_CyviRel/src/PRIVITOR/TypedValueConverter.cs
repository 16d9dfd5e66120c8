/*
 * Converts between the vault's typed values and the text carried in REST paths and queries, with
 * ToString and ToValue as near inverses for each data type, and maps each data type to the
 * one-letter code used in search keys, both ways.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CyviRelAPI;

namespace PRIVITOR
{
    /// <summary>
    /// Typed values as text, as the REST paths and queries carry them: numbers and dates in the invariant culture
    /// (dates yyyy-MM-dd, times HH:mm:ss, timestamps ISO 8601 in UTC), booleans true/false, lookups as comma-separated
    /// item IDs.
    /// </summary>
    public static class TypedValueConverter
    {
        public static string ToString(TypedValue value)
        {
            // A missing value and a vault NULL both read as empty text, which ToValue turns back
            // into a NULL of the type.
            if (value == null || value.IsNULL())
                return "";
            switch (value.DataType)
            {
                case GalreNixType.MFDatatypeLookup:
                case GalreNixType.MFDatatypeMultiSelectLookup:
                    // Each lookup is written by item ID only, so items 3 and 5 give "3,5" and
                    // their names are not carried.
                    return string.Join(",", value.GetValueAsLookups().Select(l => l.Item.ToString(CultureInfo.InvariantCulture)));
                case GalreNixType.MFDatatypeDate:
                    return ((DateTime)value.Value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case GalreNixType.MFDatatypeTime:
                    return ((DateTime)value.Value).ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                case GalreNixType.MFDatatypeTimestamp:
                    // The "Z" is literal text; the DateTime is formatted as it stands.
                    return ((DateTime)value.Value).ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
                case GalreNixType.MFDatatypeBoolean:
                    return Convert.ToBoolean(value.Value) ? "true" : "false";
                default:
                    // Text, numbers and the other types use the vault's culture-independent text
                    // form.
                    return value.GetValueAsUnlocalizedText();
            }
        }

        /// <summary>The typed value of the text; empty text is a null value of the type.</summary>
        public static TypedValue ToValue(string text, GalreNixType dataType)
        {
            var value = new TypedValue();
            if (string.IsNullOrEmpty(text))
            {
                // The NULL keeps the requested data type, so the value still carries its type.
                value.SetValueToNULL(dataType);
                return value;
            }
            var culture = CultureInfo.InvariantCulture;
            switch (dataType)
            {
                // These parses throw on text that doesn't fit the type.
                case GalreNixType.MFDatatypeInteger: value.SetValue(dataType, int.Parse(text, culture)); break;
                case GalreNixType.MFDatatypeInteger64: value.SetValue(dataType, long.Parse(text, culture)); break;
                case GalreNixType.MFDatatypeFloating: value.SetValue(dataType, double.Parse(text, culture)); break;
                // "1" is true; any other text goes through bool.Parse, so "True" and "false" are
                // read.
                case GalreNixType.MFDatatypeBoolean: value.SetValue(dataType, text == "1" || bool.Parse(text)); break;
                case GalreNixType.MFDatatypeDate:
                case GalreNixType.MFDatatypeTime:
                    // A time-only text such as "13:45:00" parses to that time on the current date.
                    value.SetValue(dataType, DateTime.Parse(text, culture)); break;
                case GalreNixType.MFDatatypeTimestamp:
                    // Text without an offset counts as UTC, and text with one is shifted to UTC: a
                    // time of 10:00 at +02:00 is stored as 08:00.
                    value.SetValue(dataType, DateTime.Parse(text, culture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal)); break;
                case GalreNixType.MFDatatypeLookup:
                    value.SetValue(dataType, int.Parse(text, culture)); break;
                case GalreNixType.MFDatatypeMultiSelectLookup:
                    // IDs are split on commas and trimmed, so "3, 5" gives items 3 and 5.
                    value.SetValue(dataType, text.Split(',').Select(id => int.Parse(id.Trim(), culture)).ToArray()); break;
                default: value.SetValue(dataType, text); break;
            }
            return value;
        }
    }

    /// <summary>The character that stands for each data type in the search keys (see SearchHandler).</summary>
    public static class DataTypeCharMapping
    {
        /// <summary>
        /// Thirteen data types, each with its own letter, so the reverse lookup finds at most one
        /// type.
        /// </summary>
        private static readonly Dictionary<GalreNixType, char> chars = new Dictionary<GalreNixType, char>
        {
            [GalreNixType.MFDatatypeUninitialized] = 'u',
            [GalreNixType.MFDatatypeText] = 't',
            [GalreNixType.MFDatatypeInteger] = 'i',
            [GalreNixType.MFDatatypeFloating] = 'r',
            [GalreNixType.MFDatatypeDate] = 'd',
            [GalreNixType.MFDatatypeTime] = 'c',
            [GalreNixType.MFDatatypeTimestamp] = 's',
            [GalreNixType.MFDatatypeBoolean] = 'b',
            [GalreNixType.MFDatatypeLookup] = 'l',
            [GalreNixType.MFDatatypeMultiSelectLookup] = 'm',
            [GalreNixType.MFDatatypeInteger64] = 'j',
            [GalreNixType.MFDatatypeFILETIME] = 'f',
            [GalreNixType.MFDatatypeMultiLineText] = 'w',
        };

        /// <summary>
        /// A data type missing from the table throws KeyNotFoundException.
        /// </summary>
        public static char GetDataType(GalreNixType dataType) => chars[dataType];

        /// <summary>
        /// The letter is lowercased first, so 'T' reads as text; an unknown letter throws
        /// ArgumentException.
        /// </summary>
        public static GalreNixType GetDataType(char c) =>
            chars.Where(p => p.Value == char.ToLowerInvariant(c)).Select(p => (GalreNixType?)p.Key).FirstOrDefault() ?? throw new ArgumentException($"'{c}' stands for no data type.");
    }
}
