/*
 * Describes one search index entry in the vault settings schema. It is a DataContract node whose
 * properties serialize under camelCase keys, map into the "IndexJson" document under $.Indices[*],
 * and carry attributes for a JSON configuration editor. The string constants are predicates over
 * the editor's JSON tree. ShowWhen, HideWhen and the nested IConditionalRequirement classes
 * combine them to show, hide or require fields by service type, external repository and index
 * name, and each requirement class pairs its editor path with an IsRequired test on an
 * IndexingNode. Validate checks size limits against file preview and Smart Search settings, and
 * GetIndexedDataType works out which data the index holds.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Validation;
using CyviRel.VAF.Configuration.DynamicList;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.FilePreviews.ViewerFiles;
using ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions;
using ElraNor.Schema.VaultSettings.Search.Indexing.SmartSearchOptions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing
{
    /// <summary>
    /// The editor labels each entry by its name member. Name (Order 1) and serviceType (Order 2)
    /// serialize first, and the members sharing Order 99 follow.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "name")]
    public class IndexingNode
    {
        /// <summary>
        /// Matches when the externalRepository child is falsy or empty, i.e. the index is
        /// configured locally. Many ShowWhen paths below wrap it in .parent{...} to gate fields
        /// that only apply to such indexes.
        /// </summary>
        public const string JsPathPredNotExternalRepository
            = "._children{.key == 'externalRepository' && ( !.value || .value == '') }";

        /// <summary>
        /// Requires SmartSearchOptions for a Smart Search index with no external repository. The
        /// editor path accepts serviceType as the name 'SmartSearch', the number 4, or a falsy or
        /// empty value, so an unset type counts as Smart Search there, matching the editor default
        /// declared on ServiceType.
        /// </summary>
        public class ServiceTypeIsSmartSearch : IConditionalRequirement
        {
            public string Description => "\"Service Type\" is \"Smart Search\"";

            public string JsPath => ".parent{._children{.key == 'serviceType' && " +
                "( .value == 'SmartSearch' || .value == 4 || !.value || .value == '' ) } && " +
                "._children{.key == 'externalRepository' && ( !.value || .value == '') } }";

            /// <summary>
            /// The C# test compares the enum and treats a null ExternalRepository the same as "".
            /// </summary>
            public bool IsRequired(object conf) =>
                conf is IndexingNode node &&
                node.ServiceType == SearchEngine.SmartSearch &&
                string.IsNullOrEmpty(node.ExternalRepository);
        }

        /// <summary>
        /// Opposite of JsPathPredNotExternalRepository: true once externalRepository holds a
        /// non-empty value. It hides the enable toggles and, through JsPathExternalRepository,
        /// reveals the repository field.
        /// </summary>
        public const string JsPathPredExternalRepository
            = "._children{.key == 'externalRepository' && .value != '' }";

        public class ServiceTypeIsAzure : IConditionalRequirement
        {
            public string Description => "\"Service Type\" is \"Azure Search\"";

            /// <summary>
            /// Matches Azure Search by name or the number 3, together with an indexedData child
            /// equal to 'Combined'.
            /// </summary>
            public string JsPath => ".parent{._children{.key == 'serviceType' && " +
                "( .value == 'AzureSearch' || .value == 3 ) } && " +
                "._children{.key == 'indexedData' && .value == 'Combined' }}";

            public bool IsRequired(object conf) =>
                conf is IndexingNode node &&
                node.ServiceType == SearchEngine.AzureSearch;
        }

        /// <summary>
        /// Same shape as ServiceTypeIsSmartSearch. An unset or empty serviceType also satisfies
        /// this path, so in the editor both this and the Smart Search path can match the same unset
        /// node.
        /// </summary>
        public class ServiceTypeIsAinoSearch : IConditionalRequirement
        {
            public string Description => "\"Service Type\" is \"Aino Search\"";

            public string JsPath => ".parent{._children{.key == 'serviceType' && " +
                "( .value == 'AinoSearch' || .value == 5 || !.value || .value == '' ) } && "+
                "._children{.key == 'externalRepository' && ( !.value || .value == '') } }";

            public bool IsRequired(object conf) =>
                conf is IndexingNode node &&
                node.ServiceType == SearchEngine.AinoSearch &&
                string.IsNullOrEmpty(node.ExternalRepository);
        }

        /// <summary>
        /// Tests the name child against each of the three built-in names and negates the whole
        /// result, so it matches user-defined names. The constants are spliced into the path as
        /// literals.
        /// </summary>
        public const string JsPathPredUserDefinedIndex =
            "._children{.key == 'name' && ( " +
            "!(.value ^= '" + NameBuiltinMetadata + "' && .value $= '" + NameBuiltinMetadata + "'" +
            " || .value ^= '" + NameBuiltinFiledata + "' && .value $= '" + NameBuiltinFiledata + "'" +
            " || .value ^= '" + NameBuiltinCombined + "' && .value $= '" + NameBuiltinCombined + "') )" +
            " }";

        /// <summary>
        /// Pairs the user-defined name path with a C# check that ignores case through ToLower. A
        /// null Name yields false, so an unnamed entry is never treated as user-defined.
        /// </summary>
        public class UserDefinedIndex : IConditionalRequirement
        {
            public string Description => "user defined index";
            public string JsPath => ".parent" + JsPathPredUserDefinedIndex;
            public bool IsRequired(object conf) =>
                conf is IndexingNode node &&
                node.Name != null &&
                node.Name.ToLower() != NameBuiltinMetadata.ToLower() &&
                node.Name.ToLower() != NameBuiltinFiledata.ToLower() &&
                node.Name.ToLower() != NameBuiltinCombined.ToLower();
        }

        /// <summary>
        /// Pred constants test a child of the node they are evaluated on. The JsPath constants wrap
        /// them in .parent{...} for use from a field's own position, as the ShowWhen strings here
        /// do.
        /// </summary>
        public const string JsPathPredAzureSearch
            = "._children{.key == 'serviceType' && ( .value == 'AzureSearch' || .value == 3 ) }";

        public const string JsPathPredIdol
            = "._children{.key == 'serviceType' && ( .value == 'Idol' || .value == 2 ) }";

        public const string JsPathAzureSearch
            = ".parent{" + JsPathPredAzureSearch + "}";

        /// <summary>
        /// Uses JsPathPredAinoSearch, which is declared below; C# const initializers may reference
        /// later constants.
        /// </summary>
        public const string JsPathAinoSearch
            = ".parent{" + JsPathPredAinoSearch + "}";

        public const string JsPathPredAinoSearch
            = "._children{.key == 'serviceType'" +
            " && ( .value == 'AinoSearch' || .value == 5 || !.value || .value == '' ) }";

        public const string JsPathPredSmartSearch
            = "._children{.key == 'serviceType' && ( .value == 'SmartSearch' || .value == 4 || !.value || .value == '' ) }";

        public const string JsPathSmartSearch
            = ".parent{" + JsPathPredSmartSearch + "}";

        public const string JsPathPredDtSearch
            = "._children{.key == 'serviceType' && ( .value == 'DtSearch' || .value == 1 ) }";

        public const string JsPathDtSearch
            = ".parent{" + JsPathPredDtSearch + "}";

        /// <summary>
        /// Uses strict === false, so only an explicit false counts as disabled. A missing enabled
        /// value leaves the searching and indexing toggles visible.
        /// </summary>
        public const string JsPathPredDisabled
            = "._children{.key == 'enabled' && .value === false }";

        /// <summary>
        /// The editor path marks indexedData required for DtSearch indexes; the C# test requires it
        /// whenever no external repository is set.
        /// </summary>
        public class RequireIndexedDataType : IConditionalRequirement
        {
            public string Description => "require indexed data type";
            public string JsPath => JsPathDtSearch;

            public bool IsRequired(object conf) =>
                conf is IndexingNode node &&
                string.IsNullOrEmpty(node.ExternalRepository);
        }

        /// <summary>
        /// Used only to hide CanUseLanguageAnalyzer when the index holds combined data.
        /// </summary>
        public const string JsPathPredCombinedData
            = "._children{.key == 'indexedData' && .value == 'Combined' }";

        public const string JsPathExternalRepository
            = ".parent{" + JsPathPredExternalRepository + "}";

        /// <summary>
        /// Reserved names of the three built-in indexes. GetIndexedDataType compares names against
        /// them ignoring case, and the user-defined checks exclude them.
        /// </summary>
        public const string NameBuiltinMetadata = "M_DF8E37B7-D3CD-47bf-9464-FDF2DFF36DA3";
        public const string NameBuiltinFiledata = "F_61061386-E847-4cd5-9E0B-C08D391755AD";
        public const string NameBuiltinCombined = "C_B91D75EF-A924-4583-A7BA-2A8F3C5614C3";

        /// <summary>
        /// Required and cleared on copy. assertUnique queries every entry under indexes for the
        /// same name, so the editor can flag duplicates, and DynamicListMember offers the names
        /// through the "Search.Indexes" list.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(ClearOnCopy = true, Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_Name", IsRequired = true,
            Options = "{\"assertUnique\": \"$..indexes[*]{.name == '$value' }\"}"
        )]
        [DynamicListMember(ListName = "Search.Indexes", RootAncestorOffset = 1)]
        [JsonMapping("IndexJson", "$.Indices[*].Name")]
        public string Name { get; set; }

        /// <summary>
        /// Requires a field only for indexes that do not point at an external repository, judged by
        /// an empty or null ExternalRepository.
        /// </summary>
        public class NotExtRepoIndex : IConditionalRequirement
        {
            public string Description => "creating index settings";
            public string JsPath => ".parent._children{.key == 'externalRepository' && ( !.value || .value == '' )}";

            public bool IsRequired(object conf) =>
                conf is IndexingNode node &&
                string.IsNullOrEmpty(node.ExternalRepository);
        }

        /// <summary>
        /// The editor defaults to SmartSearch. EnumNameToNameMapper converts the value when mapping
        /// to IndexJson, and EmitDefaultValue=false drops the enum's zero value from serialized
        /// output.
        /// </summary>
        [DataMember(Name = "serviceType", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_ServiceType", DefaultValue = SearchEngine.SmartSearch)]
        [JsonMapping("IndexJson", "$.Indices[*].ServiceType")]
        [JsonValueMapper(typeof(EnumNameToNameMapper), "IndexJson")]
        public SearchEngine ServiceType { get; set; }

        /// <summary>
        /// Shown only for local indexes. RequireWhen applies RequireIndexedDataType; Undefined is
        /// the editor default and is what GetIndexedDataType falls back to.
        /// </summary>
        [DataMember(Name = "indexedData", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_IndexedData", DefaultValue = IndexedDataType.Undefined,
            ShowWhen = ".parent{ " + JsPathPredNotExternalRepository + " }")]
        [RequireWhen(true, new[] { typeof(RequireIndexedDataType) })]
        [JsonMapping("IndexJson", "$.Indices[*].IndexedData")]
        public IndexedDataType IndexedData { get; set; }

        /// <summary>
        /// Reads DefaultValue from the JsonConfEditorAttribute on the named public property of
        /// nodeType. The property must exist and carry that attribute, and Validate casts the
        /// result to int, so the default must be a boxed int.
        /// </summary>
        private object GetDefaultValue(Type nodeType, string propertyName) =>
            ((JsonConfEditorAttribute)Attribute.GetCustomAttribute(
                nodeType.GetProperty(propertyName), typeof(JsonConfEditorAttribute)))
                .DefaultValue;

        /// <summary>
        /// Hidden by default, with a ShowWhen that lists it only once it already holds a non-empty
        /// value. The editor default is "".
        /// </summary>
        [DataMember(Name = "externalRepository", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_ExternalRepository", DefaultValue = "",
            Hidden = true, ShowWhen = JsPathExternalRepository)]
        [JsonMapping("IndexJson", "$.Indices[*].ExternalRepository")]
        public string ExternalRepository { get; set; }

        /// <summary>
        /// The predicate on its own value matches a truthy value or '', false, 0 or zero length, so
        /// a stored setting stays visible. Otherwise the path appears only for a user-defined
        /// DtSearch index.
        /// </summary>
        [DataMember(Name = "path", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(ClearOnCopy = true, Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_Path",
            DefaultValue = "", ShowWhen = ".parent{ " +
            "._children {.key == 'path' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" +
            " || (" + JsPathPredUserDefinedIndex + " && " + JsPathPredDtSearch + ") }")]
        [JsonMapping("IndexJson", "$.Indices[*].Path")]
        public string Path { get; set; }

        /// <summary>
        /// Nullable so null is omitted when serializing while an explicit false is still written.
        /// The editor default is true.
        /// </summary>
        [DataMember(Name = "enabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_Enabled",
            DefaultValue = true)]
        [JsonMapping("IndexJson", "$.Indices[*].Enabled")]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Hidden for external repositories or when enabled is explicitly false.
        /// </summary>
        [DataMember(Name = "enabledForSearching", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_EnabledForSearching",
            DefaultValue = true, HideWhen = ".parent{" +
            JsPathPredExternalRepository +
            " || " + JsPathPredDisabled + "}")]
        [JsonMapping("IndexJson", "$.Indices[*].EnabledForSearching")]
        public bool? EnabledForSearching { get; set; }

        [DataMember(Name = "enabledForIndexing", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_EnabledForIndexing",
            DefaultValue = true, HideWhen = ".parent{" +
            JsPathPredExternalRepository +
            " || " + JsPathPredDisabled + "}")]
        [JsonMapping("IndexJson", "$.Indices[*].EnabledForIndexing")]
        public bool? EnabledForIndexing { get; set; }

        /// <summary>
        /// Shown only for local indexes whose priorityClass key already holds a value; the falsy
        /// alternatives keep a stored '', false or 0 visible.
        /// </summary>
        [DataMember(Name = "priorityClass", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_PriorityClass",
            DefaultValue = PriorityClass.None, ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository + " && ._children{.key == 'priorityClass' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
        [JsonMapping("IndexJson", "$.Indices[*].PriorityClass")]
        public PriorityClass PriorityClass { get; set; }

        /// <summary>
        /// Shown only for local Idol indexes, matched by 'Idol' or the number 2.
        /// </summary>
        [DataMember(Name = "idolOptions", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_IdolOptions", ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository + " && " + JsPathPredIdol + " }")]
        public IdolOptionsNode IdolOptions { get; set; }

        /// <summary>
        /// Has no ShowWhen; it is required through ServiceTypeIsSmartSearch. Validate reads
        /// MaxRecordLength from it, or from the attribute default when it is null.
        /// </summary>
        [DataMember(Name = "smartSearchOptions", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_SmartSearchOptions")]
        [RequireWhen(true, new[] { typeof(ServiceTypeIsSmartSearch) })]
        public SmartSearchOptionsNode SmartSearchOptions { get; set; }

        /// <summary>
        /// Shown for local Aino Search indexes, which by JsPathPredAinoSearch includes an unset
        /// service type.
        /// </summary>
        [DataMember(Name = "ainoIndexOptions", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_AinoIndexOptions", ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository + " && " + JsPathPredAinoSearch + " }")]
        [Feature("SPY260_AinoObjectIndexingFilters")]
        public AinoIndexOptions.AinoIndexOptionsNode AinoIndexOptions { get; set; }

        /// <summary>
        /// Shown only for local Azure Search indexes.
        /// </summary>
        [DataMember(Name = "analyzer", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_Analyzer", ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository + " && " + JsPathPredAzureSearch + "}")]
        [JsonMapping("IndexJson", "$.Indices[*].Analyzer")]
        public string Analyzer { get; set; }

        /// <summary>
        /// Shown for local indexes of any type except DtSearch. Validate reads LimitsForIndexedData
        /// and LogPath from here.
        /// </summary>
        [DataMember(Name = "additionalOptions", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_AdditionalOptions", ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository + " && ! " + JsPathPredDtSearch + "}")]
        public AdditionalOptions.AdditionalOptionsNode AdditionalOptions { get; set; }

        /// <summary>
        /// A plain bool with EmitDefaultValue=false, so false is never written. The ShowWhen keeps
        /// the field listed only when the key already holds a value.
        /// </summary>
        [DataMember(Name = "commitAllowedOnShutdown", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_CommitAllowedOnShutdown",
            DefaultValue = false,
            ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository +
            " && ._children{ .key == 'commitAllowedOnShutdown' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
        [JsonMapping("IndexJson", "$.Indices[*].CommitAllowedOnShutdown")]
        public bool CommitAllowedOnShutdown { get; set; }

        /// <summary>
        /// The editor default is true, yet because EmitDefaultValue=false a serialized false is
        /// omitted. It is shown only for local indexes with a stored value.
        /// </summary>
        [DataMember(Name = "managedIndex", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_ManagedIndex", DefaultValue = true,
            ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository +
            " && ._children{.key == 'managedIndex' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
        [JsonMapping("IndexJson", "$.Indices[*].ManagedIndex")]
        public bool ManagedIndex { get; set; }

        /// <summary>
        /// Hidden for external repositories, combined data, and Aino Search, which includes an
        /// unset serviceType.
        /// </summary>
        [DataMember(Name = "canUseLanguageAnalyzer", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_CanUseLanguageAnalyzer", DefaultValue = true,
            HideWhen = ".parent{" + JsPathPredExternalRepository +
            " || " + JsPathPredCombinedData +
            " || " + JsPathPredAinoSearch + " }")]
        [JsonMapping("IndexJson", "$.Indices[*].CanUseLanguageAnalyzer")]
        public bool CanUseLanguageAnalyzer { get; set; }

        /// <summary>
        /// Shown through JsPathSmartSearch alone, so it does not check the external repository.
        /// </summary>
        [DataMember(Name = "normalizeLanguageDiacritics", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_NormalizeLanguageDiacritics", DefaultValue = false,
            ShowWhen = JsPathSmartSearch)]
        [JsonMapping("IndexJson", "$.Indices[*].NormalizeLanguageDiacritics")]
        public bool NormalizeLanguageDiacritics { get; set; }

        /// <summary>
        /// This and the following integer settings are nullable ints, so an unset value is omitted.
        /// Each is shown only for local indexes that already hold a value for its key.
        /// </summary>
        [DataMember(Name = "indexingDelayLimitInSecondsForLaunchedIndexing", EmitDefaultValue = false,
            Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_IndexingDelayLimitInSecondsForLaunchedIndexing"
            , ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository +
            " && ._children{.key == 'indexingDelayLimitInSecondsForLaunchedIndexing' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
        [JsonMapping("IndexJson", "$.Indices[*].IndexingDelayLimitInSecondsForLaunchedIndexing")]
        public int? IndexingDelayLimitInSecondsForLaunchedIndexing { get; set; }

        [DataMember(Name = "indexingDelayInSecondsForLaunchedIndexing", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_IndexingDelayInSecondsForLaunchedIndexing",
            ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository +
            " && ._children{.key == 'indexingDelayInSecondsForLaunchedIndexing' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
        [JsonMapping("IndexJson", "$.Indices[*].IndexingDelayInSecondsForLaunchedIndexing")]
        public int? IndexingDelayInSecondsForLaunchedIndexing { get; set; }

        [DataMember(Name = "dataRetrievalChunkSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_DataRetrievalChunkSize",
            ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository +
            " && ._children{.key == 'dataRetrievalChunkSize' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
        [JsonMapping("IndexJson", "$.Indices[*].DataRetrievalChunkSize")]
        public int? DataRetrievalChunkSize { get; set; }

        [DataMember(Name = "indexJobBatchSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_IndexJobBatchSize",
            ShowWhen = ".parent{ " +
            JsPathPredNotExternalRepository +
            " && ._children{.key == 'indexJobBatchSize' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
        [JsonMapping("IndexJson", "$.Indices[*].IndexJobBatchSize")]
        public int? IndexJobBatchSize { get; set; }

        /// <summary>
        /// Unlike the other members it lacks EmitDefaultValue=false, so a null value is still
        /// written. It is hidden in the editor.
        /// </summary>
        [DataMember(Name = "configurationType", Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Indexing_ConfigurationType", Hidden = true)]
        [JsonMapping("IndexJson", "$.Indices[*].ConfigurationType")]
        public string ConfigurationType { get; set; }

        /// <summary>
        /// Each new instance gets a fresh GUID string. It is hidden, required and cleared on copy
        /// in the editor, and ArrayElementGuidMapper converts it for IndexJson.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("IndexJson", "$.Indices[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "IndexJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Builds and returns a list that may be empty, never null. Size warnings run only when
        /// AdditionalOptions.LimitsForIndexedData exists; the log path check runs independently.
        /// </summary>
        public IEnumerable<ValidationFinding> Validate(VaultSettingsSchema conf)
        {
            var findings = new List<ValidationFinding>();

            // Labels findings with a breadcrumb made of the search and indexes labels and this
            // index's Name.
            var errorOwner =
                $"{Resources.TextResources.Search__Label} / {Resources.TextResources.Search_Indexes__Label} / {Name}";

            if (AdditionalOptions?.LimitsForIndexedData != null)
            {
                var limits = AdditionalOptions.LimitsForIndexedData;
                // Each limit starts at its editor default and is replaced by the configured value
                // when set. The values are held as long so the byte conversions below compute in
                // 64 bits.
                long maxFieldLengthKb =
                    (int)GetDefaultValue(limits.GetType(), nameof(limits.MaxFieldLengthKb));
                if (limits.MaxFieldLengthKb != null)
                    maxFieldLengthKb = limits.MaxFieldLengthKb.GetValueOrDefault((int)maxFieldLengthKb);
                long maxTotalFileDataLengthKb =
                    (int)GetDefaultValue(limits.GetType(), nameof(limits.MaxTotalFileDataLengthKb));
                if (limits.MaxTotalFileDataLengthKb != null)
                    maxTotalFileDataLengthKb =
                        limits.MaxTotalFileDataLengthKb.GetValueOrDefault((int)maxTotalFileDataLengthKb);

                // Example: MaxFieldLengthKb 2048 with MaxTotalFileDataLengthKb 1024 gives 2048 >
                // 1024, so a Warning is added.
                if (maxFieldLengthKb > maxTotalFileDataLengthKb)
                {
                    var warning = string.Format(
                        Resources.TextResources
                            .Indexing_Warnings_Total_Files_Length_Smaller_Than_Single_File_Length,
                        Resources.TextResources.Indexing_MaxTotalFileDataLengthKb__Label,
                        Resources.TextResources.Indexing_MaxFieldLengthKb__Label,
                        maxTotalFileDataLengthKb, maxFieldLengthKb);
                    var finding = new ValidationFinding(ValidationFindingType.Warning, errorOwner, warning);
                    findings.Add(finding);
                }

                // Uses the preview limit in bytes from FilePreviews.ViewerFiles when present, else
                // the ViewerFilesNode default.
                long maxPreviewSizeBytes = (int)GetDefaultValue(typeof(ViewerFilesNode),
                    nameof(ViewerFilesNode.PlainTextLengthLimitBytes));
                if (conf.FilePreviews?.ViewerFiles != null)
                    maxPreviewSizeBytes = conf.FilePreviews.ViewerFiles.PlainTextLengthLimitBytes
                        .GetValueOrDefault((int)maxPreviewSizeBytes);
                // Converts bytes to KB by integer division, so 1000000 bytes becomes 976. A
                // MaxFieldLengthKb of 1000 then exceeds it and gives a Warning.
                if (maxFieldLengthKb > maxPreviewSizeBytes / 1024)
                {
                    var warning = string.Format(
                        Resources.TextResources.Indexing_Warnings_Max_Preview_Size_Smaller_Than_Single_File_Length,
                        Resources.TextResources.FilePreviews_ViewerFiles_PlainTextLengthLimitBytes__Label,
                        Resources.TextResources.Indexing_MaxFieldLengthKb__Label,
                        maxPreviewSizeBytes, maxFieldLengthKb);
                    var finding = new ValidationFinding(ValidationFindingType.Warning, errorOwner, warning);
                    findings.Add(finding);
                }

                // Applies only to Smart Search. MaxRecordLength comes from SmartSearchOptions, or
                // from its attribute default when that node is null.
                if (ServiceType == SearchEngine.SmartSearch)
                {
                    var smartSearchOptions = SmartSearchOptions;
                    long smartSearchMaxRecordLength = (int)GetDefaultValue(
                        typeof(SmartSearchOptionsNode),
                        nameof(SmartSearchOptionsNode.MaxRecordLength));
                    if (smartSearchOptions != null)
                        smartSearchMaxRecordLength =
                            smartSearchOptions.MaxRecordLength.GetValueOrDefault(
                                (int)smartSearchMaxRecordLength);

                    // Compares the total in bytes with MaxRecordLength. For example, 1024 KB *
                    // 1024 = 1048576 computed in long, so a record length of 500000 produces a
                    // Warning.
                    if (maxTotalFileDataLengthKb * 1024 > smartSearchMaxRecordLength)
                    {
                        var message = string.Format(Resources.TextResources
                                .Indexing_Warnings_Max_Record_Len_Smaller_Than_Total_File_Len,
                            Resources.TextResources.Indexing_MaxRecordLength__Label,
                            Resources.TextResources.Indexing_MaxTotalFileDataLengthKb__Label,
                            smartSearchMaxRecordLength,
                            maxTotalFileDataLengthKb);
                        var finding =
                            new ValidationFinding(ValidationFindingType.Warning, errorOwner, message);
                        findings.Add(finding);
                    }
                }
            }

            // A LogPath of 142 characters or more yields an Error rather than a Warning. A null
            // AdditionalOptions or LogPath makes the comparison false.
            if(this.AdditionalOptions?.LogPath?.Length>=142) 
            { 
                var message = "The log path for index " + Name + " is too long.";
                var finding =
                    new ValidationFinding(ValidationFindingType.Error, errorOwner, message);
                findings.Add(finding);
            }

            return findings;
        }

        /// <summary>
        /// Resolves the data kind in three steps: service type, then explicit setting, then
        /// built-in name.
        /// </summary>
        public IndexedDataType GetIndexedDataType()
        {
            // Every service type except Idol and DtSearch counts as Combined, whatever IndexedData
            // holds.
            if (ServiceType != SearchEngine.Idol && ServiceType != SearchEngine.DtSearch)
                return IndexedDataType.Combined;

            // An explicit Metadata or FileData wins. Combined and Undefined fall through, so an
            // Idol index with IndexedData Combined and a user-defined name ends at Undefined.
            if (IndexedData != IndexedDataType.Combined && IndexedData != IndexedDataType.Undefined)
                return IndexedData;

            // Matches the built-in names with invariant culture, ignoring case.
            if (Name != null)
            {
                if (NameBuiltinMetadata.Equals(Name, StringComparison.InvariantCultureIgnoreCase))
                    return IndexedDataType.Metadata;
                if (NameBuiltinFiledata.Equals(Name, StringComparison.InvariantCultureIgnoreCase))
                    return IndexedDataType.FileData;
                if (NameBuiltinCombined.Equals(Name, StringComparison.InvariantCultureIgnoreCase))
                    return IndexedDataType.Combined;
            }

            return IndexedDataType.Undefined;
        }
    }
}
