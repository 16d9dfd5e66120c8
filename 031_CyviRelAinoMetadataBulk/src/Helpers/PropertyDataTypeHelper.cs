/*
 * Converts between the vault API's GalreNixType and the internal PropertyDataType in both
 * directions, and turns an internal PropertySuggestion into the matching typed MetadataSuggestion
 * of the metadata client. It also extracts a suggestion's raw value, formats a BatchStatus as
 * multi-line text, and builds an API ObjVer from a common-model ObjVer. All members are extension
 * methods. The type and suggestion conversions return null for cases they don't handle, leaving
 * callers to skip those values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.AinoMetadataClient.Model;
using CyviRel.AinoMetadataClient.Model.Batch;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.ServerBackends.Common.Model;
using CyviRelAPI;

namespace CyviRel.AinoMetadataBulk.Helpers
{
	/// <summary>
	/// Helper class to map M-Files property data types to our internal ones.
	/// </summary>
	public static class PropertyDataTypeHelper
	{
		/// <summary>
		/// Get status as a string.
		/// </summary>
		public static string GetString(this BatchStatus status)
		{
			// Produces a header with the batch id, then one "StateName: value" line per job state,
			// then one per vault state, all joined with CRLF. An undefined enum key gets a null
			// name, which string.Format prints as empty.
			return $"BatchStatus: \r\nBatchId: {status.BatchId}\r\n" +
				string.Join("\r\n", status.JobStates.Select(x => string.Format("{0}: {1}", Enum.GetName(typeof(JobState), x.Key), x.Value))) +
				"\r\nVault statuses: \r\n" +
				string.Join("\r\n", status.JobVaultStates.Select(x => string.Format("{0}: {1}", Enum.GetName(typeof(JobVaultState), x.Key), x.Value)));
		}

		/// <summary>
		/// Get our internal data type from the M-Files data type.
		/// </summary>
		/// <param name="galreNixType">Data type from the M-Files.</param>
		public static PropertyDataType? GetPropertyDataType(this GalreNixType galreNixType)
		{
			// Both integer widths map to udtInteger, so an Integer64 type converted here and back
			// through GetGalreNixType comes out as MFDatatypeInteger.
			switch (galreNixType)
			{
				case GalreNixType.MFDatatypeText:
					return PropertyDataType.udtText;
				case GalreNixType.MFDatatypeMultiLineText:
					return PropertyDataType.udtMultilineText;
				case GalreNixType.MFDatatypeInteger:
					return PropertyDataType.udtInteger;
				case GalreNixType.MFDatatypeFloating:
					return PropertyDataType.udtReal;
				case GalreNixType.MFDatatypeDate:
					return PropertyDataType.udtDate;
				case GalreNixType.MFDatatypeTime:
					return PropertyDataType.udtTime;
				case GalreNixType.MFDatatypeTimestamp:
					return PropertyDataType.udtTimestamp;
				case GalreNixType.MFDatatypeBoolean:
					return PropertyDataType.udtBoolean;
				case GalreNixType.MFDatatypeLookup:
					return PropertyDataType.udtLookup;
				case GalreNixType.MFDatatypeMultiSelectLookup:
					return PropertyDataType.udtMultiselect;
				case GalreNixType.MFDatatypeInteger64:
					return PropertyDataType.udtInteger;
				// Any data type not listed has no internal equivalent and yields null.
				default:
					return null;
			}
		}

		/// <summary>
		/// Get M-Files data type from our internal data type.
		/// </summary>
		/// <param name="galreNixType">Data type from our internal data type.</param>
		public static GalreNixType? GetGalreNixType(this PropertyDataType galreNixType)
		{
			// Inverse of GetPropertyDataType; internal types not listed yield null.
			switch (galreNixType)
			{
				case PropertyDataType.udtText:
					return GalreNixType.MFDatatypeText;
				case PropertyDataType.udtInteger:
					return GalreNixType.MFDatatypeInteger;
				case PropertyDataType.udtReal:
					return GalreNixType.MFDatatypeFloating;
				case PropertyDataType.udtDate:
					return GalreNixType.MFDatatypeDate;
				case PropertyDataType.udtTime:
					return GalreNixType.MFDatatypeTime;
				case PropertyDataType.udtTimestamp:
					return GalreNixType.MFDatatypeTimestamp;
				case PropertyDataType.udtBoolean:
					return GalreNixType.MFDatatypeBoolean;
				case PropertyDataType.udtLookup:
					return GalreNixType.MFDatatypeLookup;
				case PropertyDataType.udtMultiselect:
					return GalreNixType.MFDatatypeMultiSelectLookup;
				case PropertyDataType.udtMultilineText:
					return GalreNixType.MFDatatypeMultiLineText;
				default:
					return null;
			}
		}

		/// <summary>
		/// Map our internal suggestion type to Aino Metadata Client's suggestion type.
		/// </summary>
		/// <param name="suggestion">Internal suggestion type.</param>
		public static MetadataSuggestion? ToMetadataSuggestion(this PropertySuggestion suggestion)
		{
			// Result stays null for data types the switch doesn't handle, and a typed case returns
			// null early when its value field is null.
			MetadataSuggestion? result = null;

			string contentTypeName = GetContentTypeName(suggestion.ContentType);

			switch (suggestion.DataType)
			{
				case PropertyDataType.udtText:
				case PropertyDataType.udtMultilineText:
					// Text is passed through without a null check, unlike the other types.
					result = new TextValueMetadataSuggestion(contentTypeName, suggestion.TextData, suggestion.Confidence, true, suggestion.Reasoning);
					break;

				case PropertyDataType.udtInteger:
					if (suggestion.IntegerData == null)
					{
						return null;
					}

					// Values above int.MaxValue are capped, for example 3,000,000,000 becomes
					// 2,147,483,647.
					result = new IntValueMetadataSuggestion(contentTypeName, (int)Math.Min(int.MaxValue, suggestion.IntegerData.Value), suggestion.Confidence, true,
						suggestion.Reasoning);
					break;

				case PropertyDataType.udtReal:
					if (suggestion.RealData == null)
					{
						return null;
					}

					result = new DoubleValueMetadataSuggestion(contentTypeName, suggestion.RealData.Value, suggestion.Confidence, true, suggestion.Reasoning);
					break;

				case PropertyDataType.udtDate:
					if (suggestion.DateData == null)
					{
						return null;
					}

					// Only year, month and day are taken from DateData; any time part is dropped.
					result = new DateValueMetadataSuggestion(contentTypeName, (ushort)suggestion.DateData.Value.Year, (ushort)suggestion.DateData.Value.Month,
						(ushort)suggestion.DateData.Value.Day, suggestion.Confidence, true, suggestion.Reasoning);
					break;

				case PropertyDataType.udtTime:
					if (suggestion.DateData == null)
					{
						return null;
					}

					// Only hour, minute and second are taken from DateData; the date part is
					// dropped.
					result = new TimeValueMetadataSuggestion(contentTypeName, (ushort)suggestion.DateData.Value.Hour, (ushort)suggestion.DateData.Value.Minute,
						(ushort)suggestion.DateData.Value.Second, suggestion.Confidence, true, suggestion.Reasoning);
					break;

				case PropertyDataType.udtTimestamp:
					if (suggestion.DateData == null)
					{
						return null;
					}

					result = new DateTimeValueMetadataSuggestion(contentTypeName, suggestion.DateData.Value, suggestion.Confidence, true, suggestion.Reasoning);
					break;

				case PropertyDataType.udtBoolean:
					if (suggestion.BooleanData == null)
					{
						return null;
					}

					result = new BooleanValueMetadataSuggestion(contentTypeName, suggestion.BooleanData.Value, suggestion.Confidence, true, suggestion.Reasoning);
					break;

				case PropertyDataType.udtLookup:
				case PropertyDataType.udtMultiselect:
					if (suggestion.ValueListItemId == null)
					{
						return null;
					}

					// Only the ID is set. Both lookup and multiselect yield a single reference
					// built from ValueListItemId.
					var listObjId = new ObjIDClass();
					listObjId.ID = suggestion.ValueListItemId.Value;
					ObjID objId = listObjId;

					result = new VaultReferenceMetadataSuggestion(contentTypeName, objId, suggestion.Confidence, true, suggestion.Reasoning);
					break;
			}

			if (result != null)
			{
				// Every non-null result carries the suggestion's Id as text under "PropertyDefId";
				// for example, Id 1024 becomes "1024".
				result.CustomData = new Dictionary<string, string>()
				{
					{ "PropertyDefId", suggestion.Id.ToString() }
				};
			}

			return result;
		}

		/// <summary>
		/// Get content type name from the enum.
		/// </summary>
		/// <param name="type">Content type.</param>
		private static string GetContentTypeName(PropertyContentType? type)
		{
			// A missing content type gives an empty name.
			if (type == null)
			{
				return "";
			}

			// For a defined enum value this returns its member name.
			return Enum.GetName(typeof(PropertyContentType), type.Value)!;
		}

		/// <summary>
		/// Get the suggested data.
		/// </summary>
		/// <param name="suggestion">Suggestion to handle.</param>
		/// <returns>suggestion data as <see cref="object"/></returns>
		public static object? ExtractData(this PropertySuggestion suggestion)
		{
			// Returns the typed field matching the data type, boxed. Date, time and timestamp all
			// return the same DateData, while lookup, multiselect and unknown types give null
			// instead of the item id.
			switch (suggestion.DataType)
			{
				case PropertyDataType.udtText:
				case PropertyDataType.udtMultilineText:
					return suggestion.TextData!;

				case PropertyDataType.udtInteger:
					return suggestion.IntegerData;

				case PropertyDataType.udtReal:
					return suggestion.RealData;

				case PropertyDataType.udtDate:
				case PropertyDataType.udtTime:
				case PropertyDataType.udtTimestamp:
					return suggestion.DateData;

				case PropertyDataType.udtBoolean:
					return suggestion.BooleanData;

				case PropertyDataType.udtLookup:
				case PropertyDataType.udtMultiselect:
				default:
					return null;
			}
		}

		/// <summary>
		/// Get ObjecVersion as MFiles dependency class.
		/// </summary>
		/// <param name="objVer">Object version from the common model.</param>
		/// <returns>ObjVer from MfilesApi.</returns>
		public static CyviRelAPI.ObjVer GetObjVer(this CyviRel.ServerBackends.Common.Model.ObjVer objVer)
		{
			// Copies object type, ID and version one-to-one into a new API object.
			var result = new ObjVerClass();
			result.SetIDs(objVer.Type, objVer.ID, objVer.Version);
			return result;
		}
	}
}
