/*
 * Turns extracted property suggestions into typed metadata suggestions for the intelligence
 * service, and decides which of them count as facts. The constructor looks at the whole batch once
 * and fixes which property IDs may carry a fact. IsFact then checks each suggestion against that
 * set and the threshold, while ConvertSuggestion builds one result per input, tied to the Term of
 * the matching declaration entry. IsValid checks that the data field for a suggestion's type is
 * filled, and calling it before ConvertSuggestion keeps conversion from reading an empty nullable.
 * CheckPropertyExistsWithSameValue compares a suggestion with an object's current property values.
 */
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.ServerBackends.Common.Model;
using CyviRel.ServerBackends.Llm.Client.Extract;
using CyviRelAPI;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Lookup = CyviRelAPI.Lookup;
using PropertyValue = CyviRelAPI.PropertyValue;


namespace CyviRel.AinoMetadata
{
    public class SuggestionProcessor
    {
        /// <summary>
        /// Confidence must be strictly above this value for a suggestion to be treated as a fact; a
        /// value equal to it is not enough.
        /// </summary>
        private readonly double factThreshold;
        private readonly ILogger logger;
        public readonly IntelligenceServiceDeclaration declaration;
        /// <summary>
        /// Property IDs allowed to carry a fact, fixed at construction; null when the constructor
        /// received a null suggestion sequence.
        /// </summary>
        private readonly HashSet<int> propertiesIdsWithCandidateFacts;

        public SuggestionProcessor(ILogger logger, IntelligenceServiceDeclaration declaration, IEnumerable<PropertySuggestion> suggestions, double factThreshold)
        {
            this.logger = logger;
            this.declaration = declaration;
            this.factThreshold = factThreshold;
            // Keeps only suggestions above the threshold and groups their data types by property
            // ID. An ID is kept when it has exactly one such suggestion or when any of them is a
            // multi-value lookup. Example with threshold 0.8: property 7 with Text suggestions at
            // 0.9 and 0.85 forms a group of two and is dropped, so neither becomes a fact. A lone
            // 0.9 suggestion for property 8 keeps 8, and a 0.7 suggestion adds nothing.
            this.propertiesIdsWithCandidateFacts = suggestions?
                .Where(suggestion => suggestion.Confidence > factThreshold)
                .GroupBy(suggestion => suggestion.Id, suggestion => suggestion.DataType)
                .Where(group =>
                    group.Count() == 1
                    || group.Contains(PropertyDataType.MultiValueLookup)
                )
                .Select(group => group.Key).ToHashSet();
        }


        public bool IsValid(PropertySuggestion suggestion)
        {
            // Returns true only when the field that ConvertSuggestion reads for this data type has
            // a value, so conversion will not throw on an empty nullable.
            switch (suggestion.DataType)
            {
                case PropertyDataType.Integer:
                    return suggestion.IntegerData.HasValue;
                case PropertyDataType.Real:
                    return suggestion.RealData.HasValue;
                case PropertyDataType.Date:
                case PropertyDataType.Time:
                case PropertyDataType.Timestamp:
                    return suggestion.DateData.HasValue;
                case PropertyDataType.Boolean:
                    return suggestion.BooleanData.HasValue;
                case PropertyDataType.Lookup:
                case PropertyDataType.MultiValueLookup:
                    // A lookup can be given as a value list and item pair or as text. The pair
                    // wins when both IDs are set; otherwise non-blank text is required.
                    if (suggestion.ValueListId.HasValue && suggestion.ValueListItemId.HasValue)
                        return true;
                    return string.IsNullOrWhiteSpace(suggestion.TextData) == false;
                default:
                    // Text and multiline text need non-blank text; any data type not listed above
                    // is invalid.
                    if (suggestion.DataType == PropertyDataType.Text || suggestion.DataType == PropertyDataType.MultiLineText)
                    {
                        return string.IsNullOrWhiteSpace(suggestion.TextData) == false;
                    }
                    else return false;
            }
        }


