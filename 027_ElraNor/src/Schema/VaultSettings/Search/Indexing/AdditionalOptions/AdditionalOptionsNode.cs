/*
 * Declares the serializable settings node for additional indexing options. Each property is a data
 * member written under a camel-case key and described to the configuration editor by a
 * JsonConfEditor or JsonConfIntegerEditor attribute. Most properties also carry a JsonMapping
 * attribute that copies the value to a key under every element of Indices in the IndexJson
 * section. There are no methods, so all behaviour lives in attribute values that are read
 * elsewhere. Most visible fields carry a ShowWhen expression on their own key. Four properties
 * hold nested nodes, and none of those has a JsonMapping here.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using CyviRelAPI;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AdditionalOptions
{
	/// <summary>
	/// Every member uses Order = 99 and EmitDefaultValue = false. On serialization a null string,
	/// null nullable, null list or plain bool false is therefore left out, while a nullable holding
	/// false or 0 is still written. The shared Order value gives no ordering between members.
	/// </summary>
	[DataContract]
	public class AdditionalOptionsNode
	{
		/// <summary>
		/// Looks among the children of the node's parent for a serviceType entry whose value is
		/// either the name SmartSearch or the number 4. It matches whether that setting was stored
		/// as text or as a numeric value.
		/// </summary>
		public const string JsPathSmartSearchPredicateForParent = ".parent._children{.key == 'serviceType' && ( .value == 'SmartSearch' || .value == 4 ) }";
		/// <summary>
		/// Applies the same serviceType test, but reads the grandparent's children instead of the
		/// parent's. It therefore suits a node one level deeper than the siblings of serviceType.
		/// </summary>
		public const string JsPathSmartSearch = ".parent.parent._children{.key == 'serviceType' && ( .value == 'SmartSearch' || .value == 4 ) }"; // string based predicate
		/// <summary>
		/// Counterpart for DtSearch, accepting the name or the number 1 and reading the parent's
		/// children. The DtSearch test written inline on EnableFiledataIndexing reads one level
		/// higher.
		/// </summary>
		public const string JsPathDtSearchPredicateForParent = ".parent._children{.key == 'serviceType' && ( .value == 'DtSearch' || .value == 1 ) }"; // string based predicate

		/// <summary>
		/// ShowWhen looks up this field's own key among its parent's children. It passes for a
		/// truthy value and also for '', false, 0 or a zero length, so it passes whenever the key
		/// holds any value, falsy ones included. The same pattern recurs below with each field's
		/// own key.
		/// </summary>
		[DataMember(Name = "predefinedIndexName", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_PredefinedIndexName", ClearOnCopy = true, ShowWhen = ".parent._children{.key == 'predefinedIndexName' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].PredefinedIndexName", jsonTargetSection: "IndexJson")]
		public string PredefinedIndexName { get; set; }

		/// <summary>
		/// Hidden from the editor, but its JsonMapping still carries any value it holds to the
		/// GeneratedIndexName key of each Indices element. Like the field above and the template
		/// below, it is flagged ClearOnCopy.
		/// </summary>
		[DataMember(Name = "generatedIndexName", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Hidden = true, ClearOnCopy = true)]
		[JsonMapping(jsonPath: "$.Indices[*].GeneratedIndexName", jsonTargetSection: "IndexJson")]
		public string GeneratedIndexName { get; set; }

		/// <summary>
		/// Hidden like GeneratedIndexName. Being a string with EmitDefaultValue false, a null
		/// template is omitted, while an empty string is not the default and is written.
		/// </summary>
		[DataMember(Name = "vaultIndexNameTemplate", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Hidden = true, ClearOnCopy = true)]
		[JsonMapping(jsonPath: "$.Indices[*].VaultIndexNameTemplate", jsonTargetSection: "IndexJson")]
		public string VaultIndexNameTemplate { get; set; }

		/// <summary>
		/// Has no ShowWhen condition. The editor default is 1 and Min is 0, but the property itself
		/// starts null and stays out of serialized output until set. An explicit 0 passes Min and,
		/// being non-null, is written.
		/// </summary>
		[DataMember(Name = "partitionCount", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_PartitionCount", DefaultValue = 1, Min = 0)]
		[JsonMapping(jsonPath: "$.Indices[*].PartitionCount", jsonTargetSection: "IndexJson")]
		public int? PartitionCount { get; set; }

		/// <summary>
		/// Serialized as useLanguageAnalysis but mapped to the shorter UseLA key in IndexJson, so
		/// the two names differ. Being nullable, an explicit false is kept apart from unset.
		/// </summary>
		[DataMember(Name = "useLanguageAnalysis", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_UseLanguageAnalysis", ShowWhen = ".parent._children{.key == 'useLanguageAnalysis' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].UseLA", jsonTargetSection: "IndexJson")]
		public bool? UseLanguageAnalysis { get; set; }

		/// <summary>
		/// Editor default and Min are both 0, so 0 is a legal explicit value. Because the property
		/// is nullable, that 0 is serialized, while an unset null is omitted.
		/// </summary>
		[DataMember(Name = "minTermLength", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_MinTermLength", DefaultValue = 0, Min = 0, ShowWhen = ".parent._children{.key == 'minTermLength' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].MinTermLength", jsonTargetSection: "IndexJson")]
		public int? MinTermLength { get; set; }

		/// <summary>
		/// A plain bool, so false is its type default and is omitted by EmitDefaultValue false. In
		/// the output an unset value and an explicit false look the same.
		/// </summary>
		[DataMember(Name = "singlePipeline", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_SinglePipeline", ShowWhen = ".parent._children{.key == 'singlePipeline' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].SinglePipeline", jsonTargetSection: "IndexJson")]
		public bool SinglePipeline { get; set; }
		
		/// <summary>
		/// Editor default is true. Being nullable, an explicit false survives serialization, unlike
		/// the plain bool fields in this class.
		/// </summary>
		[DataMember(Name = "enableMetadataIndexing", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_EnableMetadataIndexing", DefaultValue = true, ShowWhen = ".parent._children{.key == 'enableMetadataIndexing' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].EnableMetadataIndexing", jsonTargetSection: "IndexJson")]
		public bool? EnableMetadataIndexing { get; set; }

		/// <summary>
		/// ShowWhen is wrapped in .parent{…} and passes if this key holds a value or if the
		/// serviceType among the grandparent's children is not DtSearch (name or 1). Example: with
		/// serviceType 1 and no value here, both branches fail; with serviceType 4, the negated
		/// branch passes.
		/// </summary>
		[DataMember(Name = "enableFiledataIndexing", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_EnableFiledataIndexing", DefaultValue = true, ShowWhen = ".parent{ ._children{.key == 'enableFiledataIndexing' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } || !.parent._children{.key == 'serviceType' && ( .value == 'DtSearch' || .value == 1 ) }}")]
		[JsonMapping(jsonPath: "$.Indices[*].EnableFiledataIndexing", jsonTargetSection: "IndexJson")]
		public bool? EnableFiledataIndexing { get; set; }
		
		/// <summary>
		/// The batch sizes share one shape: a nullable int with Min 0, an editor default (1000
		/// here), no Max, and its own IndexJson key.
		/// </summary>
		[DataMember(Name = "metadataIndexingBatchSize", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_MetadataIndexingBatchSize", DefaultValue = 1000, Min = 0, ShowWhen = ".parent._children{.key == 'metadataIndexingBatchSize' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].MetadataIndexingBatchSize", jsonTargetSection: "IndexJson")]
		public int? MetadataIndexingBatchSize { get; set; }
		
		/// <summary>
		/// Editor default 1000 and Min 0. A null value means unset and is omitted.
		/// </summary>
		[DataMember(Name = "filedataIndexingBatchSize", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_FiledataIndexingBatchSize", DefaultValue = 1000, Min = 0, ShowWhen = ".parent._children{.key == 'filedataIndexingBatchSize' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].FiledataIndexingBatchSize", jsonTargetSection: "IndexJson")]
		public int? FiledataIndexingBatchSize { get; set; }
		
		/// <summary>
		/// The serialized key ends in Kb, but the mapped IndexJson key ends in uppercase KB. The
		/// two spellings are independent of each other.
		/// </summary>
		[DataMember(Name = "filedataIndexingBatchSizeKb", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_FiledataIndexingBatchSizeKb", DefaultValue = 1000, Min = 0, ShowWhen = ".parent._children{.key == 'filedataIndexingBatchSizeKb' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].FiledataIndexingBatchSizeKB", jsonTargetSection: "IndexJson")]
		public int? FiledataIndexingBatchSizeKb { get; set; }
		
		/// <summary>
		/// Editor default 100, lower than the 1000 used by the other batch sizes here. Min 0 admits
		/// 0.
		/// </summary>
		[DataMember(Name = "objectDeletionBatchSize", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectDeletionBatchSize", DefaultValue = 100, Min = 0, ShowWhen = ".parent._children{.key == 'objectDeletionBatchSize' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].ObjectDeletionBatchSize", jsonTargetSection: "IndexJson")]
		public int? ObjectDeletionBatchSize { get; set; }
		
		/// <summary>
		/// Editor default 1000 and Min 0, nullable like the other batch sizes.
		/// </summary>
		[DataMember(Name = "objectExistenceCheckBatchSize", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectExistenceCheckBatchSize", DefaultValue = 1000, Min = 0, ShowWhen = ".parent._children{.key == 'objectExistenceCheckBatchSize' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].ObjectExistenceCheckBatchSize", jsonTargetSection: "IndexJson")]
		public int? ObjectExistenceCheckBatchSize { get; set; }
		
		/// <summary>
		/// A plain bool with editor default true. A false value equals the type default and is
		/// omitted on serialization, while true is written.
		/// </summary>
		[DataMember(Name = "indexObjectData", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_IndexObjectData", DefaultValue = true, ShowWhen = ".parent._children{.key == 'indexObjectData' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].IndexObjectData", jsonTargetSection: "IndexJson")]
		public bool IndexObjectData { get; set; }

		/// <summary>
		/// Same shape as IndexObjectData: a plain bool with editor default true, so only true
		/// reaches the serialized output.
		/// </summary>
		[DataMember(Name = "useIndexedObjectData", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_UseIndexedObjectData", DefaultValue = true, ShowWhen = ".parent._children{.key == 'useIndexedObjectData' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].UseIndexedObjectData", jsonTargetSection: "IndexJson")]
		public bool UseIndexedObjectData { get; set; }

		/// <summary>
		/// Nullable with editor default false. An explicit false is still written, because the
		/// property's own default is null, not false.
		/// </summary>
		[DataMember(Name = "doNotSend", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_DoNotSend", DefaultValue = false, ShowWhen = ".parent._children{.key == 'doNotSend' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].DoNotSend", jsonTargetSection: "IndexJson")]
		public bool? DoNotSend { get; set; }

		/// <summary>
		/// A null path is omitted and an empty string is written. The '' branch of ShowWhen lets an
		/// empty path count as present.
		/// </summary>
		[DataMember(Name = "logPath", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_LogPath", ShowWhen = ".parent._children{.key == 'logPath' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].LogPath", jsonTargetSection: "IndexJson")]
		public string LogPath { get; set; }

		/// <summary>
		/// Hidden nested node with no JsonMapping at this level. It serializes under
		/// plainTextExtraction and is omitted while null.
		/// </summary>
		[DataMember(Name = "plainTextExtraction", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_PlainTextExtraction", Hidden = true)]
		public PlainTextExtraction.PlainTextExtractionNode PlainTextExtraction { get; set; }

		/// <summary>
		/// Also hidden and unmapped at this level. A null node is omitted, so nothing is written
		/// until an instance is assigned.
		/// </summary>
		[DataMember(Name = "accessControlLists", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_AccessControlLists", Hidden = true)]
		public AccessControlLists.AccessControlListsNode AccessControlLists { get; set; }
		
		/// <summary>
		/// Visible nested node with neither ShowWhen nor JsonMapping at this level. It is omitted
		/// while null.
		/// </summary>
		[DataMember(Name = "searches", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_Searches")]
		public Searches.SearchesNode Searches { get; set; }

		/// <summary>
		/// Visible nested node, likewise unmapped at this level and omitted while null.
		/// </summary>
		[DataMember(Name = "limitsForIndexedData", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_LimitsForIndexedData")]
		public LimitsForIndexedData.LimitsForIndexedDataNode LimitsForIndexedData { get; set; }

		/// <summary>
		/// A plain bool with editor default true. False is the type default, so it is omitted when
		/// serialized.
		/// </summary>
		[DataMember(Name = "parallelObjectCollection", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ParallelObjectCollection", DefaultValue = true, ShowWhen = ".parent._children{.key == 'parallelObjectCollection' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].ParallelObjectCollection", jsonTargetSection: "IndexJson")]
		public bool ParallelObjectCollection { get; set; }
		
		/// <summary>
		/// The only field in this class with a Max: the editor allows 1 to 20, with default 10. The
		/// property is nullable, and this class does no range checking of its own.
		/// </summary>
		[DataMember(Name = "numberOfThreads", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_NumberOfThreads", DefaultValue = 10, Min = 1, Max = 20, ShowWhen = ".parent._children{.key == 'numberOfThreads' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[JsonMapping(jsonPath: "$.Indices[*].NumberOfThreads", jsonTargetSection: "IndexJson")]
		public int? NumberOfThreads { get; set; }

		/// <summary>
		/// Starts as an empty list rather than null, so it is serialized even when empty instead of
		/// being omitted. Its MFPropertyDef attribute is marked AllowEmpty, and the mapping lists
		/// its named arguments in reverse order, which has no effect.
		/// </summary>
		[DataMember(Name = "propertyDefsAsFileFields", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_PropertyDefsAsFileFields", ShowWhen = ".parent._children{.key == 'propertyDefsAsFileFields' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[MFPropertyDef(AllowEmpty = true)]
		[JsonMapping(jsonTargetSection: "IndexJson", jsonPath: "$.Indices[*].PropertyDefsAsFileFields")]
		public List<MFIdentifier> PropertyDefsAsFileFields { get; set; } = new List<MFIdentifier>();
	}
}
