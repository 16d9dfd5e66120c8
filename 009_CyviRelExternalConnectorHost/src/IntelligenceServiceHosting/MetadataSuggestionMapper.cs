/*
 * Turns one text into a value of one of the vault's property definitions. The constructor looks up
 * the definition once and throws if the vault has none of that id, so every mapper holds a
 * definition. GetTypedValue then reads the text by that definition's data type. Text that does not
 * read as such a value is reported as a warning under the given source name and gives null.
 */
using System;
using System.Globalization;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.ExternalConnectorHost.ApplicationHosting;

namespace CyviRel.ExternalConnectorHost.IntelligenceServiceHosting
{
	/// <summary>Turns a text value (suggested, or read from a repository) into a value of a property definition of the vault.</summary>
	public class MetadataSuggestionMapper
	{
		/// <summary>
		/// Limit for single-line texts, applied only when truncateTooLongTexts is set; a
		/// 130-character text keeps its first 100 characters.
		/// </summary>
		private const int MaxTextLength = 100;
		private readonly bool truncateTooLongTexts;
		private readonly ApplicationHost host;
		private readonly string source;

		public MetadataSuggestionMapper(CallInformation callInformation, int propertyDefId, int objectTypeId, bool truncateTooLongTexts, ApplicationHost host, string source)
		{
			this.truncateTooLongTexts = truncateTooLongTexts;
			this.host = host;
			this.source = source;
			if (!host.ServerVaultDataAccess.PropertyDefs.TryGetValue(propertyDefId, out var propertyDef))
				throw new ArgumentException($"The property definition {propertyDefId} does not exist.", nameof(propertyDefId));
			this.PropertyDef = propertyDef;
		}

		public PropertyDef PropertyDef { get; }

		/// <summary>The value for the property definition's data type, or null where the text is not such a value (reported as a warning).</summary>
		public TypedValue GetTypedValue(TextPropertyValue value)
		{
			// Value wins; DisplayValue is read only when Value is null. A null argument gives null
			// with no warning.
			var text = value?.Value ?? value?.DisplayValue;
			if (text == null)
				return null;
			switch (this.PropertyDef.Datatype)
			{
				case DataType.Text:
					return new TypedValue(DataType.Text, this.truncateTooLongTexts && text.Length > MaxTextLength ? text.Substring(0, MaxTextLength) : text);
				case DataType.MultiLineText:
					return new TypedValue(DataType.MultiLineText, text);
				// A failed parse makes the `when` guard false, so the switch falls to default and
				// warns: "12.5" is no Integer. Parsing uses the invariant culture, so "1,5" is no
				// Real either.
				case DataType.Integer when int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number):
					return new TypedValue(number);
				case DataType.Real when double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var real):
					return new TypedValue(DataType.Real, real);
				// Only the date part is kept; any time of day in the text is dropped.
				case DataType.Date when DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date):
					return new TypedValue(DataType.Date, date.Date);
				// NoCurrentDateDefault: a text with only a time gets the minimum date, not today's
				// date.
				case DataType.Time when DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out var clock):
					return new TypedValue(DataType.Time, clock);
				case DataType.Boolean when bool.TryParse(text, out var flag):
					return new TypedValue(flag);
				// A text with no zone is read as UTC; a text with a zone is converted to UTC.
				case DataType.Timestamp when DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var time):
					return new TypedValue(DataType.Timestamp, time);
				default:
					// Also reached by every data type not listed above, such as lookups, so any
					// text for such a property is warned about.
					this.host.ErrorReporter.ReportWarning(this.source, $"The value \"{text}\" of \"{value.PropertyName}\" is not a value of the property definition {this.PropertyDef.ID} ({this.PropertyDef.Datatype}).");
					return null;
			}
		}
	}
}
