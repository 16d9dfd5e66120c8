/*
 * Supports batch analysis of objects. SegmentedSearchHelper yields a search's results in a fixed
 * order from a given segment on. It advances CurrentSegment as each full segment passes, so a
 * later run can resume there. SuggestionMappingHelper groups metadata suggestions by the property
 * definition ID in their CustomData and builds one value per known definition.
 * SuggestionFilteringHelper supplies thresholds, CustomData readers and the choice of which new
 * values to write over current ones. WorkflowHelper adds a class's workflow to values that set the
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.BatchProcessor.Helpers
{
	/// <summary>Finds a search's objects in segments of a size, from a segment on (by object ID), remembering the segment reached.</summary>
	public class SegmentedSearchHelper
	{
		private readonly uint segmentSize;

		public SegmentedSearchHelper(uint segmentSize, int currentSegment)
		{
			// At least 1, so the modulo and division below never divide by zero.
			this.segmentSize = Math.Max(1, segmentSize);
			CurrentSegment = currentSegment;
		}

		public int CurrentSegment { get; private set; }

		public IEnumerable<ObjectVersion> FindAll(SearchConditions conditions, Vault vault, IInstanceModel instanceModel, CancellationToken token)
		{
			// Runs only once enumeration starts. It loads the whole result set and orders it by
			// type, then ID, so a segment index points at the same objects across runs while the
			// results stay unchanged.
			var results = vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(conditions, MFSearchFlags.MFSearchFlagNone, false)
				.Cast<ObjectVersion>().OrderBy(o => o.ObjVer.Type).ThenBy(o => o.ObjVer.ID).ToList();
			// Computed as a long so the product cannot overflow; for example, segment 3 of size
			// 100 starts at index 300.
			var index = (long)CurrentSegment * segmentSize;
			for (var i = index; i < results.Count; i++)
			{
				if (token.IsCancellationRequested)
					yield break;
				yield return results[(int)i];
				// Runs only when the consumer asks for the next item after the yield. Example:
				// with size 100, once index 399 is yielded and the next item is requested,
				// CurrentSegment becomes 4. A partial last segment or a cancelled one never
				// advances it, so a resumed run repeats that segment.
				if ((i + 1) % segmentSize == 0)
					CurrentSegment = (int)((i + 1) / segmentSize);
			}
		}
	}

	/// <summary>Turns suggestions into property values of the definitions known.</summary>
	public class SuggestionMappingHelper
	{
		public SuggestionMappingHelper(Dictionary<int, PropertyDef> cachedPropertyDefs)
		{
			// A null dictionary becomes empty, so every suggestion is then left out.
			CachedPropertyDefs = cachedPropertyDefs ?? new Dictionary<int, PropertyDef>();
		}

		public Dictionary<int, PropertyDef> CachedPropertyDefs { get; }

		/// <summary>The property values of the suggestions (several suggestions of a multi-select lookup make one value); suggestions of unknown properties are left out.</summary>
		public PropertyValues ToPropertyValues(IEnumerable<MetadataSuggestion> suggestions)
		{
			var values = new PropertyValues();
			// Suggestions without a parseable PropertyDefId share the key -1 and are skipped
			// below.
			foreach (var group in suggestions.GroupBy(s => SuggestionFilteringHelper.TryGetPropertyDefId(s, out var id) ? id : -1))
			{
				if (group.Key < 0 || !CachedPropertyDefs.TryGetValue(group.Key, out var propertyDef))
					continue;
				var value = new PropertyValue { PropertyDef = group.Key };
				switch (propertyDef.DataType)
				{
					case GalreNixType.MFDatatypeMultiSelectLookup:
						// Every reference suggestion counts here, whatever its confidence.
						// Duplicate IDs are dropped, and a group with none adds no value.
						var items = group.OfType<VaultReferenceMetadataSuggestion>().Select(s => s.ObjId.ID).Distinct().ToArray();
						if (items.Length == 0)
							continue;
						var lookups = new Lookups();
						foreach (var item in items)
							lookups.Add(-1, new Lookup { ObjectType = propertyDef.ValueList, Item = item });
						value.Value.SetValue(propertyDef.DataType, lookups);
						break;
					case GalreNixType.MFDatatypeLookup:
						// Only the most confident reference is used; on a tie the first in input
						// order wins, because the ordering is stable.
						if (!(group.OfType<VaultReferenceMetadataSuggestion>().OrderByDescending(s => s.Confidence).FirstOrDefault() is VaultReferenceMetadataSuggestion reference))
							continue;
						value.Value.SetValue(propertyDef.DataType, new Lookup { ObjectType = propertyDef.ValueList, Item = reference.ObjId.ID });
						break;
					default:
						// First cannot fail, because GroupBy never yields an empty group.
						var best = group.OrderByDescending(s => s.Confidence).First();
						var typed = best.GetValue();
						if (typed == null)
							continue;
						value.Value.SetValue(propertyDef.DataType, typed);
						break;
				}
				values.Add(-1, value);
			}
			return values;
		}
	}

	/// <summary>The rules that choose which suggestions and values are taken.</summary>
	public static class SuggestionFilteringHelper
	{
		/// <summary>The least confidence of each threshold.</summary>
		public static double MinimumConfidence(ConfidenceThreshold threshold)
		{
			switch (threshold)
			{
				case ConfidenceThreshold.Low: return 0.25;
				case ConfidenceThreshold.High: return 0.75;
				// Any threshold other than Low and High gets 0.5.
				default: return 0.5;
			}
		}

		public static bool TryGetPropertyDefId(MetadataSuggestion suggestion, out int propertyDefId)
		{
			propertyDefId = 0;
			// Reads the "PropertyDefId" entry of CustomData as an int. Returns false where
			// CustomData, the entry or a numeric value is missing.
			return suggestion.CustomData != null && suggestion.CustomData.TryGetValue("PropertyDefId", out var text) && int.TryParse(text, out propertyDefId);
		}

		public static bool TryGetPropertyDefType(MetadataSuggestion suggestion, out GalreNixType propertyType)
		{
			propertyType = GalreNixType.MFDatatypeUninitialized;
			if (suggestion.CustomData == null || !suggestion.CustomData.TryGetValue("PropertyDefType", out var text) || !int.TryParse(text, out var value))
				return false;
			propertyType = (GalreNixType)value;
			return true;
		}

		public static bool TryGetMultipleSuggestionsStrategy(MetadataSuggestion suggestion, out MultipleSuggestionsStrategy strategy)
		{
			strategy = MultipleSuggestionsStrategy.All;
			if (suggestion.CustomData == null || !suggestion.CustomData.TryGetValue("MultipleSuggestionsStrategy", out var text) || !int.TryParse(text, out var value))
				return false;
			strategy = (MultipleSuggestionsStrategy)value;
			return true;
		}

		/// <summary>The suggestions whose confidence reaches the threshold.</summary>
		public static MetadataResult FilterByConfidenceThreshold(Vault vault, MetadataResult result, ObjectVersionAndProperties objectVersionAndProperties, ConfidenceThreshold threshold) =>
			new MetadataResult(result.Suggestions.Where(s => s.Confidence >= MinimumConfidence(threshold)));

		/// <summary>
		/// The new values to set on the object: a value of a property the object lacks (or has empty) is added; a
		/// value that differs from the object's is set only where <paramref name="overwrite"/> is on; equal values
		/// are left out.
		/// </summary>
		public static PropertyValues GetPropertyValuesToSet(List<PropertyValue> newValues, PropertyValues currentValues, bool overwrite, out long added, out long changed)
		{
			added = 0;
			changed = 0;
			var result = new PropertyValues();
			foreach (var value in newValues)
			{
				var current = currentValues?.SearchForProperty(value.PropertyDef);
				// added and changed are counted only for values put in the result, so their sum
				// equals the result's count.
				if (current == null || current.Value.IsNULL() || current.Value.IsEmpty())
				{
					added++;
					result.Add(-1, value);
				}
				else if (overwrite && !SameValue(current.Value, value.Value))
				{
					changed++;
					result.Add(-1, value);
				}
			}
			return result;
		}

		private static bool SameValue(TypedValue a, TypedValue b)
		{
			// Where both values are enumerable (strings excluded), they are compared as sorted
			// lists of their items' strings, so order does not matter: [3, 1] equals [1, 3].
			// Anything else is compared by display text, ordinal and case-sensitive.
			if (a.Value is System.Collections.IEnumerable ea && !(a.Value is string) && b.Value is System.Collections.IEnumerable eb && !(b.Value is string))
				return ea.Cast<object>().Select(Convert.ToString).OrderBy(x => x).SequenceEqual(eb.Cast<object>().Select(Convert.ToString).OrderBy(x => x));
			return string.Equals(a.DisplayValue, b.DisplayValue, StringComparison.Ordinal);
		}
	}

	public static class WorkflowHelper
	{
		/// <summary>Where the values set the object's class and that class has a workflow, and no workflow is set, the class's workflow is added.</summary>
		public static void AddWorkflowPropertyIfNecessary(Vault vault, ObjVer objVer, ILoggingContext loggingContext, ref PropertyValues propertyValues)
		{
			var classValue = propertyValues.SearchForProperty((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass);
			if (classValue == null || classValue.Value.IsNULL())
				return;
			// A workflow already among the values, even an empty one, is kept as it is.
			if (propertyValues.SearchForProperty((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow) != null)
				return;
			var objectClass = vault.ClassOperations.GetObjectClass(classValue.Value.GetLookupID());
			// A class Workflow of 0 or less adds nothing.
			if (objectClass.Workflow <= 0)
				return;
			var workflow = new PropertyValue { PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow };
			workflow.Value.SetValue(GalreNixType.MFDatatypeLookup, new Lookup { Item = objectClass.Workflow });
			propertyValues.Add(-1, workflow);
			loggingContext?.Debug($"Added the workflow {objectClass.Workflow} of the class {objectClass.ID}.");
		}
	}
}