        /// <summary>
        /// Check whether an existing property value has the same value as the suggestion.
        /// </summary>
        public bool CheckPropertyExistsWithSameValue(PropertySuggestion suggestion, PropertyValues existingMetadata)
        {
            // Only the first property value whose definition matches the suggestion ID is
            // compared, because the method returns from inside the loop either way.
            foreach (PropertyValue existingProperty in existingMetadata)
            {
                if (existingProperty.PropertyDef == suggestion.Id)
                {
                    // IsNULL will return true for the "None" values, eg. "Select a person" in user pickers, however the
                    // IsUninitialized value will help accurately differentiate between uninitialized and truly null values, eg. "None"
                    if (existingProperty.TypedValue.IsNULL() || existingProperty.TypedValue.IsUninitialized())
                    {
                        // An empty or uninitialized stored value never counts as the same, so a
                        // suggestion for an empty property is treated as new.
                        return false;
                    }

                    bool comparison = false;

                    // Integer suggestions take this branch only when the stored value is a plain
                    // integer. Otherwise none of the branches below match an Integer suggestion,
                    // and it falls through to the text comparison at the end.
                    if (suggestion.DataType == PropertyDataType.Integer && existingProperty.TypedValue.DataType == GalreNixType.MFDatatypeInteger)
                    {
                        comparison = existingProperty.GetValue<int>() == suggestion.IntegerData;
                    }
                    else if (suggestion.DataType == PropertyDataType.Real)
                    {
                        // Uses an absolute tolerance of 1e-6: a stored 2.0000004 against a
                        // suggested 2.0 differs by 4e-7 and counts as the same.
                        comparison = Math.Abs(existingProperty.GetValue<double>() - suggestion.RealData.Value) < 0.000001;
                    }
                    else if (suggestion.DataType == PropertyDataType.Date)
                    {
                        var dt = existingProperty.GetValue<DateTime>();
                        // Only the calendar date is compared; the time of day on either side is
                        // ignored.
                        comparison = dt.Year == suggestion.DateData.Value.Year && dt.Month == suggestion.DateData.Value.Month && dt.Day == suggestion.DateData.Value.Day;
                    }
                    else if (suggestion.DataType == PropertyDataType.Time)
                    {
                        var dt = existingProperty.GetValue<DateTime>();
                        // Only hour, minute and second are compared; the date and fractions of a
                        // second are ignored.
                        comparison = dt.Hour == suggestion.DateData.Value.Hour && dt.Minute == suggestion.DateData.Value.Minute && dt.Second == suggestion.DateData.Value.Second;
                    }
                    else if (suggestion.DataType == PropertyDataType.Timestamp)
                    {
                        // DateTime equality compares ticks and ignores Kind, so the values must
                        // match to the tick, with no time zone adjustment.
                        comparison = existingProperty.GetValue<DateTime>() == suggestion.DateData.Value;
                    }
                    else if (suggestion.DataType == PropertyDataType.Boolean)
                    {
                        comparison = existingProperty.GetValue<bool>() == suggestion.BooleanData.Value;
                    }
                    else if (suggestion.DataType == PropertyDataType.Lookup || suggestion.DataType == PropertyDataType.MultiValueLookup)
                    {
                        // Matches when any selected lookup has the same value list and item. A
                        // lookup suggestion without ValueListId never matches here.
                        comparison = existingProperty
                            .Value
                            .GetValueAsLookups()
                            .Cast<Lookup>()
                            .Any(x => suggestion.ValueListId.HasValue
                                    && x.ObjectType == suggestion.ValueListId.Value
                                    && suggestion.ValueListItemId.HasValue
                                    && x.Item == suggestion.ValueListItemId.Value);
                    }
                    else comparison = existingProperty.GetValueAsUnlocalizedText() == suggestion.TextData;

                    return comparison;
                }
            }

            // No property value exists for this definition, which also counts as not the same.
            return false;
        }

