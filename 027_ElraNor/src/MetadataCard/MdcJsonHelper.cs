using ElraNor.MetadataCard;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace ElraNor.MetadataCard
{
	/// <summary>
	/// Helper class to format configurations for written files.
	/// </summary>
	public class MdcJsonHelper
	{
		#region Helper methods

		/// <summary>
		/// Normalizes the given JSON tree structure to do the following:
		/// - Order object names alphabetically at all levels.
		/// - Omit empty object keys.
		/// - Omit empty array values.
		/// - Omit empty strings.
		/// </summary>
		/// <param name="obj">Object to format.</param>
		/// <param name="options">Formatting options.</param>
		/// <returns>The new formatted clone of the object.</returns>
		public static JObject NomalizeJson(
			JObject obj,
			JsonNormalizationFlags options = JsonNormalizationFlags.All)
		{
			// Js order must be consistent and alphabetical.
			var clone = new JObject();
			// Sorting the names gives the same output text for objects whose properties differ
			// only in order, so diffs stay stable.
			var sortedKeys = obj
				.Properties()
				.Select(p => p.Name).ToList();
			sortedKeys.Sort();

			// Since the props are alphabetical we need to cleanup and copy recursively.
			foreach (var name in sortedKeys)
			{
				var value = obj[name];
				if (value.Type == JTokenType.Object)
				{
					var valueObj = (JObject) value;
					if (options.HasFlag(JsonNormalizationFlags.OmitEmptyObjects) &&
						!valueObj.Properties().Any())
					{
						// An empty object is skipped entirely rather than written as {}.
						continue;
					}

					value = NomalizeJson(valueObj);
				}
				else if (value.Type == JTokenType.Array)
				{
					var arr = value as JArray;
					if (options.HasFlag(JsonNormalizationFlags.OmitEmptyArrays) && arr.Count == 0)
					{
						continue;
					}

					var arrC = new JArray();
					foreach (var item in arr)
					{
						if (item.Type == JTokenType.Object)
						{
							// Objects inside arrays are normalized too, but array order is kept
							// because it can carry meaning.
							arrC.Add(NomalizeJson((JObject) item));
						}
						else
						{
							// Shouldn't happen that often but this variant is required since otherwise
							// arrays might be converted to strings.
							arrC.Add(item);
						}
					}

					value = arrC;
				}
				else if (options.HasFlag(JsonNormalizationFlags.OmitEmptyStrings) && 
					value.Type == JTokenType.String && (string) value == "")
				{
					continue;
				}

				clone[name] = value;
			}

			return clone;
		}

		/// <summary>
		/// Unnests double nested filter and behavior objects.
		/// Note that the rule JSON must be cloned first (unnesting in place is destructive).
		/// </summary>
		public static void UnnestRuleVer1Json(JObject obj)
		{
			// Fix rule filter.
			var rules = obj["rules"] as JObject;
			if (rules != null)
			{
				foreach (var prop in rules.Properties())
				{
					if (prop.Value is JObject rule)
					{
						// Filter.
						var filterObj = rule["filter"];
						if (filterObj != null && filterObj.Type == JTokenType.String)
						{
							// A filter stored as a JSON string is replaced by the parsed object;
							// this throws if the string is not valid JSON.
							rule["filter"] = JObject.Parse(filterObj.ToString());
						}

						// Behavior.
						var behaviorObj = rule["behavior"];
						if (behaviorObj != null && behaviorObj.Type == JTokenType.String)
						{
							rule["behavior"] = JObject.Parse(behaviorObj.ToString());
						}

						// Sub-rules might need fixing as well.
						UnnestRuleVer1Json(rule);
					}
				}
			}
		}

		/// <summary>
		/// Convert object to JObject.
		/// </summary>
		/// <param name="obj">Object to convert.</param>
		/// <returns>Object as JObject.</returns>
		public static JObject ToJObject(object obj)
		{
			if (obj == null) throw new ArgumentNullException(nameof(obj));

			if (obj is JObject jObj) return jObj;
			else if (obj is string s) return JObject.Parse(s);
			// Strings are parsed, not serialized, so that JSON text is not turned into a quoted
			// string value.
			return JObject.FromObject(obj);
		}

		/// <summary>
		/// Converts .NET object to normalized string representation appropriate for diffing two v1 configurations.
		/// </summary>
		/// <param name="confVer1">V1 configuration as object.</param>
		/// <returns>Normalized JSON as string.</returns>
		public static string GetVer1DiffString(object confVer1)
		{
			var jobj = ToJObject(confVer1);
			// Unnesting modifies the object in place, which is also the caller's object when a
			// JObject is passed in.
			UnnestRuleVer1Json(jobj);
			return GetJsonForDiff(jobj);
		}

		/// <summary>
		/// Converts .NET object to normalized string representation appropriate for diffing.
		/// </summary>
		/// <param name="conf">V1 configuration as object.</param>
		/// <returns>Normalized JSON as string.</returns>
		public static string GetJsonForDiff(object conf)
		{
			return NomalizeJson(ToJObject(conf)).ToString(Newtonsoft.Json.Formatting.Indented);
		}

		#endregion

		#region Types

		[Flags]
		public enum JsonNormalizationFlags
		{
			None = 0,
			OmitEmptyObjects = 1,
			OmitEmptyArrays = 2,
			OmitEmptyStrings = 4,
			All = OmitEmptyObjects | OmitEmptyArrays | OmitEmptyStrings,
		}

		#endregion
	}
}
