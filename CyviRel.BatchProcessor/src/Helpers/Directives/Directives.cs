/*
 * Data contracts for the directives that nodes and instances exchange, all derived from
 * TaskDirective: instance tasks, node status broadcasts, objects to analyze and metadata writes.
 * Metadata directives carry property values as PropertyValueJA entries. Each entry keeps its data
 * type as an int and its value as JSON text, so the contract holds plain fields for every data
 * type. Serialize fills an entry from an API PropertyValue, and Deserialize rebuilds one, with
 * TypedValueFromJson turning the JSON back into the typed object. The metadata variant adds
 * SetByType and Reason to the same round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyviRel.BatchProcessor.Models;
using CyviRel.VAF.AppTasks;

namespace CyviRel.BatchProcessor.Helpers.Directives
{
	/// <summary>A task or broadcast about one configured instance.</summary>
	[DataContract]
	public class InstanceDirective : TaskDirective
	{
		[DataMember]
		public string InstanceId { get; set; }
	}

	/// <summary>A node's status, sent to the other nodes.</summary>
	[DataContract]
	public class StatusBroadcastDirective : TaskDirective
	{
		[DataMember]
		public NodeStatus NodeStatus { get; set; }

		/// <summary>
		/// Stamped in UTC when the directive object is constructed, so a sender that does not set
		/// it reports the creation time.
		/// </summary>
		[DataMember]
		public DateTime SentAt { get; set; } = DateTime.UtcNow;
	}

	/// <summary>Objects (as ObjVer strings) an instance is to analyze.</summary>
	[DataContract]
	public class AnalyzeObjectsDirective : InstanceDirective
	{
		/// <summary>
		/// Starts empty rather than null, so senders can add ObjVer strings directly.
		/// </summary>
		[DataMember]
		public List<string> ObjectsToAnalyze { get; set; } = new List<string>();
	}

	/// <summary>Property values to write to an object, with the object's external identity where it has one.</summary>
	[DataContract]
	public abstract class SetMetadataDirectiveBase : InstanceDirective
	{
		[DataMember] public string ObjVerString { get; set; }
		[DataMember] public string ExternalRepositoryName { get; set; }
		[DataMember] public string ExternalRepositoryObjectId { get; set; }
		[DataMember] public string VersionExExternalRepositoryVersionId { get; set; }
		[DataMember] public string VersionExExternalRepositoryVersionSortKey { get; set; }
		[DataMember] public string VersionExExternalRepositoryVersionSortKeyAsString { get; set; }
		[DataMember] public int VersionExType { get; set; }
		[DataMember] public int VersionExVersion { get; set; }
		[DataMember] public bool IsPromotion { get; set; }
		[DataMember] public bool IsOverwrite { get; set; }
		[DataMember] public string BatchId { get; set; }
		[DataMember] public string JobId { get; set; }
	}

	[DataContract]
	public class SetMetadataDirective : SetMetadataDirectiveBase
	{
		[DataMember]
		public List<DirectiveHelper.PropertyValueJA> ChangedPropertyValues { get; set; } = new List<DirectiveHelper.PropertyValueJA>();
	}

	[DataContract]
	public class SetMetadataWithMetametadataDirective : SetMetadataDirectiveBase
	{
		/// <summary>
		/// Same values as SetMetadataDirective, but each entry also carries where its value came
		/// from (SetByType and Reason).
		/// </summary>
		[DataMember]
		public List<DirectiveHelper.PropertyValueWithMetadataJA> ChangedPropertyValues { get; set; } = new List<DirectiveHelper.PropertyValueWithMetadataJA>();
	}

	public static class DirectiveHelper
	{
		/// <summary>A property value as a directive carries it.</summary>
		[DataContract]
		public class PropertyValueJA
		{
			[DataMember] public int PropertyDef { get; set; }
			[DataMember] public int DataType { get; set; }
			[DataMember] public string Value { get; set; }

			/// <summary>
			/// A lookup is stored as its single item ID and a multi-select lookup as an array of
			/// item IDs; every other type stores its raw Value. Example: a multi-select lookup of
			/// items 12 and 15 gives "[12,15]", and a lookup of item 7 gives "7". Returns this so
			/// the call can be chained.
			/// </summary>
			public PropertyValueJA Serialize(CyviRelAPI.PropertyValue value)
			{
				PropertyDef = value.PropertyDef;
				DataType = (int)value.Value.DataType;
				Value = Newtonsoft.Json.JsonConvert.SerializeObject(
					value.Value.DataType == CyviRelAPI.GalreNixType.MFDatatypeLookup ? value.Value.GetLookupID()
					: value.Value.DataType == CyviRelAPI.GalreNixType.MFDatatypeMultiSelectLookup ? value.Value.GetValueAsLookups().Select(l => l.Item).ToArray()
					: value.Value.Value);
				return this;
			}

			public CyviRelAPI.PropertyValue Deserialize()
			{
				var value = new CyviRelAPI.PropertyValue { PropertyDef = PropertyDef };
				// The int DataType is cast back to GalreNixType and drives both the JSON parsing
				// and SetValue, so it must be the type that Serialize recorded.
				value.Value.SetValue((CyviRelAPI.GalreNixType)DataType, TypedValueFromJson((CyviRelAPI.GalreNixType)DataType, Value));
				return value;
			}

			/// <summary>
			/// Each type is parsed into a nullable, so a JSON null yields a null value instead of
			/// failing.
			/// </summary>
			internal static object TypedValueFromJson(CyviRelAPI.GalreNixType dataType, string json)
			{
				switch (dataType)
				{
					case CyviRelAPI.GalreNixType.MFDatatypeInteger:
						return Newtonsoft.Json.JsonConvert.DeserializeObject<int?>(json);
					case CyviRelAPI.GalreNixType.MFDatatypeLookup:
						var item = Newtonsoft.Json.JsonConvert.DeserializeObject<int?>(json);
						// A null or negative item ID yields no lookup. The rebuilt Lookup carries
						// only Item, so "7" becomes a lookup of item 7.
						return item == null || item < 0 ? null : new CyviRelAPI.Lookup { Item = item.Value };
					case CyviRelAPI.GalreNixType.MFDatatypeFloating:
						return Newtonsoft.Json.JsonConvert.DeserializeObject<double?>(json);
					case CyviRelAPI.GalreNixType.MFDatatypeBoolean:
						return Newtonsoft.Json.JsonConvert.DeserializeObject<bool?>(json);
					case CyviRelAPI.GalreNixType.MFDatatypeDate:
					case CyviRelAPI.GalreNixType.MFDatatypeTimestamp:
						return Newtonsoft.Json.JsonConvert.DeserializeObject<DateTime?>(json);
					case CyviRelAPI.GalreNixType.MFDatatypeMultiSelectLookup:
						var lookups = new CyviRelAPI.Lookups();
						// A JSON null gives an empty array and so an empty Lookups.
						foreach (var id in Newtonsoft.Json.JsonConvert.DeserializeObject<int[]>(json) ?? new int[0])
							lookups.Add(-1, new CyviRelAPI.Lookup { Item = id });
						return lookups;
					default:
						return Newtonsoft.Json.JsonConvert.DeserializeObject<string>(json);
				}
			}
		}

		/// <summary>A property value with its metadata (where the value came from) as a directive carries it.</summary>
		[DataContract]
		public class PropertyValueWithMetadataJA : PropertyValueJA
		{
			[DataMember] public int SetByType { get; set; }
			[DataMember] public string Reason { get; set; }

			public PropertyValueWithMetadataJA Serialize(CyviRelAPI.PropertyValueWithMetadata value)
			{
				Serialize(value.ToPropertyValue());
				// Without metadata, SetByType falls back to 0 and Reason to null.
				SetByType = (int)(value.Metadata?.SetByType ?? 0);
				Reason = value.Metadata?.Reason;
				return this;
			}

			/// <summary>
			/// Hides the base method rather than overriding it, so a call through a PropertyValueJA
			/// reference returns a value without metadata.
			/// </summary>
			public new CyviRelAPI.PropertyValueWithMetadata Deserialize() =>
				new CyviRelAPI.PropertyValueWithMetadata(base.Deserialize(), new CyviRelAPI.TypedValueMetadata { SetByType = (CyviRelAPI.MFPropertySetByType)SetByType, Reason = Reason });
		}
	}
}