        /// <summary>
        /// Builds the typed metadata suggestion for the suggestion's data type, using the Term of
        /// the first declaration entry whose PropertyDefId equals the suggestion ID. It returns
        /// null, after logging the suggestion as JSON, when no declaration entry exists or when
        /// building throws. One example is reading Value on an empty nullable field that IsValid
        /// would have rejected.
        /// </summary>
        public MetadataSuggestion ConvertSuggestion(PropertySuggestion suggestion)
        {
            var match = declaration.Suggestions
                .FirstOrDefault(x => x.PropertyDefId == suggestion.Id);

            if (match != null)
            {
                // The reasoning text is passed through as the detection method of every result.
                string suggestionType = suggestion.Reasoning;

                try
                {
                    if (suggestion.DataType == PropertyDataType.Integer)
                    {
                        logger.Trace($"Suggesting {suggestion.IntegerData} for {suggestion.Name} ", $"with confidence score {suggestion.Confidence}.");
                        return new IntValueMetadataSuggestion(
                            propertyTermName: match.Term,
                            value: (int)suggestion.IntegerData.Value,
                            confidence: suggestion.Confidence,
                            isFact: IsFact(suggestion),
                            detectionMethod: suggestionType);
                    }
                    else if (suggestion.DataType == PropertyDataType.Real)
                    {
                        logger.Trace($"Suggesting {suggestion.RealData} for {suggestion.Name} ", $"with confidence score {suggestion.Confidence}.");
                        return new DoubleValueMetadataSuggestion(
                            propertyTermName: match.Term,
                            value: suggestion.RealData.Value,
                            confidence: suggestion.Confidence,
                            isFact: IsFact(suggestion),
                            detectionMethod: suggestionType);
                    }
                    else if (suggestion.DataType == PropertyDataType.Date)
                    {
                        logger.Trace($"Suggesting {suggestion.DateData} for {suggestion.Name} ", $"with confidence score {suggestion.Confidence}.");
                        // The date is sent as separate year, month and day parts, so the time of
                        // day is dropped.
                        return new DateValueMetadataSuggestion(
                            propertyTermName: match.Term,
                            year: (ushort)suggestion.DateData.Value.Year,
                            month: (ushort)suggestion.DateData.Value.Month,
                            day: (ushort)suggestion.DateData.Value.Day,
                            confidence: suggestion.Confidence,
                            isFact: IsFact(suggestion),
                            detectionMethod: suggestionType);
                    }
                    else if (suggestion.DataType == PropertyDataType.Time)
                    {
                        logger.Trace($"Suggesting {suggestion.DateData} for {suggestion.Name} ", $"with confidence score {suggestion.Confidence}.");
                        // Only hour, minute and second are sent; the date part of DateData is
                        // dropped.
                        return new TimeValueMetadataSuggestion(
                            propertyTermName: match.Term,
                            hour: (ushort)suggestion.DateData.Value.Hour,
                            minute: (ushort)suggestion.DateData.Value.Minute,
                            second: (ushort)suggestion.DateData.Value.Second,
                            confidence: suggestion.Confidence,
                            isFact: IsFact(suggestion),
                            detectionMethod: suggestionType);
                    }
                    else if (suggestion.DataType == PropertyDataType.Timestamp)
                    {
                        logger.Trace($"Suggesting {suggestion.DateData} for {suggestion.Name} ", $"with confidence score {suggestion.Confidence}.");

                        // ToUniversalTime leaves a Utc value unchanged and converts Local and
                        // Unspecified values as if they were local time.
                        return new DateTimeValueMetadataSuggestion(
                            propertyTermName: match.Term,
                            value: suggestion.DateData.Value.ToUniversalTime(),
                            confidence: suggestion.Confidence,
                            isFact: IsFact(suggestion),
                            detectionMethod: suggestionType);
                    }
                    else if (suggestion.DataType == PropertyDataType.Boolean)
                    {
                        logger.Trace($"Suggesting {suggestion.BooleanData} for {suggestion.Name} ", $"with confidence score {suggestion.Confidence}.");

                        return new BooleanValueMetadataSuggestion(
                            propertyTermName: match.Term,
                            value: suggestion.BooleanData.Value,
                            confidence: suggestion.Confidence,
                            isFact: IsFact(suggestion),
                            detectionMethod: suggestionType);
                    }
                    else if (suggestion.DataType == PropertyDataType.Lookup || suggestion.DataType == PropertyDataType.MultiValueLookup)
                    {
                        // The pair is sent as an object reference, with the value list as its type
                        // and the item as its ID. Without both IDs, the lookup falls back to its
                        // text.
                        if (suggestion.ValueListId.HasValue && suggestion.ValueListItemId.HasValue)
                        {
                            logger.Trace($"Suggesting {suggestion.ValueListId}:{suggestion.ValueListItemId} ", $"for {suggestion.Name} ", $"with confidence score {suggestion.Confidence}.");
                            return new VaultReferenceMetadataSuggestion(
                            propertyTermName: match.Term,
                            value: new ObjID() { Type = suggestion.ValueListId.Value, ID = suggestion.ValueListItemId.Value },
                            confidence: suggestion.Confidence,
                            isFact: IsFact(suggestion),
                            detectionMethod: suggestionType);
                        }
                        else
                        {
                            logger.Trace($"Suggesting {suggestion.TextData} for {suggestion.Name} ", $"with confidence score {suggestion.Confidence}.");
                            return new TextValueMetadataSuggestion(
                            propertyTermName: match.Term,
                            value: suggestion.TextData,
                            confidence: suggestion.Confidence,
                            isFact: IsFact(suggestion),
                            detectionMethod: suggestionType);

                        }
                    }
                    else
                    {
                        // Text, multiline text and any other remaining type end up here; TextData
                        // may be null if IsValid was not called first.
                        logger.Trace($"Suggesting {suggestion.TextData} for {suggestion.Name} ", $"with confidence score {suggestion.Confidence}.");
                        return new TextValueMetadataSuggestion(
                            propertyTermName: match.Term,
                            value: suggestion.TextData,
                            confidence: suggestion.Confidence,
                            isFact: IsFact(suggestion),
                            detectionMethod: suggestionType);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while building becomes a null result, so the caller receives
                    // null instead of an exception.
                    logger.Warn(ex, $"Failed to convert suggestion for property {suggestion.Id}.\n\n", $"{JsonConvert.SerializeObject(suggestion, Formatting.Indented)}");
                    return null;
                }
            }
            else
            {
                logger.Warn($"Failed to find matching suggestion declaration for property {suggestion.Id}.");
                logger.Warn($"Failed to convert suggestion for property {suggestion.Id}.\n\n", $"{JsonConvert.SerializeObject(suggestion, Formatting.Indented)}");
                return null;
            }
        }

        private bool IsFact(PropertySuggestion suggestion)
        {
            // A suggestion is a fact only when its own confidence is above the threshold and its
            // property ID passed the constructor's filter. A null set means no suggestion is a
            // fact.
            var isFact = suggestion.Confidence > factThreshold && propertiesIdsWithCandidateFacts != null && propertiesIdsWithCandidateFacts.Contains(suggestion.Id);

            if (isFact)
                logger.Trace($"The provided suggestion for Property: {suggestion.Name} is a fact.");

            return isFact;
        }
    }
}
